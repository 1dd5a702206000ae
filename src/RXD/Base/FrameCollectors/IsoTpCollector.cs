using RXD.Blocks;
using RXD.DataRecords;
using System.Collections.Generic;
using System.Linq;

namespace RXD.Base.FrameCollectors
{
    /// <summary>
    /// ISO-TP (ISO 15765-2), which carries UDS: a single frame, or a first frame announcing the
    /// length and the consecutive frames that follow on the same identifier. The collected frame
    /// holds the UDS message (service byte first) on that identifier.
    /// </summary>
    class IsoTpCollector : IFrameCollector
    {
        private readonly Dictionary<long, KeyValuePair<int, List<byte>>> transfers = new Dictionary<long, KeyValuePair<int, List<byte>>>();

        public bool TryCollect(RecBase record, RXDataReader reader)
        {
            byte[] d = record.Data;
            if (record.Type != RecordType.CanTrace || d.Length == 0)
                return false;
            long key = ((long)record.BusChannel << 32) | record.ID;
            switch (d[0] >> 4)
            {
                case 0:
                    // Single frame; on CAN FD a length nibble of 0 puts the length in byte 1.
                    int length = d[0] & 15, at = 1;
                    if (length == 0 && d.Length > 8)
                        length = d[at++];
                    reader.Complete(record.Collected(record.ID, d.Skip(at).Take(length).ToArray()));
                    break;
                case 1:
                    transfers[key] = new KeyValuePair<int, List<byte>>((d[0] & 15) << 8 | (d.Length > 1 ? d[1] : 0), d.Skip(2).ToList());
                    break;
                case 2:
                    if (!transfers.TryGetValue(key, out var transfer))
                        break;
                    transfer.Value.AddRange(d.Skip(1));
                    if (transfer.Value.Count >= transfer.Key)
                    {
                        transfers.Remove(key);
                        reader.Complete(record.Collected(record.ID, transfer.Value.Take(transfer.Key).ToArray()));
                    }
                    break;
            }
            // Flow control frames belong to the transfer and carry no data.
            return true;
        }
    }
}
