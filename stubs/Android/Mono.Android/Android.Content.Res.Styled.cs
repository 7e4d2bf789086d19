// Stand-in of Mono.Android's styled attributes: the attributes a layout gives a view (Android.Util.IAttributeSet), the values of a styleable read from them (Android.Content.Res.TypedArray) and colours by view state (ColorStateList).
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Util;

namespace Android.Util
{
    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
        string GetAttributeValue(string @namespace, string name);
    }

    /// <summary>The attributes of one layout element, as written.</summary>
    internal sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        private readonly XAttribute[] attributes;

        internal XmlAttributeSet(XElement element)
        {
            attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToArray();
        }

        public string GetAttributeValue(string @namespace, string name) =>
            attributes.FirstOrDefault(a => a.Name.LocalName == name && a.Name.NamespaceName == (@namespace ?? string.Empty))?.Value;
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// The values a styleable's attributes take in an attribute set, by index in the styleable.
    /// Framework attributes (android:...) are read by their names in Android.Resource.Attribute,
    /// the app's own by their names in the app's Resource.Attribute (the res-auto namespace).
    /// Styles and themes are not applied here: an attribute the set does not give is undefined.
    /// </summary>
    public class TypedArray : Java.Lang.Object
    {
        private const string AppNs = "http://schemas.android.com/apk/res-auto";
        private readonly Resources resources;
        private readonly string[] values;
        private bool recycled;

        internal TypedArray(Resources resources, IAttributeSet set, int[] attrs)
        {
            this.resources = resources;
            values = attrs.Select(attr => set == null ? null : ValueIn(set, attr)).ToArray();
        }

        private string ValueIn(IAttributeSet set, int attr)
        {
            var framework = typeof(Android.Resource.Attribute).GetFields()
                .FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == attr);
            return framework != null
                ? set.GetAttributeValue(Resources.AndroidNs.NamespaceName, char.ToLowerInvariant(framework.Name[0]) + framework.Name.Substring(1))
                : set.GetAttributeValue(AppNs, resources.GetResourceEntryName(attr));
        }

        /// <summary>The text of the attribute (a @string/ reference is looked up); null if undefined.</summary>
        public string GetString(int index)
        {
            var value = values[index];
            return value != null && value.StartsWith("@string/")
                ? resources.GetString(resources.GetIdentifier(value.Substring(8), "string"))
                : value;
        }

        /// <summary>The whole number of the attribute (a @integer/ reference is looked up); defValue if undefined.</summary>
        public int GetInteger(int index, int defValue)
        {
            var value = values[index];
            if (value == null)
                return defValue;
            return value.StartsWith("@integer/")
                ? resources.GetInteger(resources.GetIdentifier(value.Substring(9), "integer"))
                : int.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The colour of the attribute (#AARRGGBB, #RRGGBB or a @color/ reference) for every state; null if undefined.</summary>
        public ColorStateList GetColorStateList(int index)
        {
            var value = values[index];
            if (value == null)
                return null;
            int color = value.StartsWith("@color/")
                ? resources.GetColor(resources.GetIdentifier(value.Substring(7), "color"))
                : (int)Convert.ToUInt32(value.TrimStart('#').PadLeft(8, 'F'), 16);
            return ColorStateList.ValueOf(new Android.Graphics.Color(color));
        }

        /// <summary>The number of the attribute; defValue if undefined.</summary>
        public float GetFloat(int index, float defValue) =>
            values[index] == null ? defValue : float.Parse(values[index], System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>The dimension of the attribute in pixels (dp and sp scaled, a @dimen/ reference looked up); defValue if undefined.</summary>
        public float GetDimension(int index, float defValue)
        {
            var value = values[index];
            if (value == null)
                return defValue;
            if (value.StartsWith("@dimen/"))
                return resources.GetDimension(resources.GetIdentifier(value.Substring(7), "dimen"));
            var m = System.Text.RegularExpressions.Regex.Match(value.Trim(), @"^(-?[\d.]+)\s*(dp|dip|sp|px)$");
            var number = float.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
            return m.Groups[2].Value == "px" ? number : number * Resources.Density;
        }

        /// <summary>Gives the array back; it must not be read or recycled again.</summary>
        public void Recycle()
        {
            if (recycled)
                throw new Java.Lang.RuntimeException(ToString() + " recycled twice!");
            recycled = true;
        }
    }

    /// <summary>Colours by view state: the first state set a view's state matches gives its colour.</summary>
    public class ColorStateList : Java.Lang.Object
    {
        private readonly int[][] states;
        private readonly int[] colors;

        public ColorStateList(int[][] states, int[] colors)
        {
            this.states = states;
            this.colors = colors;
        }

        public static ColorStateList ValueOf(Android.Graphics.Color color) =>
            new ColorStateList(new[] { Array.Empty<int>() }, new[] { color.ToArgb() });

        /// <summary>The colour of the first state set that the view's states all match; defaultColor if none does.</summary>
        public int GetColorForState(int[] stateSet, Android.Graphics.Color defaultColor)
        {
            int index = Array.FindIndex(states, s => s.All(state => state < 0 ? !stateSet.Contains(-state) : stateSet.Contains(state)));
            return index < 0 ? defaultColor.ToArgb() : colors[index];
        }
    }
}
