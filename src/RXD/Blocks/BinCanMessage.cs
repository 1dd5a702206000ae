using FennoRel.Generic;
using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// A CAN message (an ident range) on one CAN interface: logged (Direction Input) or sent
    /// (OutputEvent/OutputPeriodic), optionally chained to the next output message and waiting for
    /// a response message. DefaultHex always holds 64 bytes in the binary form (CAN FD maximum).
    /// </summary>
    public class BinCanMessage : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            InterfaceUID,
            MessageIdentStart,
            MessageIdentEnd,
            IsExtended,
            isJ1939,
            J1939Source,
            J1939Destination,
            CANFD_Option,
            Direction,
            DLC,
            DefaultHex,
            Period,
            Delay,
            TriggeringMessageUniqueID,
            NextOutputMessageID,
            ResponseUID,
            ResponseObligatory,
            ResponseAttempts,
            ResponseTimeout,
            Protocol_Type,
            Downsampling,
            Child,
            NameSize,
            Name,
            // Not settings of this block: names that other versions of the readers use. The block
            // does not declare them, so they read as null and writes to them are ignored.
            ID,
            UID
        }

        public BinCanMessage(BinHeader header = null) : base(header, BlockType.CANMessage, 1)
        {
            AddProperty(BinProp.InterfaceUID, typeof(ushort));
            AddProperty(BinProp.MessageIdentStart, typeof(uint));
            AddProperty(BinProp.MessageIdentEnd, typeof(uint));
            AddProperty(BinProp.IsExtended, typeof(bool));
            AddProperty(BinProp.isJ1939, typeof(bool));
            AddProperty(BinProp.J1939Source, typeof(byte));
            AddProperty(BinProp.J1939Destination, typeof(byte));
            AddProperty(BinProp.CANFD_Option, typeof(CanFDMessageType));
            AddProperty(BinProp.Direction, typeof(DirectionType));
            AddProperty(BinProp.DLC, typeof(byte));
            AddProperty(BinProp.DefaultHex, typeof(byte[]), (ushort)64);
            AddProperty(BinProp.Period, typeof(uint));
            AddProperty(BinProp.Delay, typeof(uint));
            AddProperty(BinProp.TriggeringMessageUniqueID, typeof(ushort));
            AddProperty(BinProp.NextOutputMessageID, typeof(ushort));
            AddProperty(BinProp.ResponseUID, typeof(ushort));
            AddProperty(BinProp.ResponseObligatory, typeof(byte));
            AddProperty(BinProp.ResponseAttempts, typeof(byte));
            AddProperty(BinProp.ResponseTimeout, typeof(uint));
            AddProperty(BinProp.Protocol_Type, typeof(Protocol_Type));
            AddProperty(BinProp.Downsampling, typeof(uint));
            AddProperty(BinProp.Child, typeof(bool));
            AddProperty(BinProp.NameSize, typeof(ushort));
            AddProperty(BinProp.Name, typeof(string), BinProp.NameSize);
        }
    }
}
