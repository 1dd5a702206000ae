using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// The USB live-data interface; it has no settings.
    /// </summary>
    public class BinUsbInterface : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
        }

        public BinUsbInterface(BinHeader header = null) : base(header, BlockType.USBInterface, 1)
        {
        }
    }
}
