using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// The signals chosen for decoding a log, per bus: DBC messages on CAN channels and LDF
    /// frames on LIN channels (BinRXD.ExportSettings.SignalsDatabase).
    /// </summary>
    public class ExportCollections
    {
        public ExportDbcCollection dbcCollection { get; set; } = new ExportDbcCollection();
        public ExportLdfCollection ldfCollection { get; set; } = new ExportLdfCollection();
    }

    /// <summary>
    /// DBC messages chosen for decoding, each with its CAN channel and chosen signals.
    /// </summary>
    public class ExportDbcCollection : IEnumerable<ExportDbcMessage>
    {
        readonly List<ExportDbcMessage> messages = new List<ExportDbcMessage>();

        public int Count
        {
            get { return messages.Count; }
        }

        /// <summary>
        /// Adds message m on CAN channel bus, or returns the entry that already holds it.
        /// </summary>
        public ExportDbcMessage AddMessage(byte bus, DbcMessage m)
        {
            var entry = new ExportDbcMessage(bus, m);
            var present = messages.FirstOrDefault(x => x == entry);
            if (present != null)
                return present;
            messages.Add(entry);
            return entry;
        }

        public IEnumerator<ExportDbcMessage> GetEnumerator()
        {
            return messages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A DBC message on a CAN channel and the signals of it to decode. Two entries are equal
    /// (==, Equals) when they have the same channel and the same message (the same object, or
    /// one with equal properties); the signals are not compared.
    /// </summary>
    public class ExportDbcMessage
    {
        public ExportDbcMessage(byte bus, DbcMessage message)
        {
            BusChannel = bus;
            Message = message;
        }

        public byte BusChannel { get; }
        public DbcMessage Message { get; }
        public List<DbcItem> Signals { get; } = new List<DbcItem>();

        /// <summary>
        /// Adds a signal to decode; a signal that is already there is not added again.
        /// </summary>
        public void AddSignal(DbcItem signal)
        {
            if (signal != null && !Signals.Contains(signal))
                Signals.Add(signal);
        }

        public static bool operator ==(ExportDbcMessage a, ExportDbcMessage b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (a is null || b is null)
                return false;
            if (a.BusChannel != b.BusChannel)
                return false;
            if (ReferenceEquals(a.Message, b.Message))
                return true;
            return a.Message != null && a.Message.EqualProps(b.Message);
        }

        public static bool operator !=(ExportDbcMessage a, ExportDbcMessage b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is ExportDbcMessage other && this == other;
        }

        public override int GetHashCode()
        {
            return (BusChannel << 24) ^ (int)(Message == null ? 0 : Message.CANID);
        }
    }

    /// <summary>
    /// LDF frames chosen for decoding, each with its LIN channel and chosen signals.
    /// </summary>
    public class ExportLdfCollection : IEnumerable<ExportLdfMessage>
    {
        readonly List<ExportLdfMessage> messages = new List<ExportLdfMessage>();

        public int Count
        {
            get { return messages.Count; }
        }

        /// <summary>
        /// Adds frame m on LIN channel bus, or returns the entry that already holds it.
        /// </summary>
        public ExportLdfMessage AddMessage(byte bus, LdfMessage m)
        {
            var entry = new ExportLdfMessage(bus, m);
            var present = messages.FirstOrDefault(x => x == entry);
            if (present != null)
                return present;
            messages.Add(entry);
            return entry;
        }

        public IEnumerator<ExportLdfMessage> GetEnumerator()
        {
            return messages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// An LDF frame on a LIN channel and the signals of it to decode. Two entries are equal
    /// (==, Equals) when they have the same channel and the same frame object; the signals are
    /// not compared.
    /// </summary>
    public class ExportLdfMessage
    {
        public ExportLdfMessage(byte bus, LdfMessage message)
        {
            BusChannel = bus;
            Message = message;
        }

        public byte BusChannel { get; }
        public LdfMessage Message { get; }
        public List<LdfItem> Signals { get; } = new List<LdfItem>();

        /// <summary>
        /// Adds a signal to decode; a signal that is already there is not added again.
        /// </summary>
        public void AddSignal(LdfItem signal)
        {
            if (signal != null && !Signals.Contains(signal))
                Signals.Add(signal);
        }

        public static bool operator ==(ExportLdfMessage a, ExportLdfMessage b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (a is null || b is null)
                return false;
            return a.BusChannel == b.BusChannel && ReferenceEquals(a.Message, b.Message);
        }

        public static bool operator !=(ExportLdfMessage a, ExportLdfMessage b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is ExportLdfMessage other && this == other;
        }

        public override int GetHashCode()
        {
            return (BusChannel << 24) ^ (Message == null ? 0 : Message.ID);
        }
    }
}
