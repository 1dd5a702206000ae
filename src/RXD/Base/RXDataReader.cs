// Layout of a data log (.rxd); all numbers little-endian, as in the configuration blocks.
//
// 1. The configuration region: the blocks of the logger's configuration as BinRXD.ToRXD writes
//    them, Config first, closed by an end block of type Unknown (0):
//      ushort type 0, ushort version 0, ushort length, ushort UID 0, then length - 8 bytes:
//      - ulong: when the log started, in milliseconds since 1970-01-01 UTC (DatalogStartTime);
//        an end block of 8 bytes (no start time) gives DateTime.MinValue;
//      - only in an encrypted log (.rxe): the data key, encrypted with Encryption.Encrypt under
//        the RSA key whose modulus the configuration holds in EncryptKey (one 128-byte block).
//    The records begin right after the end block (DataOffset). A file without an end block (a
//    binary configuration) is a log without records.
// 2. The records, one after another up to the end of the file, with no index, count or trailer,
//    so the record regions of two logs made with the same configuration concatenate into one
//    valid log (RexConsole.MergeFiles). Each record, 14 bytes and then its data:
//      byte   RecordType (PreBuffer 1, CanTrace 2, CanError 3, LinTrace 4, MessageData 5)
//      byte   flags: MessageFlags (CanTrace), CanErrorFlags (CanError), LinMessageFlags (LinTrace)
//      ushort UID of the SD message block (BinSDMessage) the record was logged by; its
//             InputMessageUID names the CAN message, CAN error or LIN message block, whose
//             interface gives the bus (its PhysicalNumber); a live record (FormTrace) names the
//             USB message block (BinUsbMessage, its InputUID) that sent it
//      uint   timestamp: ticks of TimeStampPrecision (Config) microseconds from DatalogStartTime
//      uint   identifier: CAN (11 or 29 bits, IDE flag for 29) or LIN; 0 for the others, and
//             in a PreBuffer record the byte length of the records of the pre-trigger buffer
//             that follow it (read like any other records)
//      byte   DLC: CAN DLC code (data bytes: 0-8, or with EDL TraceCan.DlcFDList[DLC]); for
//             the other types the number of data bytes
//      byte   PackType: the frame is part of a J1939 transport (TP.CM/TP.DT) or ISO-TP (UDS*)
//             transfer, which the decoder collects into one frame
//      data
// 3. An encrypted log holds the same bytes, but the record region is AES-256-CBC (PKCS7 padding)
//    encrypted with the data key: 32 key bytes followed by the 16-byte IV. BinRXD.Load decrypts
//    it into a plain log in the temporary folder, which rxdUri then names.
using RXD.Base.FrameCollectors;
using RXD.Blocks;
using RXD.DataRecords;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace RXD.Base
{
    /// <summary>
    /// Reads the records of a data log in file order, each with its bus and its time in seconds.
    /// PreBuffer marks are left out. A broken record, or one whose UID is no SD message block,
    /// throws InvalidDataException.
    /// </summary>
    public class RXDataReader : IEnumerable<RecBase>
    {
        private readonly BinRXD rxd;
        private readonly Dictionary<ushort, byte> buses = new Dictionary<ushort, byte>();
        private readonly Queue<RecBase> collected = new Queue<RecBase>();
        private readonly double tick;

        public RXDataReader(BinRXD rxd)
        {
            this.rxd = rxd;
            tick = (byte)rxd.Config[BinConfig.BinProp.TimeStampPrecision] * 1e-6;
            foreach (var item in rxd)
            {
                // Live records (FormTrace) name the USB message block that sends them.
                if (!(item.Value is BinSDMessage) && !(item.Value is BinUsbMessage))
                    continue;
                BinBase input = rxd[(ushort)(item.Value is BinSDMessage ? item.Value[BinSDMessage.BinProp.InputMessageUID] : item.Value[BinUsbMessage.BinProp.InputUID])];
                buses[(ushort)item.Key] = input is BinCanMessage ? rxd.DetectBusChannel((ushort)input[BinCanMessage.BinProp.InterfaceUID])
                    : input is BinCanError ? rxd.DetectBusChannel((ushort)input[BinCanError.BinProp.InterfaceID])
                    : input is BinLinMessage && rxd[(ushort)input[BinLinMessage.BinProp.InterfaceID]] is BinLinInterface lin ? (byte)lin[BinLinInterface.BinProp.PhysicalNumber]
                    : byte.MaxValue;
            }
        }

        /// <summary>
        /// Every record of the file from offset on, as stored (no bus, no time in seconds).
        /// </summary>
        internal static IEnumerable<RecBase> ReadRecords(string path, long offset)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (BinaryReader br = new BinaryReader(fs))
            {
                fs.Position = offset;
                while (fs.Position < fs.Length)
                    yield return RecBase.Read(br);
            }
        }

        public IEnumerator<RecBase> GetEnumerator()
        {
            foreach (RecBase rec in ReadRecords(rxd.rxdUri, rxd.DataOffset))
            {
                if (rec.Type != RecordType.PreBuffer)
                    yield return Place(rec);
            }
        }

        /// <summary>
        /// Gives a record read from the file, or received live, its bus and its time in seconds.
        /// </summary>
        internal RecBase Place(RecBase rec)
        {
            if (!buses.TryGetValue(rec.UID, out byte bus))
                throw new InvalidDataException("Record at byte " + rec.Offset + ": no SD message block has UID " + rec.UID);
            rec.BusChannel = bus;
            rec.FloatTimestamp = rec.RawTimestamp * tick;
            return rec;
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// The records with the parts of J1939 and ISO-TP (UDS) transfers, as their PackType
        /// says, replaced by the frames collected from them (at the time of their last part).
        /// </summary>
        public IEnumerable<RecBase> Collect(IEnumerable<RecBase> records)
        {
            IFrameCollector j1939 = new J1939Collector(), isoTp = new IsoTpCollector();
            foreach (RecBase rec in records)
            {
                IFrameCollector collector = rec.PackType == PackType.NotPacked ? null : rec.PackType == PackType.J1939 ? j1939 : isoTp;
                if (collector == null || !collector.TryCollect(rec, this))
                    yield return rec;
                while (collected.Count > 0)
                    yield return collected.Dequeue();
            }
        }

        /// <summary>
        /// A collector hands over a frame it has completed.
        /// </summary>
        internal void Complete(RecBase frame) => collected.Enqueue(frame);
    }
}
