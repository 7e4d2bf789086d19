// Stand-in of Mono.Android's resource access: string arrays, read from the values/*.xml files of
// the part whose Resource class names them, as the other value resources are.
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content.Res
{
    public partial class Resources
    {
        /// <summary>
        /// The items of a string-array (or array) resource, in order; an item "@string/name" is that
        /// string's text.
        /// </summary>
        public string[] GetStringArray(int id)
        {
            if (!names.TryGetValue(("Array", id), out var entry))
                throw new NotFoundException($"String array resource ID #0x{id:x}");
            var array = Directory.EnumerateFiles(ValuesFolder(entry.assembly), "*.xml")
                .SelectMany(file => XDocument.Load(file).Root.Elements().Where(e => e.Name.LocalName == "string-array" || e.Name.LocalName == "array"))
                .FirstOrDefault(e => (string)e.Attribute("name") == entry.name)
                ?? throw new NotFoundException($"String array resource ID #0x{id:x}");
            return array.Elements("item")
                .Select(item => item.Value.StartsWith("@string/")
                    ? GetString(GetIdentifier(item.Value.Substring(8), "string"))
                    : Unescape(item.Value))
                .ToArray();
        }
    }
}
