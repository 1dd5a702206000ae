/*
 * Lets the user edit the project's snapshot files and the signals in each one. The files source is
 * bound to Globals.MainProject.Snapshots. Whenever its current file changes, ShowItems rebinds the
 * signal grid to a new items source over that file's Snapshots. Signals arrive by drag and drop as
 * TreeNodeAdv nodes, and only nodes tagged with a DbcItem are kept.
 */
using System;
using System.Windows.Forms;
using EllaNor.Objects;
using FennoRel.FileObjects;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

namespace EllaNor.Forms
{
    /// <summary>
    /// The DAQ panel: the snapshot files of the project (name, sampling rate, upload rate) and
    /// the signals of the selected file with the CAN bus each is read from. Signals are added by
    /// dragging them from the library onto the signal grid.
    /// </summary>
    public class FormSnapshots : MetroForm
    {
        private BindingSource files = new BindingSource();
        private BindingSource items = new BindingSource();

        public FormSnapshots()
        {
            InitializeComponent();
            // The handler is attached before DataSource is assigned, so a current change raised by
            // that assignment already fills the signal grid.
            files.CurrentChanged += (s, e) => ShowItems();
            files.DataSource = Globals.MainProject.Snapshots;
        }

        /// <summary>
        /// The signal grid shows the snapshots of the selected file.
        /// </summary>
        private void ShowItems()
        {
            // When no file is selected, the Snapshot type gives an empty list whose columns still
            // bind to Snapshot's properties.
            items = new BindingSource { DataSource = (object)(files.Current as SnapshotFile)?.Snapshots ?? typeof(Snapshot) };
            gridItems.DataSource = items;
        }

        private void btnAddFile_Click(object sender, EventArgs e)
        {
            files.AddNew();
        }

        private void btnDeleteFile_Click(object sender, EventArgs e)
        {
            // RemoveCurrent needs a current row, so an empty list is left alone.
            if (files.Count > 0)
                files.RemoveCurrent();
        }

        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            if (items.Count > 0)
                items.RemoveCurrent();
        }

        private void gridItems_DragEnter(object sender, DragEventArgs e)
        {
            // Drops are refused while no file is selected, which lets DragDrop cast files.Current
            // without a null check.
            e.Effect = e.Data.GetDataPresent(typeof(TreeNodeAdv[])) && files.Current != null ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// Each dropped library signal becomes a snapshot of the selected file, read from CAN 0
        /// until the CAN column is changed.
        /// </summary>
        private void gridItems_DragDrop(object sender, DragEventArgs e)
        {
            foreach (TreeNodeAdv node in (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[])))
            {
                if (node.TagObject is DbcItem item)
                    ((SnapshotFile)files.Current).Snapshots.Add(new Snapshot { Item = item });
            }
            ShowItems();
        }

        /// <summary>
        /// Docking follows the reverse of the add order, so the tool strip takes the top, the file
        /// grid sits below it and the signal grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            btnAddFile = new ToolStripButton();
            btnDeleteFile = new ToolStripButton();
            btnDeleteItem = new ToolStripButton();
            gridFiles = new DataGridView();
            colFileName = new DataGridViewTextBoxColumn();
            colSamplingRate = new DataGridViewTextBoxColumn();
            colUploadRate = new DataGridViewTextBoxColumn();
            gridItems = new DataGridView();
            colCan = new DataGridViewTextBoxColumn();
            colItem = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)gridFiles).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridItems).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnAddFile, btnDeleteFile, btnDeleteItem });
            btnAddFile.Text = "Add File";
            btnAddFile.Click += btnAddFile_Click;
            btnDeleteFile.Text = "Delete File";
            btnDeleteFile.Click += btnDeleteFile_Click;
            btnDeleteItem.Text = "Delete Signal";
            btnDeleteItem.Click += btnDeleteItem_Click;
            // 
            // gridFiles
            // 
            gridFiles.AllowUserToAddRows = false;
            gridFiles.AllowUserToDeleteRows = false;
            gridFiles.AutoGenerateColumns = false;
            gridFiles.Columns.AddRange(new DataGridViewColumn[] { colFileName, colSamplingRate, colUploadRate });
            gridFiles.DataSource = files;
            gridFiles.Dock = DockStyle.Top;
            gridFiles.Height = 110;
            gridFiles.MultiSelect = false;
            gridFiles.Name = "gridFiles";
            colFileName.DataPropertyName = "FileName";
            colFileName.HeaderText = "File";
            colFileName.Width = 150;
            colSamplingRate.DataPropertyName = "SamplingRate";
            colSamplingRate.HeaderText = "Sampling Rate";
            colSamplingRate.Width = 100;
            colUploadRate.DataPropertyName = "UploadRate";
            colUploadRate.HeaderText = "Upload Rate";
            colUploadRate.Width = 100;
            // 
            // gridItems
            // 
            gridItems.AllowDrop = true;
            gridItems.AllowUserToAddRows = false;
            gridItems.AllowUserToDeleteRows = false;
            gridItems.AutoGenerateColumns = false;
            gridItems.Columns.AddRange(new DataGridViewColumn[] { colCan, colItem });
            gridItems.DataSource = items;
            gridItems.Dock = DockStyle.Fill;
            gridItems.Name = "gridItems";
            gridItems.DragEnter += gridItems_DragEnter;
            gridItems.DragDrop += gridItems_DragDrop;
            colCan.DataPropertyName = "SourceCan";
            colCan.HeaderText = "CAN";
            colCan.Width = 60;
            colItem.DataPropertyName = "Item";
            colItem.HeaderText = "Signal";
            colItem.ReadOnly = true;
            colItem.Width = 250;
            // 
            // FormSnapshots
            // 
            ClientSize = new System.Drawing.Size(800, 300);
            Controls.Add(gridItems);
            Controls.Add(gridFiles);
            Controls.Add(toolStrip1);
            Text = "DAQ";
            ((System.ComponentModel.ISupportInitialize)gridFiles).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridItems).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private ToolStrip toolStrip1;
        private ToolStripButton btnAddFile;
        private ToolStripButton btnDeleteFile;
        private ToolStripButton btnDeleteItem;
        private DataGridView gridFiles;
        private DataGridViewTextBoxColumn colFileName;
        private DataGridViewTextBoxColumn colSamplingRate;
        private DataGridViewTextBoxColumn colUploadRate;
        private DataGridView gridItems;
        private DataGridViewTextBoxColumn colCan;
        private DataGridViewTextBoxColumn colItem;
    }
}
