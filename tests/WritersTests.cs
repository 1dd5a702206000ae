/*
 * Converts the shared DataLogTests log with Settings into BLF, MAT and Parquet files, then checks
 * each file by walking its raw structure. No reader from the application is used for this. The
 * expected values match the trace of the log in ViewerTests: frames at 0.01 s to 0.05 s, and the
 * same decoded signal values.
 */
using ParquetSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Encoding = System.Text.Encoding;
using Xunit;

namespace EllaNor.Tests
{
    /// <summary>
    /// The test log of DataLogTests converted to BLF, MAT and Parquet, read back by the
    /// structure of each format.
    /// </summary>
    public partial class DataLogTests
    {
        [Fact]
        public void LogConvertsToBlfObjects()
        {
            Convert(WriteLog("drive.rxd", Start, Frames), "drive.blf", Settings());
            byte[] blf = File.ReadAllBytes(Path.Combine(dir, "drive.blf"));
            Assert.Equal("LOGG", Encoding.ASCII.GetString(blf, 0, 4));
            // The header stores the total file length at offset 16 and the object count (5) at
            // offset 32; the eight 16-bit fields from offset 40 are compared as a block.
            Assert.Equal(blf.Length, BitConverter.ToInt64(blf, 16));
            Assert.Equal(5, BitConverter.ToInt32(blf, 32));
            Assert.Equal(new ushort[] { 2024, 3, 2, 5, 14, 30, 15, 250 }, Enumerable.Range(0, 8).Select(i => BitConverter.ToUInt16(blf, 40 + 2 * i)));
            // Log containers ("LOBJ", header size, version, object size, type 10, compression 0) after the 144-byte header.
            var objects = new MemoryStream();
            // Each container's size sits at offset 8 and moves to the next one. The uncompressed
            // payload, with its length at offset 24, starts 32 bytes into the container and is
            // collected into one stream.
            for (int at = 144; at < blf.Length; at += BitConverter.ToInt32(blf, at + 8))
            {
                Assert.Equal("LOBJ", Encoding.ASCII.GetString(blf, at, 4));
                Assert.Equal(10, BitConverter.ToInt32(blf, at + 12));
                Assert.Equal(0, BitConverter.ToUInt16(blf, at + 16));
                objects.Write(blf, at + 32, BitConverter.ToInt32(blf, at + 24));
            }
            // Objects: base header, version 1 header (time in ns at 24), then channel, flags, DLC, ID and data.
            byte[] s = objects.ToArray();
            var found = new List<string>();
            // Objects are walked the same way, by the size at offset 8, with the type at 12, the
            // time at 24 and the channel at 32.
            for (int at = 0; at < s.Length; at += BitConverter.ToInt32(s, at + 8))
            {
                int type = BitConverter.ToInt32(s, at + 12);
                string head = type + " " + BitConverter.ToUInt64(s, at + 24) + " " + BitConverter.ToUInt16(s, at + 32) + " ";
                // Type 1 reads flags, DLC, ID and 8 data bytes; type 100 reads the DLC at 45 and
                // takes the data length from byte 46. Type 11 takes its ID at 34, its data length
                // at 35 and one byte at 50. For example "11 50000000 1 12 01-02 0" is channel 1,
                // ID 12 and data 01-02 at 50,000,000 ns = 0.05 s.
                found.Add(head + (type == 1 ? s[at + 34] + " " + s[at + 35] + " " + BitConverter.ToUInt32(s, at + 36).ToString("X8") + " " + BitConverter.ToString(s, at + 40, 8)
                    : type == 100 ? s[at + 34] + " " + s[at + 35] + " " + BitConverter.ToUInt32(s, at + 36).ToString("X8") + " " + s[at + 45] + " " + BitConverter.ToString(s, at + 52, s[at + 46])
                    : type == 11 ? s[at + 34].ToString("X2") + " " + BitConverter.ToString(s, at + 36, s[at + 35]) + " " + s[at + 50] : ""));
            }
            // Times in nanoseconds: 10000000 ns is the 0.010000 s of the first trace line.
            Assert.Equal(new[] {
                "1 10000000 1 0 8 00000100 A0-0F-FF-60-00-00-00-00",
                "1 20000000 2 1 8 98FEF100 00-20-03-00-00-00-00-00",
                "73 30000000 2 ",
                "100 40000000 1 0 9 00000200 3 00-00-00-00-00-00-00-00-00-00-34-12",
                "11 50000000 1 12 01-02 0" }, found);
        }

        [Fact]
        public void LogConvertsToMatMatrices()
        {
            Convert(WriteLog("drive.rxd", Start, Frames), "drive.mat", Settings());
            byte[] mat = File.ReadAllBytes(Path.Combine(dir, "drive.mat"));
            Assert.StartsWith("MATLAB 5.0 MAT-file", Encoding.ASCII.GetString(mat, 0, 116));
            // Offset 124 holds the version and offset 126 holds "IM", the marker a little-endian
            // MAT file carries.
            Assert.Equal(0x0100, BitConverter.ToUInt16(mat, 124));
            Assert.Equal("IM", Encoding.ASCII.GetString(mat, 126, 2));
            // Elements after the 128-byte header: tag (type, size), then the data. A matrix (14) holds
            // array flags (class 6: double), dimensions, name and the values, each element tagged and padded to 8 bytes.
            var matrices = new List<Tuple<string, double[]>>();
            // Each top-level element is 8 bytes of tag plus the size in its tag, so the size at
            // offset 4 moves to the next matrix.
            for (int at = 128; at < mat.Length; at += 8 + BitConverter.ToInt32(mat, at + 4))
            {
                Assert.Equal(14, BitConverter.ToInt32(mat, at));
                Assert.Equal(6, mat[at + 16]);
                Assert.Equal(2, BitConverter.ToInt32(mat, at + 36));
                // Rows come from the dimensions at offset 32 with two columns. The values start
                // after the name, padded up to 8 bytes: a 4-byte name gives values = at + 48 + 8.
                int rows = BitConverter.ToInt32(mat, at + 32), nameLength = BitConverter.ToInt32(mat, at + 44), values = at + 48 + (nameLength + 7) / 8 * 8;
                Assert.Equal(9, BitConverter.ToInt32(mat, values));
                // Type 9 tags the double data, read column by column as 2 × rows values. One row
                // gives [time, value], and rounding to 9 places absorbs floating-point error.
                matrices.Add(Tuple.Create(Encoding.ASCII.GetString(mat, at + 48, nameLength), Enumerable.Range(0, 2 * rows).Select(i => Math.Round(BitConverter.ToDouble(mat, values + 8 + 8 * i), 9)).ToArray()));
            }
            Assert.Equal(new[] { "EngineSpeed", "Temp", "Rate", "Far", "EngineSpeed_2", "Temp_2", "Rate_2", "Far_2", "Lamp" }, matrices.Select(m => m.Item1));
            // Matrices with zero rows read as empty arrays. A repeated signal name gets a "_2"
            // suffix, and here only Rate_2 holds a sample.
            Assert.Equal(new[] { new[] { 0.01, 1000 }, new[] { 0.01, -20 }, new double[0], new[] { 0.04, 4660 }, new double[0], new double[0], new[] { 0.02, 40 }, new double[0], new[] { 0.05, 2.0 } },
                matrices.Select(m => m.Item2));
        }

        [Fact]
        public void LogConvertsToParquetRows()
        {
            Convert(WriteLog("drive.rxd", Start, Frames), "drive.parquet", Settings());
            using (var file = new ParquetFileReader(Path.Combine(dir, "drive.parquet")))
            using (RowGroupReader group = file.RowGroup(0))
            {
                // Only the first row group is read, so all rows are expected to sit in it.
                int rows = (int)group.MetaData.NumRows;
                T[] Read<T>(int column)
                {
                    using (var reader = group.Column(column).LogicalReader<T>())
                        return reader.ReadAll(rows);
                }
                double[] times = Read<double>(0), values = Read<double>(4);
                ulong[] ids = Read<ulong>(1);
                string[] names = Read<string>(2), units = Read<string>(3);
                // Columns are time, ID, name, unit and value. For example row 3 reads 0.02 s, ID
                // 6, Rate, L/h, 40; empty units print as a double space.
                Assert.Equal(new[] { "0.01 0 EngineSpeed rpm 1000", "0.01 1 Temp C -20", "0.02 6 Rate L/h 40", "0.04 3 Far  4660", "0.05 8 Lamp  2" },
                    Enumerable.Range(0, rows).Select(i => FormattableString.Invariant($"{times[i]:0.######} {ids[i]} {names[i]} {units[i]} {values[i]}")));
                file.Close();
            }
        }
    }
}
