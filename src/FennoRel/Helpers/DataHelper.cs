using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FennoRel.FileObjects;
using MatlabFile.Base;
using MDF4xx.IO;
using RXD.Base;
using RXD.Objects;

namespace FennoRel.Helpers
{
    /// <summary>
    /// Export of a data log to the other file types: picks the type from the target (extension
    /// and internal format, or the type name chosen in a dialog) and hands the log to its writer.
    /// </summary>
    public static class DataHelper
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
        /// Reads the log, decodes its signals with settings.SignalsDatabase (on the buses named
        /// there), applies settings.ProcessingRules and settings.ChannelFilter, and writes
        /// targetPath as type.
        /// </summary>
        static void Export(BinRXD rxd, TraceCollection trace, DoubleDataCollection channels, BinRXD.ExportSettings settings, string targetPath, FileType type, bool fullDateTime, Action<object> progress)
        {
            throw new NotImplementedException(type.Name + " export (data-log reader, decoders, writers): later step");
        }
    }
}
