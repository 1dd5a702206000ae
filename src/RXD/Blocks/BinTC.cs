using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// A thermocouple channel; value = raw * ParA + ParB in the Mode units.
    /// </summary>
    public class BinTC : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            PhysicalNumber,
            Type,
            Mode,
            Rate,
            ParA,
            ParB
        }

        public BinTC(BinHeader header = null) : base(header, BlockType.TC, 1)
        {
            AddProperty(BinProp.PhysicalNumber, typeof(byte));
            AddProperty(BinProp.Type, typeof(byte));
            AddProperty(BinProp.Mode, typeof(TCModeUnits));
            AddProperty(BinProp.Rate, typeof(ushort));
            AddProperty(BinProp.ParA, typeof(float));
            AddProperty(BinProp.ParB, typeof(float));
        }
    }
}
