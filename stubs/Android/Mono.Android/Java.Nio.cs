// Stand-in of Mono.Android's Java.Nio binding: a ByteBuffer over a byte array, which does its real
// work in C# (a position moving through the array).
using System;

namespace Java.Nio
{
    public class ByteBuffer : Java.Lang.Object
    {
        private readonly byte[] array;
        private int position;

        private ByteBuffer(byte[] array)
        {
            this.array = array;
        }

        public static ByteBuffer Wrap(byte[] array) => new ByteBuffer(array);

        public ByteBuffer Position(int newPosition)
        {
            if (newPosition < 0 || newPosition > array.Length)
                throw new ArgumentOutOfRangeException(nameof(newPosition));
            position = newPosition;
            return this;
        }

        public int Remaining() => array.Length - position;

        /// <summary>Fills dst from the position on and moves past the bytes read.</summary>
        public ByteBuffer Get(byte[] dst)
        {
            if (dst.Length > Remaining())
                throw new InvalidOperationException("Buffer underflow");
            Array.Copy(array, position, dst, 0, dst.Length);
            position += dst.Length;
            return this;
        }
    }
}
