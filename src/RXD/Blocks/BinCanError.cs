using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// Logs the error frames of the CAN interface InterfaceID.
    /// </summary>
    public class BinCanError : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            InterfaceID
        }

        public BinCanError(BinHeader header = null) : base(header, BlockType.CANError, 1)
        {
            AddProperty(BinProp.InterfaceID, typeof(ushort));
        }
    }
}
