using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// A LIN frame (ident range) on the LIN interface InterfaceID; ScheduleTablePosition above 0
    /// makes it a slot of the master schedule table.
    /// </summary>
    public class BinLinMessage : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            InterfaceID,
            InputUID,
            MessageIdentStart,
            MessageIdentEnd,
            Respond,
            DLC,
            DefaultHex,
            Delay,
            ScheduleTablePosition,
            NameSize,
            Name
        }

        public BinLinMessage(BinHeader header = null) : base(header, BlockType.LINMessage, 1)
        {
            AddProperty(BinProp.InterfaceID, typeof(ushort));
            AddProperty(BinProp.InputUID, typeof(ushort));
            AddProperty(BinProp.MessageIdentStart, typeof(byte));
            AddProperty(BinProp.MessageIdentEnd, typeof(byte));
            AddProperty(BinProp.Respond, typeof(byte));
            AddProperty(BinProp.DLC, typeof(byte));
            AddProperty(BinProp.DefaultHex, typeof(byte[]), (ushort)8);
            AddProperty(BinProp.Delay, typeof(ushort));
            AddProperty(BinProp.ScheduleTablePosition, typeof(ushort));
            AddProperty(BinProp.NameSize, typeof(ushort));
            AddProperty(BinProp.Name, typeof(string), BinProp.NameSize);
        }
    }
}
