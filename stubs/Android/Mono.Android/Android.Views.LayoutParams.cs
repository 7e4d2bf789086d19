// Stand-in of Mono.Android's Android.Views: the layout parameters a group makes for a child from
// the child's layout attributes (android:layout_width, _height, _margin*), as the layout inflater
// asks it for each child it adds, and for a tree's top view when it is inflated with a root.
using System;
using System.Xml.Linq;

namespace Android.Views
{
    public partial class ViewGroup
    {
        /// <summary>A child's size and margins as its layout element gives them; a LinearLayout adds the weight.</summary>
        internal virtual LayoutParams GenerateLayoutParams(XElement element, Android.Content.Res.Resources resources)
        {
            var layoutParams = new MarginLayoutParams(LayoutSize(element, "layout_width", resources), LayoutSize(element, "layout_height", resources));
            SetMargins(layoutParams, element, resources);
            return layoutParams;
        }

        /// <summary>android:layout_margin, or its sides (Left/Start, Top, Right/End, Bottom, Horizontal, Vertical), in pixels.</summary>
        internal static void SetMargins(MarginLayoutParams layoutParams, XElement element, Android.Content.Res.Resources resources)
        {
            int? all = PixelSize(element, "layout_margin", resources);
            int? horizontal = PixelSize(element, "layout_marginHorizontal", resources) ?? all;
            int? vertical = PixelSize(element, "layout_marginVertical", resources) ?? all;
            layoutParams.SetMargins(
                PixelSize(element, "layout_marginStart", resources) ?? PixelSize(element, "layout_marginLeft", resources) ?? horizontal ?? 0,
                PixelSize(element, "layout_marginTop", resources) ?? vertical ?? 0,
                PixelSize(element, "layout_marginEnd", resources) ?? PixelSize(element, "layout_marginRight", resources) ?? horizontal ?? 0,
                PixelSize(element, "layout_marginBottom", resources) ?? vertical ?? 0);
        }

        /// <summary>A width or height: match_parent (or fill_parent), wrap_content or a dimension; wrap_content when absent.</summary>
        private static int LayoutSize(XElement element, string attribute, Android.Content.Res.Resources resources)
        {
            var value = (string)element.Attribute(Android.Content.Res.Resources.AndroidNs + attribute);
            if (value == "match_parent" || value == "fill_parent")
                return LayoutParams.MatchParent;
            if (value == null || value == "wrap_content")
                return LayoutParams.WrapContent;
            return PixelSize(element, attribute, resources) ?? LayoutParams.WrapContent;
        }

        /// <summary>
        /// A dimension attribute in whole pixels, rounded as Android does (a non-zero size is at
        /// least one pixel): "@dimen/name" or a value in dp, dip, sp or px; null when absent.
        /// </summary>
        internal static int? PixelSize(XElement element, string attribute, Android.Content.Res.Resources resources)
        {
            var value = (string)element.Attribute(Android.Content.Res.Resources.AndroidNs + attribute);
            if (value == null)
                return null;
            float pixels;
            if (value.StartsWith("@dimen/"))
            {
                pixels = resources.GetDimension(resources.GetIdentifier(value.Substring(7), "Dimension"));
            }
            else
            {
                var m = System.Text.RegularExpressions.Regex.Match(value.Trim(), @"^(-?[\d.]+)\s*(dp|dip|sp|px)$");
                if (!m.Success)
                    return null;
                pixels = float.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
                if (m.Groups[2].Value != "px")
                    pixels *= Android.Content.Res.Resources.Density;
            }
            int rounded = (int)(pixels >= 0 ? pixels + 0.5f : pixels - 0.5f);
            return rounded != 0 || pixels == 0 ? rounded : Math.Sign(pixels);
        }
    }
}
