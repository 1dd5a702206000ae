using System;

namespace FennoRel.Helpers
{
    public static class ArrayHelper
    {
        /// <summary>
        /// length elements from start; fewer when the array ends before.
        /// </summary>
        public static T[] Slice<T>(this T[] data, int start, int length)
        {
            length = Math.Max(0, Math.Min(length, data.Length - start));
            T[] result = new T[length];
            Array.Copy(data, start, result, 0, length);
            return result;
        }

        /// <summary>
        /// The array cut into pieces of size elements; the last piece holds what is left.
        /// </summary>
        public static T[][] SliceArray<T>(T[] data, int size)
        {
            T[][] result = new T[MathHelper.Ceil(data.Length, size)][];
            for (int i = 0; i < result.Length; i++)
                result[i] = data.Slice(i * size, size);
            return result;
        }

        /// <summary>
        /// The bits of count bytes from start, one byte (0 or 1) a bit, lowest bit first.
        /// </summary>
        public static byte[] ExtractBitArray(byte[] data, int start, int count)
        {
            byte[] bits = new byte[count * 8];
            for (int i = 0; i < bits.Length; i++)
                bits[i] = (byte)((data[start + i / 8] >> (i % 8)) & 1);
            return bits;
        }

        /// <summary>
        /// Writes bits, as ExtractBitArray gives them, back into data from byte start.
        /// </summary>
        public static void UpdateBits(byte[] data, int start, byte[] bits)
        {
            for (int i = 0; i < bits.Length; i++)
            {
                int mask = 1 << (i % 8);
                if (bits[i] != 0) data[start + i / 8] |= (byte)mask;
                else data[start + i / 8] &= (byte)~mask;
            }
        }
    }
}
