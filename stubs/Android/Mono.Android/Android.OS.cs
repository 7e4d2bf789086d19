// Stand-in of Mono.Android's Android.OS: the boot clock and Parcel, a flat buffer of typed values
// that is written and read back in the same order.
using System;
using System.Diagnostics;
using System.IO;
using Android.Runtime;

namespace Android.OS
{
    public static class SystemClock
    {
        private static readonly Stopwatch SinceBoot = Stopwatch.StartNew();

        /// <summary>Milliseconds since this process (the stand-in's boot) started.</summary>
        public static long ElapsedRealtime() => SinceBoot.ElapsedMilliseconds;
    }

    [Flags]
    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    public interface IParcelable : IJavaObject
    {
        int DescribeContents();

        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    public interface IBinder : IJavaObject
    {
    }

    public class Handler : Java.Lang.Object
    {
        public Handler()
        {
        }
    }

    public interface IParcelableCreator : IJavaObject
    {
        Java.Lang.Object CreateFromParcel(Parcel source);
    }

    public sealed class Parcel : Java.Lang.Object
    {
        private readonly MemoryStream data = new MemoryStream();

        public static Parcel Obtain() => new Parcel();

        public byte[] Marshall() => data.ToArray();

        public void Unmarshall(byte[] bytes, int offset, int length)
        {
            data.SetLength(0);
            data.Write(bytes, offset, length);
        }

        public void SetDataPosition(int pos) => data.Position = pos;

        public void Recycle() => data.SetLength(0);

        public void WriteString(string value)
        {
            WriteInt(value == null ? -1 : 1);
            if (value != null)
                new BinaryWriter(data).Write(value);
        }

        public string ReadString() => ReadInt() < 0 ? null : new BinaryReader(data).ReadString();

        public void WriteInt(int value) => new BinaryWriter(data).Write(value);

        public int ReadInt() => new BinaryReader(data).ReadInt32();

        public void WriteLong(long value) => new BinaryWriter(data).Write(value);

        public long ReadLong() => new BinaryReader(data).ReadInt64();

        public void WriteDouble(double value) => new BinaryWriter(data).Write(value);

        public double ReadDouble() => new BinaryReader(data).ReadDouble();
    }
}
