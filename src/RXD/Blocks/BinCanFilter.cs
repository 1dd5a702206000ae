using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// A software filter attached to the CAN message MessageUID; InputType set means the message is
    /// also logged when the logger sends it.
    /// </summary>
    public class BinCanFilter : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            MessageUID,
            InputType
        }

        public BinCanFilter(BinHeader header = null) : base(header, BlockType.CANFilter, 1)
        {
            AddProperty(BinProp.MessageUID, typeof(ushort));
            AddProperty(BinProp.InputType, typeof(bool));
        }
    }
}
