using System;
using System.Collections.Generic;
using System.Linq;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// One decoded channel (a signal or a logged value).
    /// </summary>
    public class DoubleData
    {
        public ulong identifier;

        public string ChannelName { get; set; } = "";

        public string ChannelUnits { get; set; } = "";

        /// <summary>
        /// The samples: times in seconds from the log's start (ascending) and their values.
        /// </summary>
        public List<double> Timestamps { get; } = new List<double>();

        public List<double> Values { get; } = new List<double>();
    }

    /// <summary>
    /// The decoded channels of a log.
    /// </summary>
    public class DoubleDataCollection : List<DoubleData>, IDisposable
    {
        public DoubleDataCollection()
        {
        }

        public DoubleDataCollection(IEnumerable<DoubleData> channels) : base(channels)
        {
        }

        /// <summary>
        /// A new collection holding the same channel objects whose identifier, truncated to
        /// ushort, is in identifiers. A null list keeps every channel.
        /// </summary>
        public DoubleDataCollection Filtered(List<ushort> identifiers)
        {
            if (identifiers == null)
            {
                return new DoubleDataCollection(this);
            }
            return new DoubleDataCollection(this.Where(d => identifiers.Contains((ushort)d.identifier)));
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
