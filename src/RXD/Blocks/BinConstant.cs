using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// A constant value, e.g. the threshold a trigger compares with.
    /// </summary>
    public class BinConstant : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            Value
        }

        public BinConstant(BinHeader header = null) : base(header, BlockType.Constant, 1)
        {
            AddProperty(BinProp.Value, typeof(double));
        }
    }
}
