using System.Collections.ObjectModel;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// A signal of a DBC message.
    /// </summary>
    public class DbcItem : BasicItemInfo, ICanSignal
    {
        public int StartBit { get; set; }
        public int BitCount { get; set; }
        public DBCByteOrder ByteOrder { get; set; } = DBCByteOrder.Intel;
        public DBCValueType ValueType { get; set; } = DBCValueType.Unsigned;

        /// <summary>
        /// Plain signal, multiplexer (Mode) or multiplexed signal (ModeDependent); shown in the
        /// import grid's "DataType" column.
        /// </summary>
        public DBCSignalType Type { get; set; } = DBCSignalType.Standard;

        public Conversion Conversion { get; set; } = new Conversion();

        /// <summary>
        /// Chosen for logging.
        /// </summary>
        public bool Log { get; set; }

        public bool IsSnapshot { get; set; }

        /// <summary>
        /// CAN identifier of the message the signal belongs to.
        /// </summary>
        public uint Ident { get; set; }

        /// <summary>
        /// The message the signal belongs to. Not serialized (no public setter): serializers of
        /// public read/write properties would otherwise loop message -> item -> message. Adding
        /// the item to a message's Items sets it, which also restores it after deserialization.
        /// </summary>
        public DbcMessage Parent { get; internal set; }

        /// <summary>
        /// Text for the library's Type column.
        /// </summary>
        public string DisplayType
        {
            get
            {
                switch (Type)
                {
                    case DBCSignalType.Mode:
                        return "Mode";
                    case DBCSignalType.ModeDependent:
                        return "Mode dependent";
                    default:
                        return "Standard";
                }
            }
        }

        /// <summary>
        /// Same signal definition: name, position, byte order, value type and conversion. The
        /// Log and snapshot flags, units, comment and parent are not compared.
        /// </summary>
        public bool EqualProps(object obj)
        {
            if (!(obj is DbcItem other))
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return Name == other.Name &&
                StartBit == other.StartBit &&
                BitCount == other.BitCount &&
                ByteOrder == other.ByteOrder &&
                ValueType == other.ValueType &&
                Type == other.Type &&
                (Conversion == null ? other.Conversion == null : Conversion.SameAs(other.Conversion));
        }
    }

    /// <summary>
    /// The signals of one message. Adding a signal makes the message its Parent.
    /// </summary>
    public class DbcItemCollection : Collection<DbcItem>
    {
        DbcMessage owner;

        public DbcItemCollection()
        {
        }

        internal DbcItemCollection(DbcMessage owner)
        {
            this.owner = owner;
        }

        internal DbcMessage Owner
        {
            get { return owner; }
            set
            {
                owner = value;
                foreach (var item in this)
                    Adopt(item);
            }
        }

        void Adopt(DbcItem item)
        {
            if (item == null || owner == null)
                return;
            item.Parent = owner;
        }

        protected override void InsertItem(int index, DbcItem item)
        {
            base.InsertItem(index, item);
            Adopt(item);
        }

        protected override void SetItem(int index, DbcItem item)
        {
            base.SetItem(index, item);
            Adopt(item);
        }
    }
}
