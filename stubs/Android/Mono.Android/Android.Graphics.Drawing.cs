// Stand-in of Mono.Android's drawing (Android.Graphics): the paths, paints, shaders and canvas a
// view's OnDraw would use. Nothing draws the screen here, so OnDraw is never called; what a path,
// paint or canvas is given is not kept, and no pixel is drawn.
using System;

namespace Android.Graphics
{
    public partial struct Color
    {
        /// <summary>The colour as ARGB, as Mono.Android converts it.</summary>
        public static implicit operator int(Color color) => color.ToArgb();
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        FilterBitmap = 2,
        Dither = 4,
    }

    /// <summary>How shapes are drawn: style, stroke width and shader.</summary>
    public class Paint : Java.Lang.Object
    {
        public Paint([Android.Runtime.GeneratedEnum] PaintFlags flags)
        {
        }

        public float StrokeWidth { get; set; }

        public void SetStyle(Style style)
        {
        }

        /// <summary>Sets the shader that fills what is drawn (null for the plain colour) and returns it.</summary>
        public Shader SetShader(Shader shader) => shader;

        public sealed class Style : Java.Lang.Object
        {
            private readonly string name;

            private Style(string name) => this.name = name;

            public static Style Fill { get; } = new Style("FILL");
            public static Style Stroke { get; } = new Style("STROKE");
            public static Style FillAndStroke { get; } = new Style("FILL_AND_STROKE");

            public override string ToString() => name;
        }
    }

    /// <summary>A shape made of contours (here, circles).</summary>
    public class Path : Java.Lang.Object
    {
        public void Reset()
        {
        }

        public void AddCircle(float x, float y, float radius, Direction dir)
        {
        }

        public sealed class Direction : Java.Lang.Object
        {
            private readonly string name;

            private Direction(string name) => this.name = name;

            public static Direction Cw { get; } = new Direction("CW");
            public static Direction Ccw { get; } = new Direction("CCW");

            public override string ToString() => name;
        }
    }

    /// <summary>What fills a shape instead of a plain colour.</summary>
    public class Shader : Java.Lang.Object
    {
        public sealed class TileMode : Java.Lang.Object
        {
            private readonly string name;

            private TileMode(string name) => this.name = name;

            public static TileMode Clamp { get; } = new TileMode("CLAMP");
            public static TileMode Repeat { get; } = new TileMode("REPEAT");
            public static TileMode Mirror { get; } = new TileMode("MIRROR");

            public override string ToString() => name;
        }
    }

    /// <summary>Colours running out from a centre: each colour (ARGB) at its stop, 0 at the centre and 1 at the radius.</summary>
    public class RadialGradient : Shader
    {
        public RadialGradient(float centerX, float centerY, float radius, int[] colors, float[] stops, Shader.TileMode tileMode)
        {
            if (colors == null || colors.Length < 2)
                throw new ArgumentException("needs >= 2 number of colors");
            if (stops != null && stops.Length != colors.Length)
                throw new ArgumentException("color and position arrays must be of equal length");
        }
    }

    /// <summary>What is drawn on.</summary>
    public class Canvas : Java.Lang.Object
    {
        public void DrawPath(Path path, Paint paint)
        {
        }
    }
}

namespace Android.Views
{
    public partial class View
    {
        protected virtual void OnDraw(Android.Graphics.Canvas canvas)
        {
        }
    }
}
