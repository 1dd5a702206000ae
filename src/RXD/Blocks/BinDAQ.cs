using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// A snapshot group sampled every SamplingRate ms.
    /// </summary>
    public class BinDAQ : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            Number,
            SamplingRate
        }

        public BinDAQ(BinHeader header = null) : base(header, BlockType.DAQ, 1)
        {
            AddProperty(BinProp.Number, typeof(byte));
            AddProperty(BinProp.SamplingRate, typeof(uint));
        }
    }
}
