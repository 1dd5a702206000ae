using System;
using System.IO;
using System.Linq;
using System.Text;
using FennoRel.Helpers;
using RXD.Blocks;
using RXD.DataRecords;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// Writes a Vector binary logging file: the file header ("LOGG", 144 bytes: sizes, object
    /// count, start and end as SYSTEMTIME), then log containers (object type 10, uncompressed)
    /// holding up to 128 KiB each of the object stream. The stream holds an object per frame,
    /// each a base header ("LOBJ", sizes, type) and a version 1 header (time in ns from the
    /// start): CAN_MESSAGE (1), CAN_FD_MESSAGE (100), CAN_ERROR_EXT (73) or LIN_MESSAGE (11).
    /// Channels count from 1. MessageData records have no object and are left out. Every object
    /// is a multiple of 4 bytes long, so none is followed by padding.
    /// </summary>
    public static class BLFWriter
    {
        const int ContainerSize = 0x20000;
        const int FileHeaderSize = 144;

        static void BaseHeader(BinaryWriter bw, ushort headerSize, int objectSize, uint objectType)
        {
            bw.Write(Encoding.ASCII.GetBytes("LOBJ")); bw.Write(headerSize); bw.Write((ushort)1); bw.Write(objectSize); bw.Write(objectType);
        }

        static void SystemTime(BinaryWriter bw, DateTime t)
        {
            foreach (int part in new[] { t.Year, t.Month, (int)t.DayOfWeek, t.Day, t.Hour, t.Minute, t.Second, t.Millisecond })
                bw.Write((ushort)part);
        }

        static byte[] Fill(byte[] data, int length) => data.Concat(new byte[length]).Take(length).ToArray();

        public static void Write(DataHelper.ExportData data, string path)
        {
            MemoryStream objects = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(objects);
            int count = 0;
            foreach (RecBase f in data.Frames.Where(f => f.Type == RecordType.CanTrace || f.Type == RecordType.CanError || f.Type == RecordType.LinTrace))
            {
                uint type = f.Type == RecordType.LinTrace ? 11u : f.Type == RecordType.CanError ? 73u : f.IsFD ? 100u : 1u;
                BaseHeader(bw, 32, 32 + (type == 1 ? 16 : type == 100 ? 88 : type == 73 ? 32 : 24), type);
                bw.Write(2u); bw.Write(0u); bw.Write((ulong)Math.Round(f.FloatTimestamp * 1e9)); // flags: times in ns; client index, object version
                bw.Write((ushort)(f.BusChannel + 1));
                byte dir = (byte)(f.IsTx ? 1 : 0);
                uint id = f.ID | (f.IsExtended ? 0x80000000 : 0);
                if (type == 1)
                {
                    bw.Write(dir); bw.Write(f.DLC); bw.Write(id); bw.Write(Fill(f.Data, 8));
                }
                else if (type == 100)
                {
                    // Frame length and bit count are not logged: 0. CAN FD flags: EDL, BRS.
                    bw.Write(dir); bw.Write(f.DLC); bw.Write(id); bw.Write(0u); bw.Write((byte)0);
                    bw.Write((byte)(1 | ((f.Flags & (byte)MessageFlags.BRS) != 0 ? 2 : 0))); bw.Write((byte)f.Data.Length);
                    bw.Write(new byte[5]); bw.Write(Fill(f.Data, 64)); bw.Write(0u);
                }
                else if (type == 73)
                {
                    bw.Write(new byte[30]); // nothing of the error is logged but its time and bus
                }
                else
                {
                    bw.Write((byte)f.ID); bw.Write(f.DLC); bw.Write(Fill(f.Data, 8)); bw.Write(new byte[6]); bw.Write(dir); bw.Write(new byte[5]);
                }
                count++;
            }
            byte[] stream = objects.ToArray();
            long size = FileHeaderSize + stream.Length + (stream.Length + ContainerSize - 1) / ContainerSize * 32;
            DateTime start = data.Log.DatalogStartTime;
            using (BinaryWriter file = new BinaryWriter(new FileStream(path, FileMode.Create)))
            {
                // Application and format versions: 0 (not given); the uncompressed size is the file size.
                file.Write(Encoding.ASCII.GetBytes("LOGG")); file.Write(FileHeaderSize); file.Write(new byte[8]);
                file.Write(size); file.Write(size); file.Write(count); file.Write(0);
                SystemTime(file, start);
                SystemTime(file, start.AddTicks((long)Math.Round((data.Frames.LastOrDefault()?.FloatTimestamp ?? 0) * 1e7)));
                file.Write(new byte[FileHeaderSize - 72]);
                for (int at = 0; at < stream.Length; at += ContainerSize)
                {
                    int length = Math.Min(ContainerSize, stream.Length - at);
                    BaseHeader(file, 16, 32 + length, 10);
                    file.Write((ushort)0); file.Write(new byte[6]); file.Write(length); file.Write(0); // no compression
                    file.Write(stream, at, length);
                }
            }
        }
    }
}
