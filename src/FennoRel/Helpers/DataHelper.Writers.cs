using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using RXD.DataRecords;

namespace FennoRel.Helpers
{
    /// <summary>
    /// The text writers (ASC, TRC, CST, CSV, line protocol) and the RXD writer. Text files are
    /// UTF-8 without byte order mark, lines end in CR LF.
    /// </summary>
    public static partial class DataHelper
    {
        static StreamWriter TextFile(string path)
        {
            return new StreamWriter(path, false, new UTF8Encoding(false)) { NewLine = "\r\n" };
        }

        /// <summary>
        /// Vector ASC: header with the start date, then a line per frame (asASCII), times in
        /// seconds from the start.
        /// </summary>
        static void WriteASC(ExportData data, string path)
        {
            DateTime start = data.Log.DatalogStartTime;
            string date = start.ToString("ddd MMM dd hh:mm:ss.fff", CultureInfo.InvariantCulture) + (start.Hour < 12 ? " am " : " pm ") + start.Year;
            using (StreamWriter w = TextFile(path))
            {
                w.WriteLine("date " + date);
                w.WriteLine("base hex  timestamps absolute");
                w.WriteLine("internal events logged");
                w.WriteLine("Begin Triggerblock " + date);
                w.WriteLine("   0.000000 Start of measurement");
                foreach (string line in data.Frames.Select(f => f.asASCII).Where(l => l != null))
                {
                    w.WriteLine(line);
                }
                w.WriteLine("End TriggerBlock");
            }
        }

        /// <summary>
        /// PEAK trace version 2.1: the start time as days since 1899-12-30, then a numbered line
        /// per CAN frame and error (asTRC), times in ms from the start.
        /// </summary>
        static void WriteTRC(ExportData data, string path)
        {
            using (StreamWriter w = TextFile(path))
            {
                w.WriteLine(";$FILEVERSION=2.1");
                w.WriteLine(";$STARTTIME=" + data.Log.DatalogStartTime.ToOADate().ToString("0.0000000000", CultureInfo.InvariantCulture));
                w.WriteLine(";$COLUMNS=N,O,T,B,I,d,R,L,D");
                w.WriteLine(";   Start time: " + data.Log.DatalogStartTime.ToString("dd.MM.yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture));
                int number = 0;
                foreach (string line in data.Frames.Select(f => f.asTRC).Where(l => l != null))
                {
                    w.WriteLine((++number).ToString(CultureInfo.InvariantCulture).PadLeft(7) + " " + line);
                }
            }
        }

        /// <summary>
        /// Comma separated trace: a header, then a line per record (asCST).
        /// </summary>
        static void WriteCST(ExportData data, string path)
        {
            using (StreamWriter w = TextFile(path))
            {
                w.WriteLine("Timestamp,Bus,ID,Flags,DLC,Data");
                data.Frames.ForEach(f => w.WriteLine(f.asCST));
            }
        }

        /// <summary>
        /// One column per channel after the time, a row per time any channel has a sample (the
        /// other cells empty). Numbers and the separator (the list separator) come from culture:
        /// the invariant culture gives the comma separated values, the user's culture the
        /// regional ones. A header cell with the separator or a quote is quoted.
        /// </summary>
        static void WriteCSV(ExportData data, string path, CultureInfo culture)
        {
            string separator = culture.TextInfo.ListSeparator;
            string Cell(string text) => text.Contains(separator) || text.Contains("\"") ? "\"" + text.Replace("\"", "\"\"") + "\"" : text;
            using (StreamWriter w = TextFile(path))
            {
                w.WriteLine(string.Join(separator, new[] { "Time" }.Concat(data.Channels.Select(c => Cell(c.ChannelName + (c.ChannelUnits != "" ? " [" + c.ChannelUnits + "]" : ""))))));
                var rows = data.Channels.SelectMany((c, column) => c.Timestamps.Select((t, i) => new { t, column, value = c.Values[i] })).GroupBy(s => s.t).OrderBy(g => g.Key);
                foreach (var row in rows)
                {
                    string[] cells = new string[data.Channels.Count];
                    foreach (var sample in row)
                    {
                        cells[sample.column] = sample.value.ToString("R", culture);
                    }
                    string time = data.FullDateTime ? data.Log.DatalogStartTime.AddTicks((long)Math.Round(row.Key * 1e7)).ToString("yyyy-MM-dd HH:mm:ss.ffffff", culture) : row.Key.ToString("0.000000", culture);
                    w.WriteLine(Cell(time) + separator + string.Join(separator, cells));
                }
            }
        }

        /// <summary>
        /// DalnonoDB line protocol: a line per sample, the channel as measurement, its unit as tag,
        /// the value as field "value" and the time in nanoseconds since 1970-01-01 UTC.
        /// </summary>
        static void WriteLineProtocol(ExportData data, string path)
        {
            long start = Generic.DateUtility.ToUnixNanoseconds(data.Log.DatalogStartTime);
            using (StreamWriter w = TextFile(path))
            {
                foreach (var channel in data.Channels)
                {
                    string key = Regex.Replace(channel.ChannelName, "[, ]", @"\$0") + (channel.ChannelUnits != "" ? ",unit=" + Regex.Replace(channel.ChannelUnits, "[, =]", @"\$0") : "");
                    for (int i = 0; i < channel.Timestamps.Count; i++)
                    {
                        w.WriteLine(key + " value=" + channel.Values[i].ToString("R", CultureInfo.InvariantCulture) + " " + (start + (long)Math.Round(channel.Timestamps[i] * 1e9)));
                    }
                }
            }
        }

        /// <summary>
        /// A plain data log: the configuration region of the log read (decrypted), then every
        /// record in time order.
        /// </summary>
        static void WriteRXD(ExportData data, string path)
        {
            byte[] configuration;
            using (FileStream fs = new FileStream(data.Log.rxdUri, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (BinaryReader br = new BinaryReader(fs))
            {
                configuration = br.ReadBytes((int)data.Log.DataOffset);
            }
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                fs.Write(configuration, 0, configuration.Length);
                foreach (RecBase frame in data.Frames)
                {
                    byte[] bytes = frame.ToBytes();
                    fs.Write(bytes, 0, bytes.Length);
                }
            }
        }
    }
}
