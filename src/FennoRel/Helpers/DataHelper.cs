using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FennoRel.FileObjects;
using MatlabFile.Base;
using MDF4xx.IO;
using RXD.Base;
using RXD.Blocks;
using RXD.DataRecords;
using RXD.Objects;

namespace FennoRel.Helpers
{
    /// <summary>
    /// Export of a data log to the other file types: picks the type from the target (extension
    /// and internal format, or the type name chosen in a dialog) and hands the log to its writer.
    /// </summary>
    public static partial class DataHelper
    {
        /// <summary>
        /// What an export of a file type can carry.
        /// </summary>
        [Flags]
        public enum AvailFct
        {
            None = 0,
            /// <summary>Bus frames as logged (trace).</summary>
            Frames = 1,
            /// <summary>Decoded signals (channels).</summary>
            Signals = 2
        }

        /// <summary>
        /// One export file type. Name is what Convert takes as typeName; Filter is the file
        /// dialog pair "Text (*.ext)|*.ext".
        /// </summary>
        public class FileType
        {
            public string Name { get; }

            public string Filter { get; }

            public AvailFct Flags { get; }

            /// <summary>
            /// The internal format the console's -F names for this type ("" for the default).
            /// </summary>
            public string InternalFormat { get; }

            /// <summary>
            /// ".ext" from the filter's pattern.
            /// </summary>
            public string Extension
            {
                get
                {
                    string[] parts = Filter.Split('|');
                    string pattern = parts.Length > 1 ? parts[1].Split(';')[0] : "";
                    return pattern.TrimStart('*');
                }
            }

            public FileType(string name, string filter, AvailFct flags, string internalFormat = "")
            {
                Name = name;
                Filter = filter;
                Flags = flags;
                InternalFormat = internalFormat;
            }

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// The export file types, in the order dialogs offer them.
        /// </summary>
        public class FileTypeList : List<FileType>
        {
            /// <summary>
            /// True when some type writes files with this extension (".mf4"), ignoring case.
            /// </summary>
            public bool ValidExtension(string extension)
            {
                return this.Any(t => t.Extension.Equals(extension, StringComparison.OrdinalIgnoreCase));
            }

            /// <summary>
            /// The Name of the type whose filter pair is filter, or null when none is.
            /// </summary>
            public string TypeName(string filter)
            {
                return this.FirstOrDefault(t => t.Filter.Equals(filter, StringComparison.OrdinalIgnoreCase))?.Name;
            }

            /// <summary>
            /// The type with this Name (ignoring case), or null.
            /// </summary>
            public FileType ByName(string name)
            {
                return this.FirstOrDefault(t => t.Name.Equals(name ?? "", StringComparison.OrdinalIgnoreCase));
            }

            /// <summary>
            /// The type for a target extension and console internal format ("" = the type's
            /// default), or null. "dalnonodb" is taken as another name of "influxdb".
            /// </summary>
            public FileType ByTarget(string extension, string internalFormat)
            {
                string format = (internalFormat ?? "").ToLowerInvariant();
                if (format == "dalnonodb")
                {
                    format = "influxdb";
                }
                var candidates = this.Where(t => t.Extension.Equals(extension ?? "", StringComparison.OrdinalIgnoreCase)).ToList();
                if (candidates.Count == 0)
                {
                    return null;
                }
                if (format == "")
                {
                    return candidates[0];
                }
                return candidates.FirstOrDefault(t => t.InternalFormat == format);
            }
        }

        public static readonly FileTypeList FileTypeCollection = new FileTypeList
        {
            new FileType("CSV", "Comma separated values (*.csv)|*.csv", AvailFct.Signals, "dialog"),
            new FileType("CSV_Regional", "Separated values (*.csv)|*.csv", AvailFct.Signals, "regional"),
            new FileType("CSV_DalnonoDB", "DalnonoDB line protocol (*.csv)|*.csv", AvailFct.Signals, "influxdb"),
            new FileType("MAT", Matlab.Filter, AvailFct.Signals),
            new FileType("ASC", ASC.Filter, AvailFct.Frames),
            new FileType("BLF", BLF.Filter, AvailFct.Frames),
            new FileType("TRC", "Peak Can Trace File (*.trc)|*.trc", AvailFct.Frames),
            new FileType("CST", "Comma separated trace (*.cst)|*.cst", AvailFct.Frames),
            new FileType("MF4", MDF.Filter, AvailFct.Frames | AvailFct.Signals),
            new FileType("Parquet", "Apache Parquet (*.parquet)|*.parquet", AvailFct.Signals),
            new FileType("RXD", BinRXD.Filter, AvailFct.Frames)
        };

        /// <summary>
        /// The suffix a dialog adds to the type name to ask for full date and time stamps.
        /// </summary>
        public const string FullDateTimeSuffix = "_FullDateTime";

        /// <summary>
        /// The result of the last dialog export (the awaitable Convert).
        /// </summary>
        public static bool LastConvertStatus { get; private set; }

        public static string LastConvertMessage { get; private set; } = "";

        /// <summary>
        /// Console export: the type comes from the target's extension and internalFormat
        /// ("", "dialog", "influxdb", "regional"; CSV only). Throws on any failure; the message
        /// is meant for the user.
        /// </summary>
        public static void Convert(BinRXD rxd, BinRXD.ExportSettings settings, string targetPath, string internalFormat)
        {
            if (rxd == null)
            {
                throw new InvalidOperationException("Input file could not be loaded");
            }
            FileType type = FileTypeCollection.ByTarget(Path.GetExtension(targetPath), internalFormat);
            if (type == null)
            {
                throw new NotSupportedException("Output file type not recognized");
            }
            Export(rxd, null, null, settings, targetPath, type, false, null);
        }

        /// <summary>
        /// Dialog export: typeName is a FileType Name, optionally followed by "_FullDateTime".
        /// trace and channels are what the viewer already holds (may be null). Never throws: the
        /// outcome is in LastConvertStatus and LastConvertMessage, and is also returned.
        /// </summary>
        public static Task<bool> Convert(BinRXD rxd, TraceCollection trace, DoubleDataCollection channels, BinRXD.ExportSettings settings, string targetPath, string typeName, Action<object> progress)
        {
            LastConvertStatus = false;
            LastConvertMessage = "";
            try
            {
                string name = typeName ?? "";
                bool fullDateTime = name.EndsWith(FullDateTimeSuffix, StringComparison.OrdinalIgnoreCase);
                if (fullDateTime)
                {
                    name = name.Substring(0, name.Length - FullDateTimeSuffix.Length);
                }
                FileType type = FileTypeCollection.ByName(name);
                if (type == null)
                {
                    throw new NotSupportedException("Output file type not recognized");
                }
                if (rxd == null)
                {
                    throw new InvalidOperationException("No data log loaded");
                }
                if (string.IsNullOrEmpty(targetPath))
                {
                    throw new ArgumentException("No output file given");
                }
                Export(rxd, trace, channels, settings, targetPath, type, fullDateTime, progress);
                LastConvertStatus = true;
                LastConvertMessage = "Datalog exported to " + targetPath;
            }
            catch (Exception ex)
            {
                LastConvertStatus = false;
                LastConvertMessage = ex.Message;
            }
            return Task.FromResult(LastConvertStatus);
        }

        /// <summary>
        /// What a writer gets: the log (start time, configuration), its frames and its decoded
        /// channels.
        /// </summary>
        public class ExportData
        {
            public BinRXD Log { get; set; }

            /// <summary>
            /// Every record of the log as logged (CAN, CAN FD, CAN error, LIN, MessageData), in
            /// time order; the parts of J1939/UDS transfers stay separate frames.
            /// </summary>
            public List<RecBase> Frames { get; set; }

            /// <summary>
            /// The decoded channels, after the channel filter and the resampling.
            /// </summary>
            public DoubleDataCollection Channels { get; set; }

            /// <summary>
            /// Times as date and time instead of seconds from the start (the "_FullDateTime" types).
            /// </summary>
            public bool FullDateTime { get; set; }
        }

        /// <summary>
        /// The writer of each file type, by FileType Name.
        /// </summary>
        public static readonly Dictionary<string, Action<ExportData, string>> Writers = new Dictionary<string, Action<ExportData, string>>(StringComparer.OrdinalIgnoreCase)
        {
            { "CSV", (data, path) => WriteCSV(data, path, CultureInfo.InvariantCulture) },
            { "CSV_Regional", (data, path) => WriteCSV(data, path, CultureInfo.CurrentCulture) },
            { "CSV_DalnonoDB", WriteLineProtocol },
            { "MAT", Matlab.Write },
            { "ASC", WriteASC },
            { "BLF", BLFWriter.Write },
            { "TRC", WriteTRC },
            { "CST", WriteCST },
            { "MF4", MDF.Write },
            { "Parquet", ParquetWriter.Write },
            { "RXD", WriteRXD }
        };

        /// <summary>
        /// Reads the log, decodes its signals with settings.SignalsDatabase (on the buses named
        /// there), applies settings.ChannelFilter and settings.ProcessingRules, and writes
        /// targetPath as type. The frames of trace and the channels given, when there are any,
        /// are taken instead of reading and decoding the log again.
        /// </summary>
        static void Export(BinRXD rxd, TraceCollection trace, DoubleDataCollection channels, BinRXD.ExportSettings settings, string targetPath, FileType type, bool fullDateTime, Action<object> progress)
        {
            if (!Writers.TryGetValue(type.Name, out var write))
            {
                throw new NotSupportedException(type.Name + " export is not available yet");
            }
            var reader = new RXDataReader(rxd);
            List<RecBase> frames = Frames(reader, trace);
            progress?.Invoke(33);
            if (channels == null || channels.Count == 0)
            {
                channels = Decode(reader.Collect(frames), settings?.SignalsDatabase);
            }
            channels = channels.Filtered(settings?.ChannelFilter);
            channels = settings?.ProcessingRules?.GeneralRules?.Apply(channels) ?? channels;
            progress?.Invoke(66);
            write(new ExportData() { Log = rxd, Frames = frames, Channels = channels, FullDateTime = fullDateTime }, targetPath);
            progress?.Invoke(100);
        }

        /// <summary>
        /// The frames of trace, when it holds any; else the log's, read in time order.
        /// </summary>
        static List<RecBase> Frames(RXDataReader reader, TraceCollection trace)
        {
            List<RecBase> frames = trace?.OfType<RecBase>().ToList();
            return frames == null || frames.Count == 0 ? reader.OrderBy(r => r.FloatTimestamp).ToList() : frames;
        }

        /// <summary>
        /// The log's channels decoded with database (null: none), as Export decodes them, from the
        /// frames of trace when it holds any.
        /// </summary>
        public static DoubleDataCollection Decode(BinRXD rxd, ExportCollections database, TraceCollection trace = null)
        {
            var reader = new RXDataReader(rxd);
            return Decode(reader.Collect(Frames(reader, trace)), database);
        }

        /// <summary>
        /// One channel for each signal chosen in database, in its order (DBC messages, then LDF
        /// frames; identifier = the place in that order), holding the signal's value in each
        /// frame on its bus with its identifier (a CAN frame's IDE flag must match the message's
        /// extended identifier). A signal reaching past the frame's data gives no sample.
        /// Multiplexed signals are decoded in every frame.
        /// </summary>
        static DoubleDataCollection Decode(IEnumerable<RecBase> frames, ExportCollections database)
        {
            var result = new DoubleDataCollection();
            var decoders = new Dictionary<(RecordType, byte, uint), List<Action<RecBase>>>();
            void Add(RecordType type, byte bus, uint id, BasicItemInfo signal, int startBit, int bitCount, DBCByteOrder order, DBCValueType value, Conversion conversion)
            {
                var channel = new DoubleData() { identifier = (ulong)result.Count, ChannelName = signal.Name, ChannelUnits = signal.Units };
                result.Add(channel);
                var key = (type, bus, id);
                if (!decoders.ContainsKey(key))
                {
                    decoders[key] = new List<Action<RecBase>>();
                }
                decoders[key].Add(frame =>
                {
                    double? sample = Extract(frame.Data, startBit, bitCount, order, value, conversion);
                    if (sample.HasValue)
                    {
                        channel.Timestamps.Add(frame.FloatTimestamp);
                        channel.Values.Add(sample.Value);
                    }
                });
            }
            foreach (ExportDbcMessage m in database?.dbcCollection ?? new ExportDbcCollection())
            {
                m.Signals.ForEach(s => Add(RecordType.CanTrace, m.BusChannel, m.Message.FullID, s, s.StartBit, s.BitCount, s.ByteOrder, s.ValueType, s.Conversion));
            }
            foreach (ExportLdfMessage m in database?.ldfCollection ?? new ExportLdfCollection())
            {
                m.Signals.ForEach(s => Add(RecordType.LinTrace, m.BusChannel, m.Message.ID, s, s.StartBit, s.BitCount, s.ByteOrder, s.ValueType, s.Conversion));
            }
            foreach (RecBase frame in frames)
            {
                uint id = frame.IsExtended ? frame.ID | DbcMessage.ExtendedFlag : frame.ID;
                if (decoders.TryGetValue((frame.Type, frame.BusChannel, id), out var decode))
                {
                    foreach (Action<RecBase> d in decode)
                        d(frame);
                }
            }
            return result;
        }

        /// <summary>
        /// A signal's physical value: its bits (Intel: from startBit up; Motorola: startBit is the
        /// most significant bit, DBC numbering), as unsigned, signed, float or double, through the
        /// conversion's formula. Null when the bits reach past the data.
        /// </summary>
        static double? Extract(byte[] data, int startBit, int bitCount, DBCByteOrder order, DBCValueType value, Conversion conversion)
        {
            if (bitCount < 1 || bitCount > 64)
            {
                return null;
            }
            ulong raw = 0;
            int bit = startBit;
            for (int i = 0; i < bitCount; i++)
            {
                if (bit < 0 || bit / 8 >= data.Length)
                {
                    return null;
                }
                ulong b = (ulong)(data[bit / 8] >> (bit % 8)) & 1;
                if (order == DBCByteOrder.Intel)
                {
                    raw |= b << i;
                    bit++;
                }
                else
                {
                    raw = raw << 1 | b;
                    bit = bit % 8 == 0 ? bit + 15 : bit - 1;
                }
            }
            double x = value == DBCValueType.Signed ? (long)(raw << (64 - bitCount)) >> (64 - bitCount)
                : value == DBCValueType.IEEEFloat ? BitConverter.ToSingle(BitConverter.GetBytes((uint)raw), 0)
                : value == DBCValueType.IEEEDouble ? BitConverter.Int64BitsToDouble((long)raw)
                : raw;
            Formula f = conversion?.Formula;
            if (f == null || !conversion.Type.HasFlag(ConversionType.Formula))
            {
                return x;
            }
            return (f.CoeffA * x * x + f.CoeffB * x + f.CoeffC) / (f.CoeffD * x * x + f.CoeffE * x + f.CoeffF);
        }
    }
}
