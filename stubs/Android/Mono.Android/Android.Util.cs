// Stand-in of Mono.Android's Android.Util: the system log (written to standard error), display
// metrics and a map from int keys to Java objects (filled by no one here: no device is ever scanned).
using System;
using System.Collections.Generic;

namespace Android.Util
{
    public static class Log
    {
        public static int Error(string tag, string format, params object[] args) => Write("E", tag, format, args);

        public static int Warn(string tag, string format, params object[] args) => Write("W", tag, format, args);

        public static int Debug(string tag, string format, params object[] args) => Write("D", tag, format, args);

        private static int Write(string level, string tag, string format, object[] args)
        {
            var line = $"{level}/{tag}: {(args.Length > 0 ? string.Format(format, args) : format)}";
            Console.Error.WriteLine(line);
            return line.Length;
        }
    }

    public class AndroidException : Java.Lang.Exception
    {
        public AndroidException(string message) : base(message)
        {
        }
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public float ScaledDensity { get; set; }
    }

    public class SparseArray : Java.Lang.Object
    {
        private readonly SortedList<int, Java.Lang.Object> items = new SortedList<int, Java.Lang.Object>();

        public int Size() => items.Count;

        public Java.Lang.Object ValueAt(int index) => items.Values[index];
    }
}

namespace Android.Graphics
{
    public class Point : Java.Lang.Object
    {
        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; }
        public int Y { get; }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
    }

    /// <summary>A font; nothing is drawn here, so it holds nothing.</summary>
    public class Typeface : Java.Lang.Object
    {
        internal Typeface(int resourceId)
        {
        }
    }

    /// <summary>A colour as ARGB.</summary>
    public partial struct Color
    {
        private readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public int ToArgb() => argb;
    }

    /// <summary>An image; nothing is drawn here, so it holds nothing.</summary>
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap()
        {
        }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => new Bitmap();
    }

    public sealed class Rect : Java.Lang.Object
    {
        public Rect(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }

        public int Width() => Right - Left;

        public int Height() => Bottom - Top;
    }
}
