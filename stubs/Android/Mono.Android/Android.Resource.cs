// Stand-in of Mono.Android's resource access: the framework's own ids (Android.Resource) and
// Android.Content.Res.Resources, which reads the app's resource files. Each part's Resources/
// folder is copied beside the program under AndroidResources/<assembly>/, and an id is named by
// the Resource class that aapt generated for that part (its nested class is the resource type).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int Content = 16908290;
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        private static readonly Lazy<Resources> system = new Lazy<Resources>(() => new Resources());
        private readonly Dictionary<(string type, int id), (string name, Assembly assembly)> names =
            new Dictionary<(string, int), (string, Assembly)>();

        private Resources()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (var resource in assembly.GetTypes().Where(t => t.Name == "Resource" && t.DeclaringType == null && t.Namespace != "Android"))
                {
                    foreach (var type in resource.GetNestedTypes())
                    {
                        foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                            names.TryAdd((type.Name, (int)field.GetValue(null)), (field.Name, assembly));
                    }
                }
            }
        }

        internal static Resources System => system.Value;

        public string GetString(int id)
        {
            if (!names.TryGetValue(("String", id), out var entry))
                throw new NotFoundException($"String resource ID #0x{id:x}");
            var values = Path.Combine(AppContext.BaseDirectory, "AndroidResources", entry.assembly.GetName().Name, "values");
            var text = Directory.EnumerateFiles(values, "*.xml")
                .SelectMany(file => XDocument.Load(file).Root.Elements("string"))
                .First(e => (string)e.Attribute("name") == entry.name).Value;
            return text.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
        }

        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string name) : base(name)
            {
            }
        }
    }
}
