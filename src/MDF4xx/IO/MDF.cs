using FennoRel.Generic;
using FennoRel.Helpers;
using MDF4xx.Blocks;
using MDF4xx.Frames;
using RXD.Blocks;
using RXD.DataRecords;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace MDF4xx.IO
{
    /// <summary>
    /// ASAM MDF 4 measurement file. Write makes an MDF 4.10 file of a data log, each channel group
    /// in a data group of its own: first the logged bus frames, a bus event group (ASAM bus
    /// logging) for each kind there is, CAN_DataFrame, CAN_ErrorFrame and LIN_Frame, holding the
    /// frames of all buses (BusChannel counted from 1); then the decoded channels, a group for
    /// each run of channels with the same time stamps (the signals of one message, or all of
    /// them after resampling). Times are seconds from the log's start, the header's start time.
    /// Logged values (MessageData records) belong to no bus and are left out.
    /// </summary>
    public class MDF
    {
        public static readonly string Extension = ".mf4";

        public static readonly string Filter = "MDF4 Files (*.mf4)|*.mf4";

        /// <summary>
        /// Write data blocks deflate-compressed (DZ blocks). The console sets it from
        /// Settings.Converter.UseMf4Compression.
        /// </summary>
        public static bool UseCompression { get; set; } = true;

        /// <summary>
        /// Bytes of records in one data block, at most (whole records, at least one).
        /// </summary>
        private const uint BlockSize = 1 << 22;

        /// <summary>
        /// A CN block to write: where its bits lie in the record and, for a bus event member, its
        /// value in a frame (none: the frame's data bytes).
        /// </summary>
        private class Channel
        {
            public string Name, Unit;
            public CNType Type;
            public CNSyncType Sync;
            public CNDataType DataType;
            public uint Byte, Bits;
            public byte Bit;
            public CNFlags Flags;
            public long Conversion;
            public Channel[] Members;
            public Func<RecBase, ulong> Value;
        }

        private readonly BinaryWriter bw;
        private readonly bool zip = UseCompression;
        private long dir;

        private MDF(BinaryWriter writer)
        {
            bw = writer;
        }

        public static void Write(DataHelper.ExportData data, string path)
        {
            using (BinaryWriter bw = new BinaryWriter(new FileStream(path, FileMode.Create)))
            {
                new MDF(bw).Write(data);
            }
        }

        private void Write(DataHelper.ExportData data)
        {
            bw.Write(Encoding.ASCII.GetBytes("MDF     4.10    EllaNor "));
            bw.Write(new byte[4]);
            bw.Write((ushort)410);
            bw.Write(new byte[34]);
            // The HD block, written last.
            bw.Write(new byte[104]);

            var groups = new List<Func<long, long>>();
            var can = data.Frames.Where(f => f.Type == RecordType.CanTrace).ToList();
            var errors = data.Frames.Where(f => f.Type == RecordType.CanError).ToList();
            var lin = data.Frames.Where(f => f.Type == RecordType.LinTrace).ToList();
            if (can.Count > 0)
            {
                groups.Add(next => BusEvents(next, "CAN_DataFrame", SIBusType.CAN, can, Member("BusChannel", 8, 0, 8, f => f.BusChannel + 1u),
                    Member("ID", 9, 0, 29, f => f.ID), Member("IDE", 12, 7, 1, f => f.IsExtended ? 1u : 0), Member("DLC", 13, 0, 4, f => f.DLC),
                    Member("DataLength", 14, 0, 8, f => (ulong)f.Data.Length), Member("Dir", 15, 0, 1, f => f.IsTx ? 1u : 0, Dir()),
                    Member("EDL", 15, 1, 1, f => f.IsFD ? 1u : 0), Member("BRS", 15, 2, 1, f => (f.Flags & (byte)MessageFlags.BRS) != 0 ? 1u : 0),
                    Member("DataBytes", 16, 0, 8 * (uint)Math.Max(8, can.Max(f => f.Data.Length)), null)));
            }
            if (errors.Count > 0)
            {
                groups.Add(next => BusEvents(next, "CAN_ErrorFrame", SIBusType.CAN, errors, Member("BusChannel", 8, 0, 8, f => f.BusChannel + 1u),
                    Member("Dir", 9, 0, 1, f => f.IsTx ? 1u : 0, Dir()), Member("EDL", 9, 1, 1, f => f.IsFD ? 1u : 0)));
            }
            if (lin.Count > 0)
            {
                groups.Add(next => BusEvents(next, "LIN_Frame", SIBusType.LIN, lin, Member("BusChannel", 8, 0, 8, f => f.BusChannel + 1u),
                    Member("ID", 9, 0, 6, f => f.ID), Member("DataLength", 10, 0, 8, f => (ulong)f.Data.Length),
                    Member("Dir", 11, 0, 1, f => f.IsTx ? 1u : 0, Dir()), Member("DataBytes", 12, 0, 8 * (uint)Math.Max(8, lin.Max(f => f.Data.Length)), null)));
            }
            var runs = new List<List<FennoRel.FileObjects.DoubleData>>();
            foreach (var channel in data.Channels)
            {
                if (runs.Count > 0 && runs[runs.Count - 1][0].Timestamps.SequenceEqual(channel.Timestamps))
                {
                    runs[runs.Count - 1].Add(channel);
                }
                else
                {
                    runs.Add(new List<FennoRel.FileObjects.DoubleData> { channel });
                }
            }
            foreach (var run in runs)
            {
                groups.Add(next =>
                {
                    uint size = 8 * (uint)(run.Count + 1);
                    var channels = new[] { Time() }.Concat(run.Select((c, i) => new Channel() { Name = c.ChannelName, Unit = c.ChannelUnits, DataType = CNDataType.IntelFloat, Byte = 8 * (uint)(i + 1), Bits = 64 }));
                    var records = run[0].Timestamps.Select((t, k) =>
                    {
                        var record = new BaseDataFrame(size);
                        record.Set(0, t);
                        for (int i = 0; i < run.Count; i++)
                        {
                            record.Set(8 * (uint)(i + 1), run[i].Values[k]);
                        }
                        return record;
                    });
                    return Group(next, null, 0, 0, channels.ToArray(), size, records);
                });
            }
            // Each data group links the one written before it, so the last is written first.
            long first = 0;
            for (int i = groups.Count - 1; i >= 0; i--)
            {
                first = groups[i](first);
            }

            XNamespace ns = "http://www.asam.net/mdf/v4";
            Assembly program = typeof(MDF).Assembly;
            var fh = new long[(int)FHLinks.linkcount];
            fh[(int)FHLinks.fh_md_comment] = Text("MD", new XElement(ns + "FHcomment", new XElement(ns + "TX", "Converted from a data log"),
                new XElement(ns + "tool_id", program.GetName().Name), new XElement(ns + "tool_vendor", program.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? ""),
                new XElement(ns + "tool_version", program.GetName().Version)).ToString(SaveOptions.DisableFormatting));
            long history = Block("FH", fh, Bytes(w => { w.Write(DateUtility.ToUnixNanoseconds(DateTime.Now)); w.Write(new byte[8]); }));
            var hd = new long[(int)HDLinks.linkcount];
            hd[(int)HDLinks.hd_dg_first] = first;
            hd[(int)HDLinks.hd_fh_first] = history;
            bw.Seek(64, SeekOrigin.Begin);
            Block("HD", hd, Bytes(w => { w.Write(DateUtility.ToUnixNanoseconds(data.Log.DatalogStartTime)); w.Write(new byte[24]); }));
        }

        private static Channel Time()
        {
            return new Channel() { Name = "Timestamp", Unit = "s", Type = CNType.MasterChannel, Sync = CNSyncType.Time, DataType = CNDataType.IntelFloat, Bits = 64 };
        }

        private static Channel Member(string name, uint at, byte bit, uint bits, Func<RecBase, ulong> value, long conversion = 0)
        {
            return new Channel() { Name = name, DataType = value == null ? CNDataType.ByteArray : CNDataType.IntelUnsigned, Byte = at, Bit = bit, Bits = bits, Value = value, Conversion = conversion, Flags = CNFlags.BusEvent };
        }

        /// <summary>
        /// The Dir members' conversion, written once: 0 is Rx, 1 is Tx.
        /// </summary>
        private long Dir()
        {
            if (dir == 0)
            {
                var links = new long[(int)CCLinks.linkcount + 3];
                links[(int)CCLinks.linkcount] = Text("TX", "Rx");
                links[(int)CCLinks.linkcount + 1] = Text("TX", "Tx");
                dir = Block("CC", links, Bytes(w =>
                {
                    w.Write((byte)ConversionType.tblValueToText);
                    w.Write((byte)0);
                    w.Write((ushort)0);
                    w.Write((ushort)3);
                    w.Write((ushort)2);
                    w.Write(new byte[16]);
                    w.Write(0.0);
                    w.Write(1.0);
                }));
            }
            return dir;
        }

        /// <summary>
        /// A bus event group: the time, then the event (a byte array) made of its members.
        /// </summary>
        private long BusEvents(long next, string name, SIBusType bus, List<RecBase> frames, params Channel[] members)
        {
            uint size = members.Max(m => m.Byte + (m.Bit + m.Bits + 7) / 8);
            var records = frames.Select(f =>
            {
                var record = new BaseDataFrame(size);
                record.Set(0, f.FloatTimestamp);
                foreach (Channel m in members)
                {
                    if (m.Value == null)
                    {
                        record.Set(m.Byte, f.Data);
                    }
                    else
                    {
                        record.Set(m.Byte, m.Bit, m.Bits, m.Value(f));
                    }
                }
                return record;
            });
            foreach (Channel m in members)
            {
                m.Name = name + "." + m.Name;
            }
            var si = new long[(int)SILinks.linkcount];
            si[(int)SILinks.si_tx_name] = Text("TX", bus.ToString());
            long source = Block("SI", si, new byte[] { (byte)SIType.BUS, (byte)bus, 0, 0, 0, 0, 0, 0 });
            var channels = new[] { Time(), new Channel() { Name = name, DataType = CNDataType.ByteArray, Byte = 8, Bits = 8 * (size - 8), Flags = CNFlags.BusEvent, Members = members } };
            return Group(next, name, source, CGFlags.BusEvent | CGFlags.PlainBusEvent, channels, size, records);
        }

        /// <summary>
        /// A data group (next: the data group after it) with one channel group: its records, its
        /// channels, its name and source.
        /// </summary>
        private long Group(long next, string name, long source, CGFlags flags, Channel[] channels, uint size, IEnumerable<BaseDataFrame> records)
        {
            long data = Data(records, size, out ulong count);
            var cg = new long[(int)CGLinks.linkcount];
            cg[(int)CGLinks.cg_cn_first] = Channels(channels);
            cg[(int)CGLinks.cg_tx_acq_name] = Text("TX", name);
            cg[(int)CGLinks.cg_si_acq_source] = source;
            var dg = new long[(int)DGLinks.linkcount];
            dg[(int)DGLinks.dg_dg_next] = next;
            dg[(int)DGLinks.dg_cg_first] = Block("CG", cg, Bytes(w =>
            {
                w.Write(0UL);
                w.Write(count);
                w.Write((ushort)flags);
                w.Write((ushort)'.');
                w.Write(0u);
                w.Write(size);
                w.Write(0u);
            }));
            dg[(int)DGLinks.dg_data] = data;
            return Block("DG", dg, new byte[8]);
        }

        /// <summary>
        /// The channels, last first so that each links the next; returns the first one's address.
        /// </summary>
        private long Channels(Channel[] channels)
        {
            long next = 0;
            foreach (Channel c in channels.AsEnumerable().Reverse())
            {
                var links = new long[(int)CNLinks.linkcount];
                links[(int)CNLinks.cn_cn_next] = next;
                links[(int)CNLinks.cn_composition] = c.Members == null ? 0 : Channels(c.Members);
                links[(int)CNLinks.cn_tx_name] = Text("TX", c.Name);
                links[(int)CNLinks.cn_cc_conversion] = c.Conversion;
                links[(int)CNLinks.cn_md_unit] = Text("TX", c.Unit);
                next = Block("CN", links, Bytes(w =>
                {
                    w.Write((byte)c.Type);
                    w.Write((byte)c.Sync);
                    w.Write((byte)c.DataType);
                    w.Write(c.Bit);
                    w.Write(c.Byte);
                    w.Write(c.Bits);
                    w.Write((uint)c.Flags);
                    // Invalidation bit, precision, reserved, attachments; ranges and limits (not valid).
                    w.Write(new byte[8 + 48]);
                }));
            }
            return next;
        }

        /// <summary>
        /// The records in data blocks of BlockSize at most: DT blocks, or DZ blocks under an HL
        /// block; more than one (or any DZ) listed by a DL block. Returns the data link (0 for no
        /// record) and the number of records.
        /// </summary>
        private long Data(IEnumerable<BaseDataFrame> records, uint size, out ulong count)
        {
            uint length = Math.Max(1, BlockSize / size) * size;
            var blocks = new List<long>();
            IDataBlock block = null;
            count = 0;
            foreach (BaseDataFrame record in records)
            {
                if (block == null)
                {
                    block = new DataBlock(zip);
                    block.CreateWriteBuffers();
                }
                block.WriteFrame(record);
                count++;
                if (block.OrigDatalength >= length)
                {
                    blocks.Add(Flush(block));
                    block = null;
                }
            }
            if (block != null)
            {
                blocks.Add(Flush(block));
            }
            if (blocks.Count == 0 || (blocks.Count == 1 && !zip))
            {
                return blocks.FirstOrDefault();
            }
            long dl = Block("DL", new long[(int)DLLinks.linkcount].Concat(blocks).ToArray(), Bytes(w =>
            {
                w.Write((byte)DLFlags.EqualLength);
                w.Write(new byte[3]);
                w.Write(blocks.Count);
                w.Write((ulong)length);
            }));
            if (!zip)
            {
                return dl;
            }
            var hl = new long[(int)HLLinks.linkcount];
            hl[(int)HLLinks.hl_dl_first] = dl;
            // Flags, zip type 0 (deflate), reserved.
            return Block("HL", hl, Bytes(w => { w.Write((ushort)HLFlags.EqualLength); w.Write(new byte[6]); }));
        }

        private long Flush(IDataBlock block)
        {
            block.EndWriting();
            long at = !zip ? Block("DT", new long[0], new byte[0], block.GetStream) : Block("DZ", new long[0], Bytes(w =>
            {
                w.Write(Encoding.ASCII.GetBytes("DT"));
                w.Write((ushort)0);
                w.Write(0u);
                w.Write(block.OrigDatalength);
                w.Write((ulong)block.GetStream.Length);
            }), block.GetStream);
            block.FreeWriteBuffers();
            return at;
        }

        /// <summary>
        /// A TX or MD block, zero-terminated and padded to 8 bytes; 0 for no text.
        /// </summary>
        private long Text(string id, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            return Block(id, new long[0], bytes.Concat(new byte[8 - bytes.Length % 8]).ToArray());
        }

        /// <summary>
        /// Writes a block here (header, links, data, then the payload) and pads the file to 8
        /// bytes; returns its address.
        /// </summary>
        private long Block(string id, long[] links, byte[] data, MemoryStream payload = null)
        {
            long at = bw.BaseStream.Position;
            bw.Write(Encoding.ASCII.GetBytes("##" + id));
            bw.Write(0u);
            bw.Write(24L + 8 * links.Length + data.Length + (payload?.Length ?? 0));
            bw.Write((long)links.Length);
            foreach (long link in links)
            {
                bw.Write(link);
            }
            bw.Write(data);
            if (payload != null)
            {
                bw.Write(payload.GetBuffer(), 0, (int)payload.Length);
            }
            bw.Write(new byte[-bw.BaseStream.Position & 7]);
            return at;
        }

        private static byte[] Bytes(Action<BinaryWriter> write)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                write(w);
                w.Flush();
                return ms.ToArray();
            }
        }
    }
}
