/*
 * Lets the user pick the export target. Load lists the description part of each filter in
 * OutputFileTypes, proposes an output path from the first input file without its extension, and
 * selects the first type. That selection fires SelectedIndexChanged, which adds the type's
 * extension to the path. OK checks the choice against DataHelper.FileTypeCollection, copies the
 * answers into the Target properties and closes the dialog. OutputFileTypes and InputFiles must
 * therefore be filled before the form loads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FennoRel.FileObjects;
using FennoRel.Helpers;
using Syncfusion.Windows.Forms;

namespace Oscilloscope.Windows
{
    /// <summary>
    /// Asks for the export target: the file type (one of OutputFileTypes, filter pairs of
    /// DataHelper.FileTypeCollection), the output file and whether time stamps carry the full
    /// date and time. After OK, TargetType, TargetPath and TargetFullDateTime hold the answer.
    /// TargetChanels (null = every channel) and rules (null = no resampling) are passed through
    /// as set by the caller.
    /// </summary>
    public partial class FormExportOptions : MetroForm
    {
        /// <summary>
        /// False when InputFiles is the log open in the viewer, true when the files come from disk.
        /// </summary>
        public bool FilesFromDisk { get; set; } = true;

        /// <summary>
        /// Only the first file is used, and only to propose the output path.
        /// </summary>
        public List<string> InputFiles { get; set; } = new List<string>();

        /// <summary>
        /// Entries line up by index with the items of cbType, so their order must not change after
        /// Load.
        /// </summary>
        public List<string> OutputFileTypes { get; } = new List<string>();

        public DataHelper.FileType TargetType { get; private set; }

        public bool TargetFullDateTime { get; private set; }

        public List<ushort> TargetChanels { get; set; }

        public ProcessingRulesCollection rules { get; set; }

        public string TargetPath { get; private set; } = "";

        public FormExportOptions()
        {
            InitializeComponent();
        }

        string SelectedFilter
        {
            // Gives "" while nothing is selected.
            get { return cbType.SelectedIndex >= 0 ? OutputFileTypes[cbType.SelectedIndex] : ""; }
        }

        static string FilterExtension(string filter)
        {
            // "CSV (*.csv)|*.csv;*.txt" gives ".csv". A filter without a pattern gives "".
            string[] parts = filter.Split('|');
            return parts.Length > 1 ? parts[1].Split(';')[0].TrimStart('*') : "";
        }

        void FormExportOptions_Load(object sender, EventArgs e)
        {
            cbType.Items.Clear();
            foreach (string filter in OutputFileTypes)
            {
                cbType.Items.Add(filter.Split('|')[0]);
            }
            string input = InputFiles.FirstOrDefault();
            if (!string.IsNullOrEmpty(input))
            {
                // For "logs/run1.bin" the path becomes "logs/run1", so the type's extension can be
                // added next.
                tbPath.Text = Path.Combine(Path.GetDirectoryName(input) ?? "", Path.GetFileNameWithoutExtension(input));
            }
            if (cbType.Items.Count > 0)
            {
                // Setting the index fires cbType_SelectedIndexChanged, which adds the extension.
                // Without any types, nothing is selected.
                cbType.SelectedIndex = 0;
            }
        }

        void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string ext = FilterExtension(SelectedFilter);
            // ChangeExtension replaces an existing extension, so "run1.csv" becomes "run1.txt"
            // when the type changes. An empty path is left alone.
            if (tbPath.Text.Trim() != "" && ext != "")
            {
                tbPath.Text = Path.ChangeExtension(tbPath.Text.Trim(), ext);
            }
        }

        void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = SelectedFilter != "" ? SelectedFilter : "All files (*.*)|*.*";
                dlg.Title = "Export datalog";
                if (tbPath.Text.Trim() != "")
                {
                    dlg.FileName = Path.GetFileName(tbPath.Text.Trim());
                    string dir = Path.GetDirectoryName(tbPath.Text.Trim());
                    // The dialog starts in the current folder only when that folder exists.
                    if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                    {
                        dlg.InitialDirectory = dir;
                    }
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    tbPath.Text = dlg.FileName;
                }
            }
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            string filter = SelectedFilter;
            // The type is found by exact filter text, so an entry that is not in
            // FileTypeCollection is refused as if no type were chosen.
            DataHelper.FileType type = DataHelper.FileTypeCollection.FirstOrDefault(t => t.Filter == filter);
            if (type == null)
            {
                MessageBox.Show(this, "Choose a file type.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (tbPath.Text.Trim() == "")
            {
                MessageBox.Show(this, "Choose an output file.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The properties change only after both checks pass. Setting DialogResult closes the
            // modal dialog. The path itself is not checked for existence or access.
            TargetType = type;
            TargetPath = tbPath.Text.Trim();
            TargetFullDateTime = chbFullDateTime.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
