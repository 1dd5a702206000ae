using System.Collections.Generic;
using System.Linq;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// A LIN description file (LDF) in the library.
    /// </summary>
    public class LDF : SignalDatabaseFile
    {
        public List<LdfMessage> Messages { get; set; } = new List<LdfMessage>();

        /// <summary>
        /// The file's schedule tables (the frames the master sends, in order).
        /// </summary>
        public List<LdfTable> ScheduleTables { get; set; } = new List<LdfTable>();

        /// <summary>
        /// Links every signal of every frame to LIN channel ch, one ReferenceLdfChannel per
        /// signal. Signals already linked to that channel are not added again.
        /// </summary>
        public void AddToReferenceCollection(ReferenceCollection collection, byte ch)
        {
            foreach (var msg in Messages)
            {
                foreach (var item in msg.Items)
                {
                    bool present = collection.OfType<ReferenceLdfChannel>().Any(r =>
                        r.BusChannelIndex == ch &&
                        r.FileName == FileNameSerialized &&
                        r.MessageID == msg.ID &&
                        r.SignalName == item.Name);
                    if (present)
                        continue;
                    collection.Add(new ReferenceLdfChannel()
                    {
                        BusChannelIndex = ch,
                        FileName = FileNameSerialized,
                        MessageID = msg.ID,
                        SignalName = item.Name
                    });
                }
            }
        }
    }

    /// <summary>
    /// A frame of an LDF file.
    /// </summary>
    public class LdfMessage
    {
        public string Name { get; set; } = "";

        /// <summary>
        /// Frame identifier (0 to 63).
        /// </summary>
        public byte ID { get; set; }

        public byte DLC { get; set; } = 8;
        public LDFMessageType MsgType { get; set; } = LDFMessageType.Lin;
        public string Publisher { get; set; } = "";
        public string Comment { get; set; } = "";
        public List<LdfItem> Items { get; set; } = new List<LdfItem>();

        /// <summary>
        /// "0x" and the identifier as two hex digits.
        /// </summary>
        public string HexIdent
        {
            get { return "0x" + ID.ToString("X2"); }
        }

        public override string ToString()
        {
            return Name ?? "";
        }
    }

    /// <summary>
    /// A signal of an LDF frame.
    /// </summary>
    public class LdfItem : BasicItemInfo
    {
        public int StartBit { get; set; }
        public int BitCount { get; set; }
        public DBCByteOrder ByteOrder { get; set; } = DBCByteOrder.Intel;
        public DBCValueType ValueType { get; set; } = DBCValueType.Unsigned;
        public Conversion Conversion { get; set; } = new Conversion();
    }
}
