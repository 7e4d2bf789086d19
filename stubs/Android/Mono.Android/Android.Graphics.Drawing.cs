// Stand-in of Mono.Android's drawing (Android.Graphics): paths, paints and shaders keep what they
// are set to, and a canvas keeps the list of what was drawn on it; no pixel is drawn. A view draws
// its content (OnDraw) only when asked to draw on a canvas, as nothing draws the screen here.
using System;
using System.Collections.Generic;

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
        public Paint()
        {
        }

        public Paint([Android.Runtime.GeneratedEnum] PaintFlags flags)
        {
            Flags = flags;
        }

        public PaintFlags Flags { get; set; }

        public float StrokeWidth { get; set; }

        private Style style = Style.Fill;

        public Style GetStyle() => style;

        public void SetStyle(Style style) => this.style = style;

        public Shader Shader { get; private set; }

        /// <summary>Sets the shader that fills what is drawn (null for the plain colour) and returns it.</summary>
        public Shader SetShader(Shader shader) => Shader = shader;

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

    /// <summary>A shape made of contours; here the circles added to it, in order.</summary>
    public class Path : Java.Lang.Object
    {
        private readonly List<Circle> circles = new List<Circle>();

        /// <summary>The circles added since the last Reset.</summary>
        public IReadOnlyList<Circle> Circles => circles;

        public bool IsEmpty => circles.Count == 0;

        public void Reset() => circles.Clear();

        public void AddCircle(float x, float y, float radius, Direction dir) => circles.Add(new Circle(x, y, radius, dir));

        public readonly struct Circle
        {
            public Circle(float x, float y, float radius, Direction direction)
            {
                X = x;
                Y = y;
                Radius = radius;
                Direction = direction;
            }

            public float X { get; }
            public float Y { get; }
            public float Radius { get; }
            public Direction Direction { get; }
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
            CenterX = centerX;
            CenterY = centerY;
            Radius = radius;
            Colors = (int[])colors.Clone();
            Stops = (float[])stops?.Clone();
            Mode = tileMode;
        }

        public float CenterX { get; }
        public float CenterY { get; }
        public float Radius { get; }
        public IReadOnlyList<int> Colors { get; }
        public IReadOnlyList<float> Stops { get; }
        public Shader.TileMode Mode { get; }
    }

    /// <summary>What is drawn on: each drawing call is kept, in order, with the paint's state at the time.</summary>
    public class Canvas : Java.Lang.Object
    {
        private readonly List<DrawnPath> paths = new List<DrawnPath>();

        public IReadOnlyList<DrawnPath> DrawnPaths => paths;

        public void DrawPath(Path path, Paint paint) =>
            paths.Add(new DrawnPath(new List<Path.Circle>(path.Circles), paint.GetStyle(), paint.StrokeWidth, paint.Shader));

        public readonly struct DrawnPath
        {
            public DrawnPath(IReadOnlyList<Path.Circle> circles, Paint.Style style, float strokeWidth, Shader shader)
            {
                Circles = circles;
                Style = style;
                StrokeWidth = strokeWidth;
                Shader = shader;
            }

            public IReadOnlyList<Path.Circle> Circles { get; }
            public Paint.Style Style { get; }
            public float StrokeWidth { get; }
            public Shader Shader { get; }
        }
    }
}

namespace Android.Views
{
    public partial class View
    {
        /// <summary>Draws the view on the canvas: its content, through OnDraw.</summary>
        public void Draw(Android.Graphics.Canvas canvas) => OnDraw(canvas);

        protected virtual void OnDraw(Android.Graphics.Canvas canvas)
        {
        }

        /// <summary>Asks for the view to be drawn again; nothing draws the screen here.</summary>
        public void Invalidate()
        {
        }
    }
}
