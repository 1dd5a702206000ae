using System;

namespace FennoRel.Generic
{
    /// <summary>
    /// Conversions between values and their little-endian bytes, and hex text.
    /// </summary>
    public static class Bytes
    {
        /// <summary>
        /// A primitive value, a Guid (16 bytes), a byte array as it is or an array of primitives.
        /// </summary>
        public static byte[] ObjectToBytes(object obj)
        {
            switch (obj)
            {
                case null: return new byte[0];
                case byte[] raw: return raw;
                case Array arr: return ArrayToBytes(arr, arr.Length);
                case Guid guid: return guid.ToByteArray();
                case Enum e: return ObjectToBytes(Convert.ChangeType(e, Enum.GetUnderlyingType(e.GetType())));
                case bool b: return new byte[] { (byte)(b ? 1 : 0) };
                case byte b: return new byte[] { b };
                case sbyte sb: return new byte[] { (byte)sb };
            }
            return ArrayToBytes(new[] { obj }, 1) ?? throw new ArgumentException("No byte form for " + obj.GetType().Name);
        }

        /// <summary>
        /// The bytes of the first count elements of an array of primitives; null when obj is no such array.
        /// </summary>
        public static byte[] ArrayToBytes(object obj, int count)
        {
            if (!(obj is Array arr) || count > arr.Length) return null;
            if (arr is object[] boxed)
            {
                if (count == 0) return new byte[0];
                Array typed = Array.CreateInstance(boxed[0].GetType(), count);
                Array.Copy(boxed, typed, count);
                arr = typed;
            }
            if (!arr.GetType().GetElementType().IsPrimitive) return null;
            int size = Buffer.ByteLength(arr) / Math.Max(arr.Length, 1) * count;
            byte[] data = new byte[size];
            Buffer.BlockCopy(arr, 0, data, 0, size);
            return data;
        }

        public static byte[] ArrayToBytes(Array arr)
        {
            return ArrayToBytes(arr, arr.Length);
        }

        /// <summary>
        /// Two hex digits a byte; spaces are ignored and an odd last digit is dropped.
        /// </summary>
        public static byte[] FromHexBinary(string hex)
        {
            hex = (hex ?? "").Replace(" ", "").Trim();
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return data;
        }
    }
}
