using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// One axis of the accelerometer.
    /// </summary>
    public class BinAccelerometer : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            PhysicalNumber,
            Axis,
            RangeLow,
            RangeHi,
            SamplingRate
        }

        public BinAccelerometer(BinHeader header = null) : base(header, BlockType.Accelerometer, 1)
        {
            AddProperty(BinProp.PhysicalNumber, typeof(byte));
            AddProperty(BinProp.Axis, typeof(AxisType));
            AddProperty(BinProp.RangeLow, typeof(int));
            AddProperty(BinProp.RangeHi, typeof(int));
            AddProperty(BinProp.SamplingRate, typeof(ushort));
        }
    }
}
