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
            public const int Home = 16908332;
        }

        public partial class Color
        {
            public const int Transparent = 17170445;
        }

        public partial class Attribute
        {
            public const int TextColor = 16842904;
            public const int TextColorHint = 16842906;
            public const int Text = 16843087;
            public const int Hint = 16843088;
        }

        public partial class Style
        {
            public const int ThemeDeviceDefaultNoActionBarFullscreen = 16974122;
        }
    }
}

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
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

        public Configuration Configuration { get; } = new Configuration();

        public string GetString(int id, params Java.Lang.Object[] formatArgs) =>
            string.Format(global::System.Globalization.CultureInfo.CurrentCulture, JavaFormat(GetString(id)), formatArgs.Select(a => (object)a?.ToString()).ToArray());

        /// <summary>The plural form of a quantity (one or other, as English has), formatted with the arguments.</summary>
        public string GetQuantityString(int id, int quantity, params Java.Lang.Object[] formatArgs)
        {
            var plurals = ValueElement("Plurals", "plurals", id).Elements("item").ToList();
            var item = plurals.FirstOrDefault(i => (string)i.Attribute("quantity") == (quantity == 1 ? "one" : "other")) ?? plurals.Last();
            return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, JavaFormat(Unescape(item.Value)), formatArgs.Select(a => (object)a?.ToString()).ToArray());
        }

        /// <summary>Java's %1$s, %d and %s placeholders as .NET's {0}.</summary>
        private static string JavaFormat(string format)
        {
            int next = 0;
            return global::System.Text.RegularExpressions.Regex.Replace(format.Replace("{", "{{").Replace("}", "}}"), @"%(?:(\d+)\$)?[sd]",
                m => "{" + (m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : next++) + "}");
        }

        /// <summary>The id of a resource by name; the name may be a full reference ("@string/title", "package:string/title").</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            name = name.TrimStart('@');
            name = name.Substring(name.IndexOf(':') + 1);
            int slash = name.IndexOf('/');
            return slash < 0 ? GetIdentifier(name, defType) : GetIdentifier(name.Substring(slash + 1), name.Substring(0, slash));
        }

        public string GetString(int id) => Unescape(Value("String", "string", id));

        /// <summary>The name of a resource of the app without its type and package ("maxVisibleOptions").</summary>
        public string GetResourceEntryName(int resid) =>
            names.Where(n => n.Key.id == resid).Select(n => n.Value.name).FirstOrDefault()
            ?? throw new NotFoundException($"Unable to find resource ID #0x{resid:x}");

        /// <summary>Android's escapes in resource text: \' \" and \n.</summary>
        private static string Unescape(string text) => text.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");

        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        /// <summary>The id of a resource by its type ("id", "string", "layout", ...) and name.</summary>
        public int GetIdentifier(string name, string defType) =>
            names.Where(n => n.Value.name == name && string.Equals(n.Key.type, defType, StringComparison.OrdinalIgnoreCase))
                .Select(n => n.Key.id).FirstOrDefault();

        private static string ValuesFolder(Assembly assembly) =>
            Path.Combine(AppContext.BaseDirectory, "AndroidResources", assembly.GetName().Name, "values");

        /// <summary>The XML of a layout resource, from the layout folder of the part that names it.</summary>
        public XDocument GetLayout(int id)
        {
            if (!names.TryGetValue(("Layout", id), out var entry))
                throw new NotFoundException($"Layout resource ID #0x{id:x}");
            return XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidResources", entry.assembly.GetName().Name, "layout", entry.name + ".xml"));
        }

        /// <summary>Whether a raw resource (a sound) has its file in the raw folder of the part that names it.</summary>
        internal bool HasRaw(int id)
        {
            if (!names.TryGetValue(("Raw", id), out var entry))
                return false;
            var folder = Path.Combine(AppContext.BaseDirectory, "AndroidResources", entry.assembly.GetName().Name, "raw");
            return Directory.Exists(folder) && Directory.EnumerateFiles(folder, entry.name + ".*").Any();
        }

        /// <summary>The XML of a menu resource, from the menu folder of the part that names it.</summary>
        internal XDocument GetMenu(int id)
        {
            if (!names.TryGetValue(("Menu", id), out var entry))
                throw new NotFoundException($"Menu resource ID #0x{id:x}");
            return XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidResources", entry.assembly.GetName().Name, "menu", entry.name + ".xml"));
        }

        /// <summary>A colour as ARGB; the framework's transparent is 0.</summary>
        public int GetColor(int id) =>
            id == Android.Resource.Color.Transparent ? 0 : (int)Convert.ToUInt32(Value("Color", "color", id).TrimStart('#').PadLeft(8, 'F'), 16);

        /// <summary>The items of a string-array resource; an item may name a string resource.</summary>
        public string[] GetStringArray(int id) =>
            ValueElement("Array", "string-array", id).Elements("item")
                .Select(item => item.Value.StartsWith("@string/") ? GetString(GetIdentifier(item.Value.Substring(8), "string")) : Unescape(item.Value))
                .ToArray();

        public int GetInteger(int id) =>
            int.Parse(Value("Integer", "integer", id), global::System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>The display's pixels per dp (a 420 dpi screen, as its 1080 pixels' width).</summary>
        internal const float Density = 2.625f;

        /// <summary>The display's size and densities (text at the default scale: sp as dp).</summary>
        public Android.Util.DisplayMetrics DisplayMetrics
        {
            get
            {
                var metrics = new Android.Util.DisplayMetrics { Density = Density, ScaledDensity = Density };
                new Android.Views.Display().GetMetrics(metrics);
                return metrics;
            }
        }

        /// <summary>A dimension in pixels: dp and sp scaled by the density, px as written.</summary>
        public float GetDimension(int id)
        {
            var m = global::System.Text.RegularExpressions.Regex.Match(Value("Dimension", "dimen", id).Trim(), @"^(-?[\d.]+)\s*(dp|dip|sp|px)$");
            if (!m.Success)
                throw new NotFoundException($"Dimension resource ID #0x{id:x}");
            var value = float.Parse(m.Groups[1].Value, global::System.Globalization.CultureInfo.InvariantCulture);
            return m.Groups[2].Value == "px" ? value : value * Density;
        }

        /// <summary>
        /// The text of a value resource, from the values-LANGUAGE/*.xml files of the part that names
        /// it for the configuration's language (values-es), else from its values/*.xml.
        /// </summary>
        private string Value(string type, string element, int id) => ValueElement(type, element, id).Value;

        /// <summary>The element of a value resource (a string, a string array, ...), found as Value finds it.</summary>
        private XElement ValueElement(string type, string element, int id)
        {
            if (!names.TryGetValue((type, id), out var entry))
                throw new NotFoundException($"{type} resource ID #0x{id:x}");
            XElement Find(string folder) => !Directory.Exists(folder) ? null : Directory.EnumerateFiles(folder, "*.xml")
                .SelectMany(file => XDocument.Load(file).Root.Elements(element))
                .FirstOrDefault(e => (string)e.Attribute("name") == entry.name);
            var language = Configuration.Locales?.Locales.FirstOrDefault()?.Language;
            return (language == null ? null : Find(ValuesFolder(entry.assembly) + "-" + language))
                ?? Find(ValuesFolder(entry.assembly)) ?? throw new NotFoundException($"{type} resource {entry.name}");
        }

        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string name) : base(name)
            {
            }
        }
    }
}

namespace Android.Content.Res
{
    [Flags]
    public enum UiMode
    {
        NightUndefined = 0x00,
        NightNo = 0x10,
        NightYes = 0x20,
        NightMask = 0x30,
    }

    [Flags]
    public enum ScreenLayout
    {
        SizeUndefined = 0x00,
        SizeSmall = 0x01,
        SizeNormal = 0x02,
        SizeLarge = 0x03,
        SizeXlarge = 0x04,
        SizeMask = 0x0f,
    }

    /// <summary>The device configuration: night mode, locales and the screen size class (a normal phone screen).</summary>
    public sealed class Configuration : Java.Lang.Object
    {
        public Configuration()
        {
            UiMode = UiMode.NightNo;
            ScreenLayout = ScreenLayout.SizeNormal;
        }

        public Configuration(Configuration o)
        {
            UiMode = o.UiMode;
            Locales = o.Locales;
            ScreenLayout = o.ScreenLayout;
        }

        public UiMode UiMode { get; set; }
        public ScreenLayout ScreenLayout { get; set; }
        public Android.OS.LocaleList Locales { get; set; }

        public void SetLocale(Java.Util.Locale loc) => Locales = new Android.OS.LocaleList(loc);

        public void SetTo(Configuration o)
        {
            UiMode = o.UiMode;
            Locales = o.Locales;
        }
    }
}
