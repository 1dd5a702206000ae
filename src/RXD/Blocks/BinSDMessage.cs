using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// Logs the block InputMessageUID to the SD interface InterfaceUID (ident range for messages).
    /// </summary>
    public class BinSDMessage : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            InterfaceUID,
            InputMessageUID,
            MessageIdentStart,
            MessageIdentEnd,
            Direction,
            DLC,
            IsExtended,
            Period,
            TriggeringMessageUniqueID,
            DefaultHex
        }

        public BinSDMessage(BinHeader header = null) : base(header, BlockType.SDMessage, 1)
        {
            AddProperty(BinProp.InterfaceUID, typeof(ushort));
            AddProperty(BinProp.InputMessageUID, typeof(ushort));
            AddProperty(BinProp.MessageIdentStart, typeof(uint));
            AddProperty(BinProp.MessageIdentEnd, typeof(uint));
            AddProperty(BinProp.Direction, typeof(DirectionType));
            AddProperty(BinProp.DLC, typeof(byte));
            AddProperty(BinProp.IsExtended, typeof(bool));
            AddProperty(BinProp.Period, typeof(uint));
            AddProperty(BinProp.TriggeringMessageUniqueID, typeof(ushort));
            AddProperty(BinProp.DefaultHex, typeof(byte[]), (ushort)8);
        }
    }
}
