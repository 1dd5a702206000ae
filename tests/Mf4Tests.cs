/*
 * Reads back an MDF4 file converted from a logged drive and checks its channels value by value.
 * ReadMf4 follows block links from the header through each data group to its channel group and
 * channels. It gathers the records whether they are stored plainly, in a list or compressed, and
 * turns every channel into strings. The test runs with compression on and off and expects the same
 * groups both times: CAN frames, CAN error frames, LIN frames, then one group per message with
 * decoded signals.
 */
using FennoRel.Helpers;
using MDF4xx.IO;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;

namespace EllaNor.Tests
{
    public partial class DataLogTests
    {
        /// <summary>
        /// The channel groups of an MDF4 file, found through its blocks (ID, HD, DG, CG, CN, TX and
        /// DT, or HL, DL and DZ): each channel's values in record order, by name.
        /// </summary>
        private static List<Dictionary<string, string[]>> ReadMf4(string path)
        {
            byte[] f = File.ReadAllBytes(path);
            Assert.Equal("MDF     4.10    ", Encoding.ASCII.GetString(f, 0, 16));
            // Values are read as little-endian 64-bit numbers. Every block starts with a 24-byte
            // header holding its length at +8 and its link count at +16, and its links follow from
            // +24.
            long Number(long at) => BitConverter.ToInt64(f, (int)at);
            long Link(long block, int i) => Number(block + 24 + 8 * i);
            // Data fields begin after the links: for example, a block with 3 links has its data at
            // +48.
            int Fields(long block) => (int)(block + 24 + 8 * Number(block + 16));
            IEnumerable<byte> Records(long block)
            {
                switch (Encoding.ASCII.GetString(f, (int)block, 4))
                {
                    case "##DT":
                        // A DT block's records are its bytes after the header, up to its stated
                        // length.
                        return f.Skip((int)block + 24).Take((int)Number(block + 8) - 24);
                    case "##DZ":
                        var data = new MemoryStream();
                        // The data starts at +48. The two skipped bytes and the last four are the
                        // zlib header and checksum, because DeflateStream reads raw deflate data.
                        using (var zip = new DeflateStream(new MemoryStream(f, (int)block + 50, (int)Number(block + 40) - 6), CompressionMode.Decompress))
                            zip.CopyTo(data);
                        return data.ToArray();
                    case "##HL":
                        return Records(Link(block, 0));
                    case "##DL":
                        // Link 0 of a DL is skipped; links 1 onward are data blocks, read in
                        // order.
                        return Enumerable.Range(1, (int)Number(block + 16) - 1).SelectMany(i => Records(Link(block, i)));
                }
                return new byte[0];
            }
            string Value(byte[] records, int at, int bit, int bits, int type)
            {
                if (type == 4)
                    return BitConverter.ToDouble(records, at).ToString(CultureInfo.InvariantCulture);
                if (type == 10)
                    return BitConverter.ToString(records, at, bits / 8).Replace("-", "");
                // Other types are built as unsigned integers, bit by bit from the bit offset: with
                // bit 3 and bits 4, bits 3 to 6 of the byte at the offset form the value.
                ulong v = 0;
                for (int i = 0; i < bits; i++)
                    v |= (ulong)(records[at + (bit + i) / 8] >> ((bit + i) % 8) & 1) << i;
                return v.ToString();
            }
            var groups = new List<Dictionary<string, string[]>>();
            // The header block sits at offset 64, and its first link is the first data group; each
            // group links to the next until the link is 0.
            for (long dg = Link(64, 0); dg != 0; dg = Link(dg, 0))
            {
                long cg = Link(dg, 1);
                // The record size comes from the channel group's data fields; the cycle count at
                // +8 must match the records found.
                int size = BitConverter.ToInt32(f, Fields(cg) + 24);
                byte[] records = Records(Link(dg, 2)).ToArray();
                Assert.Equal(Number(Fields(cg) + 8), records.Length / size);
                var channels = new Dictionary<string, string[]>();
                void Read(long cn)
                {
                    for (; cn != 0; cn = Link(cn, 0))
                    {
                        int at = Fields(cn);
                        // The name comes from the text block the channel links to, with trailing
                        // zero bytes removed.
                        string name = Encoding.UTF8.GetString(f, (int)Link(cn, 2) + 24, (int)Number(Link(cn, 2) + 8) - 24).TrimEnd('\0');
                        // Each channel's type, bit offset, byte offset and bit count come from its
                        // data fields at +2, +3, +4 and +8.
                        channels[name] = Enumerable.Range(0, records.Length / size).Select(r => Value(records, r * size + BitConverter.ToInt32(f, at + 4), f[at + 3], BitConverter.ToInt32(f, at + 8), f[at + 2])).ToArray();
                        // Link 1 leads to child channels, whose names become keys of their own.
                        Read(Link(cn, 1));
                    }
                }
                Read(Link(cg, 1));
                groups.Add(channels);
            }
            return groups;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LogConvertsToMf4WithBusFramesAndDecodedSignals(bool compressed)
        {
            // MDF.UseCompression is static, so it is restored in finally.
            bool before = MDF.UseCompression;
            MDF.UseCompression = compressed;
            try
            {
                Convert(WriteLog("drive.rxd", Start, Frames), "drive.mf4", Settings());
            }
            finally
            {
                MDF.UseCompression = before;
            }
            string path = Path.Combine(dir, "drive.mf4");
            // The block id "##DZ" appears in the file only when compression is on.
            Assert.Equal(compressed, Encoding.ASCII.GetString(File.ReadAllBytes(path)).Contains("##DZ"));
            var groups = ReadMf4(path);
            // Rows joins each record's timestamp with the named channels, separated by spaces.
            string[] Rows(Dictionary<string, string[]> group, params string[] names) =>
                group["Timestamp"].Select((t, i) => string.Join(" ", new[] { t }.Concat(names.Select(n => group[n][i])))).ToArray();

            string[] can = { "CAN_DataFrame.BusChannel", "CAN_DataFrame.ID", "CAN_DataFrame.IDE", "CAN_DataFrame.DLC", "CAN_DataFrame.DataLength",
                "CAN_DataFrame.Dir", "CAN_DataFrame.EDL", "CAN_DataFrame.BRS", "CAN_DataFrame.DataBytes" };
            Assert.Equal(new[] {
                "0.01 1 256 0 8 8 0 0 0 A00FFF600000000000000000",
                "0.02 2 " + 0x18FEF100 + " 1 8 8 1 0 0 002003000000000000000000",
                "0.04 1 512 0 9 12 0 1 1 000000000000000000003412" }, Rows(groups[0], can));
            Assert.Equal(new[] { "0.03 2 0 0" }, Rows(groups[1], "CAN_ErrorFrame.BusChannel", "CAN_ErrorFrame.Dir", "CAN_ErrorFrame.EDL"));
            Assert.Equal(new[] { "0.05 1 18 2 0 0102000000000000" }, Rows(groups[2], "LIN_Frame.BusChannel", "LIN_Frame.ID", "LIN_Frame.DataLength", "LIN_Frame.Dir", "LIN_Frame.DataBytes"));

            // A group per message: every decoded channel, with its samples.
            var signals = groups.Skip(3).ToList();
            // Each group's first key is skipped; each remaining channel's rows have its name
            // inserted, so "0.01 1000" becomes "0.01 EngineSpeed 1000".
            Assert.Equal("EngineSpeed Temp Rate Far EngineSpeed Temp Rate Far Lamp", string.Join(" ", signals.SelectMany(g => g.Keys.Skip(1))));
            Assert.Equal(new[] { "0.01 EngineSpeed 1000", "0.01 Temp -20", "0.04 Far 4660", "0.02 Rate 40", "0.05 Lamp 2" },
                signals.SelectMany(g => g.Keys.Skip(1).SelectMany(n => Rows(g, n).Select(r => r.Replace(" ", " " + n + " ")))));
        }
    }
}
