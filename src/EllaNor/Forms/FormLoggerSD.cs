using FennoRel.Helpers;
using RXD.Base;
using Syncfusion.Windows.Forms;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Internal Storage: the logs on the logger's card, partition by partition, with their dates and
    /// sizes. Chosen logs are downloaded to files; Format clears the card with new partitions.
    /// </summary>
    public partial class FormLoggerSD : MetroForm
    {
        public static string[] PartitionName = { "Master", "Partition 1", "Partition 2", "Partition 3" };

        /// <summary>
        /// One log of the list: its file name, where it lies on the card and its size.
        /// </summary>
        private class LogInfo
        {
            public string Name;
            public uint StartSector, EndSector, Size;
        }

        public FormLoggerSD()
        {
            InitializeComponent();
            DalnonoThemeHelper.ThemeUpdate(this);
        }

        private void FormLoggerSD_Load(object sender, EventArgs e)
        {
            LoadPartitions();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadPartitions();
        }

        private void cbPartition_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadLogs();
        }

        /// <summary>
        /// Lists the card's partitions (Master alone on a card without partitions) and the first
        /// one's logs.
        /// </summary>
        private void LoadPartitions()
        {
            cbPartition.Items.Clear();
            cbPartition.Items.AddRange(PartitionName.Take(Math.Max(1, (int)ActiveRex.PartitionCount)).ToArray());
            cbPartition.SelectedIndex = 0;
        }

        private void LoadLogs()
        {
            lvLogs.Items.Clear();
            if (cbPartition.SelectedIndex < 0)
                return;
            byte partition = (byte)cbPartition.SelectedIndex;
            short count = ActiveRex.Interface.SDLogCount(partition);
            for (ushort i = 0; i < count; i++)
            {
                if (ActiveRex.Interface.SDLogInfo(partition, i, out uint start, out uint end, out _, out _, out uint startSector,
                    out uint endSector, out uint size, out _, out string name, out _) != 0)
                    continue;
                var log = new LogInfo { Name = name == "" ? "Log" + i + BinRXD.Extension : name, StartSector = startSector, EndSector = endSector, Size = size };
                lvLogs.Items.Add(new ListViewItem(new[] { log.Name, Date(start), Date(end), size.ToString("N0") }) { Tag = log });
            }
        }

        private static string Date(uint unixTime)
        {
            return DateTimeOffset.FromUnixTimeSeconds(unixTime).LocalDateTime.ToString("g");
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (lvLogs.SelectedItems.Count == 0)
                return;
            using (var dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                Cursor = Cursors.WaitCursor;
                int saved = DownloadLogs(dlg.SelectedPath);
                Cursor = Cursors.Default;
                MessageBox.Show(saved + " of " + lvLogs.SelectedItems.Count + " logs saved to " + dlg.SelectedPath, Text, MessageBoxButtons.OK,
                    saved == lvLogs.SelectedItems.Count ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes each selected log to a file of its name in the folder; returns how many were saved.
        /// </summary>
        internal int DownloadLogs(string folder)
        {
            int saved = 0;
            foreach (ListViewItem item in lvLogs.SelectedItems)
            {
                var log = (LogInfo)item.Tag;
                string file = Path.Combine(folder, log.Name);
                if (ActiveRex.Interface.SDRequestSendData(file, log.StartSector, log.EndSector) != 0 || !File.Exists(file))
                    continue;
                // The logger sends whole sectors; the log ends at its size.
                using (var fs = new FileStream(file, FileMode.Open))
                    fs.SetLength(Math.Min(fs.Length, log.Size));
                saved++;
            }
            return saved;
        }

        /// <summary>
        /// Clears the card with the partitions chosen in FormPartitions.
        /// </summary>
        private void btnFormat_Click(object sender, EventArgs e)
        {
            using (var frm = new FormPartitions())
            {
                if (frm.ShowDialog(this) != DialogResult.OK ||
                    MessageBox.Show("Formatting deletes every log on the logger. Continue?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                Cursor = Cursors.WaitCursor;
                bool done = ActiveRex.Interface.SDFormat(1, (byte)frm.PartitionSizes.Length, frm.PartitionSizes, out short status) == 0 && status == 0;
                if (ActiveRex.Interface.GetRexgenInfo(out byte partitions, out _) == 0)
                    ActiveRex.PartitionCount = partitions;
                Cursor = Cursors.Default;
                if (!done)
                    MessageBox.Show("Format failed", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LoadPartitions();
            }
        }
    }
}
