using System.Linq;
using FennoRel.Helpers;
using ParquetSharp;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// Writes the decoded channels as an Apache Parquet table (ParquetSharp), one row per
    /// sample in time order: Time (seconds from the start), Identifier (the channel's, telling
    /// apart channels of the same name), Channel (name), Unit and Value.
    /// </summary>
    public static class ParquetWriter
    {
        public static void Write(DataHelper.ExportData data, string path)
        {
            var rows = data.Channels.SelectMany(c => c.Timestamps.Select((t, i) => new { Time = t, Channel = c, Value = c.Values[i] })).OrderBy(r => r.Time).ToArray();
            Column[] columns = { new Column<double>("Time"), new Column<ulong>("Identifier"), new Column<string>("Channel"), new Column<string>("Unit"), new Column<double>("Value") };
            using (ParquetFileWriter file = new ParquetFileWriter(path, columns))
            {
                using (RowGroupWriter group = file.AppendRowGroup())
                {
                    using (var w = group.NextColumn().LogicalWriter<double>()) w.WriteBatch(rows.Select(r => r.Time).ToArray());
                    using (var w = group.NextColumn().LogicalWriter<ulong>()) w.WriteBatch(rows.Select(r => r.Channel.identifier).ToArray());
                    using (var w = group.NextColumn().LogicalWriter<string>()) w.WriteBatch(rows.Select(r => r.Channel.ChannelName).ToArray());
                    using (var w = group.NextColumn().LogicalWriter<string>()) w.WriteBatch(rows.Select(r => r.Channel.ChannelUnits).ToArray());
                    using (var w = group.NextColumn().LogicalWriter<double>()) w.WriteBatch(rows.Select(r => r.Value).ToArray());
                }
                file.Close();
            }
        }
    }
}
