using RXD.Blocks;
using RXD.Objects;
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace RXD.DataRecords
{
    /// <summary>
    /// One record of a data log, laid out as RXDataReader describes: a CAN or CAN FD frame, a CAN
    /// error, a LIN frame, a logged value (MessageData) or a PreBuffer mark. A frame collected
    /// from several records (J1939, UDS) is a RecBase too, one that is not in the file.
    /// </summary>
    public class RecBase : IRecordTimeAdapter, IRecordGridItem, ITraceConvertAdapter
    {
        public RecordType Type { get; set; }
        /// <summary>
        /// MessageFlags (CanTrace), CanErrorFlags (CanError) or LinMessageFlags (LinTrace).
        /// </summary>
        public byte Flags { get; set; }
        /// <summary>
        /// UID of the SD message block the record was logged by.
        /// </summary>
        public ushort UID { get; set; }
        /// <summary>
        /// Ticks of TimeStampPrecision microseconds from DatalogStartTime.
        /// </summary>
        public uint RawTimestamp { get; set; }
        /// <summary>
        /// Seconds from DatalogStartTime.
        /// </summary>
        public double FloatTimestamp { get; set; }
        /// <summary>
        /// CAN identifier (11 or 29 bits) or LIN identifier.
        /// </summary>
        public uint ID { get; set; }
        /// <summary>
        /// CAN: the DLC code (0-15); LIN, error and MessageData: the number of data bytes.
        /// </summary>
        public byte DLC { get; set; }
        public PackType PackType { get; set; }
        public byte[] Data { get; set; } = new byte[0];
        /// <summary>
        /// Physical number of the CAN or LIN interface (byte.MaxValue for other sources).
        /// </summary>
        public byte BusChannel { get; set; }
        /// <summary>
        /// Where the record begins in the file.
        /// </summary>
        internal long Offset { get; set; }

        public bool IsExtended => Type == RecordType.CanTrace && (Flags & (byte)MessageFlags.IDE) != 0;
        public bool IsFD => Type == RecordType.CanTrace ? (Flags & (byte)MessageFlags.EDL) != 0 : Type == RecordType.CanError && (Flags & (byte)CanErrorFlags.EDL) != 0;
        public bool IsTx => (Flags & (Type == RecordType.CanTrace ? (byte)MessageFlags.DIR : Type == RecordType.CanError ? (byte)CanErrorFlags.DIR : Type == RecordType.LinTrace ? (byte)LinMessageFlags.DIR : 0)) != 0;

        /// <summary>
        /// Reads one record; a type that is no record type or a record cut short by the end of
        /// the file throws InvalidDataException.
        /// </summary>
        internal static RecBase Read(BinaryReader br)
        {
            long at = br.BaseStream.Position;
            try
            {
                RecBase rec = new RecBase() { Offset = at, Type = (RecordType)br.ReadByte(), Flags = br.ReadByte(), UID = br.ReadUInt16(), RawTimestamp = br.ReadUInt32(), ID = br.ReadUInt32(), DLC = br.ReadByte(), PackType = (PackType)br.ReadByte() };
                if (rec.Type == RecordType.Unknown || rec.Type > RecordType.MessageData || (rec.IsFD && rec.DLC > 15))
                    throw new InvalidDataException("Record at byte " + at + ": unknown record type " + (byte)rec.Type);
                int length = rec.Type != RecordType.CanTrace ? rec.DLC : rec.IsFD ? TraceCan.DlcFDList[rec.DLC] : Math.Min(rec.DLC, (byte)8);
                rec.Data = br.ReadBytes(length);
                if (rec.Data.Length < length)
                    throw new EndOfStreamException();
                return rec;
            }
            catch (EndOfStreamException)
            {
                throw new InvalidDataException("Record at byte " + at + " is cut short");
            }
        }

        /// <summary>
        /// The record as the log holds it.
        /// </summary>
        public byte[] ToBytes()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter bw = new BinaryWriter(ms))
                {
                    bw.Write((byte)Type);
                    bw.Write(Flags);
                    bw.Write(UID);
                    bw.Write(RawTimestamp);
                    bw.Write(ID);
                    bw.Write(DLC);
                    bw.Write((byte)PackType);
                    bw.Write(Data);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// A copy with other data (a frame collected from this and earlier records).
        /// </summary>
        internal RecBase Collected(uint id, byte[] data)
        {
            RecBase rec = (RecBase)MemberwiseClone();
            rec.ID = id;
            rec.Data = data;
            rec.PackType = PackType.NotPacked;
            return rec;
        }

        #region Text forms
        static string Invariant(double value, string format) => value.ToString(format, CultureInfo.InvariantCulture);
        string Dir => IsTx ? "Tx" : "Rx";

        public string strTimestamp => Invariant(FloatTimestamp, "0.000000");
        public string strBusChannel => Type == RecordType.LinTrace ? "LIN " + BusChannel : Type == RecordType.MessageData ? "" : "CAN " + BusChannel;
        public string strCanID => Type == RecordType.CanTrace ? ID.ToString(IsExtended ? "X8" : "X3") : Type == RecordType.LinTrace ? ID.ToString("X2") : "";
        /// <summary>
        /// The names of the flag bits set, separated by spaces.
        /// </summary>
        public string strFlags
        {
            get
            {
                Type flags = Type == RecordType.CanTrace ? typeof(MessageFlags) : Type == RecordType.CanError ? typeof(CanErrorFlags) : typeof(LinMessageFlags);
                return Type == RecordType.MessageData ? "" : string.Join(" ", Enum.GetValues(flags).Cast<object>().Select(o => Convert.ToByte(o))
                    .Where(bit => (bit & (bit - 1)) == 0 && (Flags & bit) != 0).Select(bit => Enum.GetName(flags, bit)));
            }
        }
        public string strDLC => DLC.ToString(CultureInfo.InvariantCulture);
        public string strData => string.Join(" ", Data.Select(b => b.ToString("X2")));

        /// <summary>
        /// The record's line in a Vector ASC trace (channels counted from 1), null for a record
        /// ASC has no line for.
        /// </summary>
        public string asASCII
        {
            get
            {
                string time = Invariant(FloatTimestamp, "0.000000").PadLeft(11);
                int channel = BusChannel + 1;
                string id = ID.ToString("X") + (IsExtended ? "x" : "");
                switch (Type)
                {
                    case RecordType.CanError:
                        return time + " " + channel + "  ErrorFrame";
                    case RecordType.LinTrace:
                        return (time + " L" + channel + " " + ID.ToString("X2") + " " + Dir + " " + DLC + " " + strData).TrimEnd();
                    case RecordType.CanTrace when !IsFD:
                        return (time + " " + channel + "  " + id.PadRight(15) + " " + Dir.PadRight(4) + " d " + DLC + " " + strData).TrimEnd();
                    case RecordType.CanTrace:
                        // Message duration, length, CRC and bit timings are not logged: 0. Flags: EDL, BRS.
                        int flags = 0x1000 | ((Flags & (byte)MessageFlags.BRS) != 0 ? 0x2000 : 0);
                        return string.Format(CultureInfo.InvariantCulture, "{0} CANFD {1,3} {2,-4} {3,8}  {4,32} {5} 0 {6:x} {7,2} {8} {9,8} {9,4} {10,8:X} {9,8} {9,8} {9,8} {9,8} {9,8}",
                            time, channel, Dir, id, "", (Flags & (byte)MessageFlags.BRS) != 0 ? 1 : 0, DLC, Data.Length, strData, 0, flags);
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// The record's line in a PEAK trace (version 2.1) after the message number: time offset
        /// in ms, type, bus (from 1), ID, direction, reserved, DLC, data. Null for a record TRC
        /// has no line for (LIN, MessageData).
        /// </summary>
        public string asTRC
        {
            get
            {
                string type = Type == RecordType.CanError ? "ER" : !IsFD ? "DT" : (Flags & (byte)MessageFlags.BRS) != 0 ? "FB" : "FD";
                string id = Type == RecordType.CanError ? "-" : ID.ToString(IsExtended ? "X8" : "X4");
                if (Type != RecordType.CanTrace && Type != RecordType.CanError)
                    return null;
                return string.Format(CultureInfo.InvariantCulture, "{0,13:F3} {1} {2,2} {3,8} {4} - {5,-4} {6}", FloatTimestamp * 1000, type, BusChannel + 1, id, Dir, DLC, strData).TrimEnd();
            }
        }

        /// <summary>
        /// The record's line in a comma separated trace: timestamp, bus, ID, flags, DLC, data.
        /// </summary>
        public string asCST => string.Join(",", strTimestamp, strBusChannel, strCanID, strFlags, strDLC, strData);
        #endregion
    }
}
