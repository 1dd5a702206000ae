using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// Which library signals are linked to which bus channel (Project.BusChannelsConfig). The
    /// references name their database by FileNameSerialized, so they survive saving and
    /// reloading the library; ObjLibrary resolves them to the library's objects.
    /// </summary>
    public class ReferenceCollection : IEnumerable<ReferenceChannel>
    {
        readonly List<ReferenceChannel> channels = new List<ReferenceChannel>();

        public ReferenceCollection(Library library)
        {
            ObjLibrary = library;
        }

        /// <summary>
        /// The library the references point into.
        /// </summary>
        public Library ObjLibrary { get; set; }

        public int Count
        {
            get { return channels.Count; }
        }

        public void Add(ReferenceChannel channel)
        {
            if (channel != null)
                channels.Add(channel);
        }

        public void Clear()
        {
            channels.Clear();
        }

        /// <summary>
        /// The library's DBC files that at least one reference links to a bus channel.
        /// </summary>
        public List<DBC> GetAssignedDbc()
        {
            var names = new HashSet<string>(channels.OfType<ReferenceDbcChannel>().Select(r => r.FileName ?? ""));
            if (ObjLibrary == null)
                return new List<DBC>();
            return ObjLibrary.DBCFiles.Where(d => names.Contains(d.FileNameSerialized ?? "")).ToList();
        }

        /// <summary>
        /// The library's LDF files that at least one reference links to a bus channel.
        /// </summary>
        public List<LDF> GetAssignedLdf()
        {
            var names = new HashSet<string>(channels.OfType<ReferenceLdfChannel>().Select(r => r.FileName ?? ""));
            if (ObjLibrary == null)
                return new List<LDF>();
            return ObjLibrary.LDFFiles.Where(d => names.Contains(d.FileNameSerialized ?? "")).ToList();
        }

        /// <summary>
        /// True when a reference links a signal of this DBC to a bus channel.
        /// </summary>
        public bool IsInUse(DBC dbc)
        {
            return dbc != null && channels.OfType<ReferenceDbcChannel>().Any(r => r.FileName == dbc.FileNameSerialized);
        }

        /// <summary>
        /// True when a reference links a signal of this LDF to a bus channel.
        /// </summary>
        public bool IsInUse(LDF ldf)
        {
            return ldf != null && channels.OfType<ReferenceLdfChannel>().Any(r => r.FileName == ldf.FileNameSerialized);
        }

        public IEnumerator<ReferenceChannel> GetEnumerator()
        {
            return channels.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A signal linked to a bus channel: the channel, the database (its FileNameSerialized) and
    /// the signal's name; the message identifier is in the derived classes.
    /// </summary>
    public abstract class ReferenceChannel
    {
        public byte BusChannelIndex { get; set; }

        /// <summary>
        /// FileNameSerialized of the database.
        /// </summary>
        public string FileName { get; set; } = "";

        public string SignalName { get; set; } = "";
    }

    /// <summary>
    /// A DBC signal on CAN channel BusChannelIndex.
    /// </summary>
    public class ReferenceDbcChannel : ReferenceChannel
    {
        /// <summary>
        /// DbcMessage.FullID of the signal's message.
        /// </summary>
        public uint MessageID { get; set; }
    }

    /// <summary>
    /// An LDF signal on LIN channel BusChannelIndex.
    /// </summary>
    public class ReferenceLdfChannel : ReferenceChannel
    {
        /// <summary>
        /// LdfMessage.ID of the signal's frame.
        /// </summary>
        public byte MessageID { get; set; }
    }
}
