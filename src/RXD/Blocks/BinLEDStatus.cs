using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// Status LED: switched on by trigger InputUIDActive, off by InputUIDDeactive.
    /// </summary>
    public class BinLEDStatus : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            InputUIDActive,
            InputUIDDeactive
        }

        public BinLEDStatus(BinHeader header = null) : base(header, BlockType.LED, 1)
        {
            AddProperty(BinProp.InputUIDActive, typeof(ushort));
            AddProperty(BinProp.InputUIDDeactive, typeof(ushort));
        }
    }
}
