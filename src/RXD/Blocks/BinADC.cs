using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// An analog input channel; value = raw * ParA + ParB.
    /// </summary>
    public class BinADC : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            PhysicalNumber,
            Rate,
            ParA,
            ParB
        }

        public BinADC(BinHeader header = null) : base(header, BlockType.ADC, 1)
        {
            AddProperty(BinProp.PhysicalNumber, typeof(byte));
            AddProperty(BinProp.Rate, typeof(ushort));
            AddProperty(BinProp.ParA, typeof(float));
            AddProperty(BinProp.ParB, typeof(float));
        }
    }
}
