using System;

namespace MDF4xx.Frames
{
    /// <summary>
    /// One record of a channel group: its channels' values at the places their CN blocks give,
    /// little endian.
    /// </summary>
    internal class BaseDataFrame
    {
        public byte[] Data { get; }

        public BaseDataFrame(uint length)
        {
            Data = new byte[length];
        }

        public void Set(uint at, double value)
        {
            BitConverter.GetBytes(value).CopyTo(Data, at);
        }

        public void Set(uint at, byte[] bytes)
        {
            bytes.CopyTo(Data, at);
        }

        /// <summary>
        /// The low bits of value, from bit (0-7) of the byte at on.
        /// </summary>
        public void Set(uint at, byte bit, uint bits, ulong value)
        {
            for (int i = 0; i < bits; i++)
            {
                if ((value >> i & 1) != 0)
                {
                    Data[at + (bit + i) / 8] |= (byte)(1 << ((bit + i) % 8));
                }
            }
        }
    }
}
