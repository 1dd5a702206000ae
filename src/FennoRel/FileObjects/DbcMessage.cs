using System.Collections.Generic;
using System.Linq;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// A message (frame) of a DBC file.
    /// </summary>
    public class DbcMessage : ICanMessage
    {
        /// <summary>
        /// Bit 31 of a DBC message identifier marks an extended (29-bit) identifier.
        /// </summary>
        internal const uint ExtendedFlag = 0x80000000;

        DbcItemCollection items;

        public DbcMessage()
        {
            items = new DbcItemCollection(this);
        }

        public string Name { get; set; } = "";

        /// <summary>
        /// The identifier on the bus (11 or 29 bits), without the DBC extended flag.
        /// </summary>
        public uint CANID { get; set; }

        public byte DLC { get; set; } = 8;
        public DBCMessageType MsgType { get; set; } = DBCMessageType.Standard;
        public string Transmitter { get; set; } = "";
        public string Comment { get; set; } = "";

        /// <summary>
        /// Chosen for logging.
        /// </summary>
        public bool Log { get; set; }

        /// <summary>
        /// The signals. Setting a new collection makes this message the Parent of its items.
        /// </summary>
        public DbcItemCollection Items
        {
            get { return items; }
            set
            {
                items = value ?? new DbcItemCollection();
                items.Owner = this;
            }
        }

        /// <summary>
        /// True for 29-bit identifiers: Extended, CanFDExtended and J1939 parameter groups.
        /// </summary>
        public bool isExtended
        {
            get
            {
                return MsgType == DBCMessageType.Extended ||
                    MsgType == DBCMessageType.CanFDExtended ||
                    MsgType == DBCMessageType.J1939PG;
            }
        }

        /// <summary>
        /// The identifier as a DBC file writes it: CANID with bit 31 set for extended identifiers.
        /// Bus-channel references (ReferenceDbcChannel.MessageID) store this value.
        /// </summary>
        public uint FullID
        {
            get { return isExtended ? (CANID | ExtendedFlag) : CANID; }
        }

        /// <summary>
        /// "0x" and the identifier in hex: 3 digits for standard, 8 for extended identifiers.
        /// </summary>
        public string HexIdent
        {
            get { return "0x" + CANID.ToString(isExtended ? "X8" : "X3"); }
        }

        /// <summary>
        /// The signals as ICanSignal (a new list on every read; add signals through Items).
        /// </summary>
        public List<ICanSignal> Signals
        {
            get { return items.Cast<ICanSignal>().ToList(); }
        }

        /// <summary>
        /// Same message definition: identifier, type, name and length. Signals, transmitter,
        /// comment and the Log flag are not compared.
        /// </summary>
        public bool EqualProps(object obj)
        {
            if (!(obj is DbcMessage other))
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return CANID == other.CANID &&
                MsgType == other.MsgType &&
                DLC == other.DLC &&
                Name == other.Name;
        }

        /// <summary>
        /// The signal with this name, or null.
        /// </summary>
        internal DbcItem GetItem(string name)
        {
            return items.FirstOrDefault(i => i.Name == name);
        }

        public override string ToString()
        {
            return Name ?? "";
        }
    }
}
