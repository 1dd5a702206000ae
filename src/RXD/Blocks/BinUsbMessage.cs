using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// Streams the block InputUID over the USB interface InterfaceUID (ident range for messages).
    /// </summary>
    public class BinUsbMessage : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            InterfaceUID,
            InputUID,
            MessageIdentStart,
            MessageIdentEnd,
            Direction,
            DLC,
            IsExtended,
            Period,
            DefaultHex
        }

        public BinUsbMessage(BinHeader header = null) : base(header, BlockType.USBMessage, 1)
        {
            AddProperty(BinProp.InterfaceUID, typeof(ushort));
            AddProperty(BinProp.InputUID, typeof(ushort));
            AddProperty(BinProp.MessageIdentStart, typeof(uint));
            AddProperty(BinProp.MessageIdentEnd, typeof(uint));
            AddProperty(BinProp.Direction, typeof(DirectionType));
            AddProperty(BinProp.DLC, typeof(byte));
            AddProperty(BinProp.IsExtended, typeof(bool));
            AddProperty(BinProp.Period, typeof(uint));
            AddProperty(BinProp.DefaultHex, typeof(byte[]), (ushort)8);
        }
    }
}
