using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// A digital input channel.
    /// </summary>
    public class BinDigitalIn : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            PhysicalNumber,
            DigitalType,
            ActiveState,
            SamplingRate
        }

        public BinDigitalIn(BinHeader header = null) : base(header, BlockType.Digital_Input, 1)
        {
            AddProperty(BinProp.PhysicalNumber, typeof(byte));
            AddProperty(BinProp.DigitalType, typeof(DigitalType));
            AddProperty(BinProp.ActiveState, typeof(DigitalActiveState));
            AddProperty(BinProp.SamplingRate, typeof(ushort));
        }
    }
}
