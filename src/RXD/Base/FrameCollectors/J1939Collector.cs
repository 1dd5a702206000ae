using RXD.Blocks;
using RXD.DataRecords;
using System;
using System.Collections.Generic;

namespace RXD.Base.FrameCollectors
{
    /// <summary>
    /// J1939 transport protocol: a TP.CM (PF 0xEC) RTS or BAM opens a transfer of a parameter
    /// group from a source to a destination, the TP.DT packets (PF 0xEB) carry 7 bytes each after
    /// their sequence number. The collected frame has the priority and source of the TP.CM, the
    /// transferred PGN and the announced size.
    /// </summary>
    class J1939Collector : IFrameCollector
    {
        private readonly Dictionary<long, KeyValuePair<uint, byte[]>> transfers = new Dictionary<long, KeyValuePair<uint, byte[]>>();

        public bool TryCollect(RecBase record, RXDataReader reader)
        {
            uint pf = (record.ID >> 16) & 0xFF;
            byte[] d = record.Data;
            if (record.Type != RecordType.CanTrace || (pf != 0xEC && pf != 0xEB) || d.Length < 8)
                return false;
            // One transfer per bus, destination and source.
            long key = ((long)record.BusChannel << 16) | (record.ID & 0xFFFF);
            if (pf == 0xEC)
            {
                // RTS (16) and BAM (32) open a transfer; CTS, acknowledge and abort carry no data.
                if (d[0] == 16 || d[0] == 32)
                    transfers[key] = new KeyValuePair<uint, byte[]>((record.ID & 0x1C0000FF) | (uint)(d[5] | d[6] << 8 | d[7] << 16) << 8, new byte[d[1] | d[2] << 8]);
                else if (d[0] == 255)
                    transfers.Remove(key);
                return true;
            }
            if (!transfers.TryGetValue(key, out var transfer) || d[0] == 0)
                return true;
            byte[] data = transfer.Value;
            int at = (d[0] - 1) * 7;
            if (at < data.Length)
                Array.Copy(d, 1, data, at, Math.Min(7, data.Length - at));
            if (at + 7 >= data.Length)
            {
                transfers.Remove(key);
                reader.Complete(record.Collected(transfer.Key, data));
            }
            return true;
        }
    }
}
