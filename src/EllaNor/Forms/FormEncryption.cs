/*
 * Manages key pairs through one grid bound to KeyList by the keys BindingSource. New, Import and
 * Delete act on the key container before KeyList changes. After any change the private SaveKeyList
 * rewrites the file and refreshes the grid. Actions on an existing key use keys.Current, the
 * selected row, while New and Import take their label from tbLabel. LoadKeyList and the static
 * SaveKeyList share one serializer setup, so what one writes the other reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Dalnono.Objects;
using EllaNor.Objects;
using FennoRel.Helpers;
using GroBuf;
using GroBuf.DataMembersExtracters;

namespace EllaNor.Forms
{
    /// <summary>
    /// The encryption key manager. It keeps the user's list of keys (KeyList), stored in
    /// IniFilesPath\strings by SaveKeyList, which FormEncryptionOptions writes with too.
    /// ContainerName is the key container the logger's active key is copied into ("ReXgen").
    /// Each key pair lives in the key container "DalnonoKey_" + its label: New makes one, Import
    /// reads one from a key file, Export writes the selected one to a file, Delete removes it and
    /// Set Active marks it and copies it into ContainerName.
    /// </summary>
    public class FormEncryption : Syncfusion.Windows.Forms.MetroForm
    {
        /// <summary>
        /// The file name of the key list in PathHelper.IniFilesPath.
        /// </summary>
        public const string KeyListFileName = "strings";

        private System.ComponentModel.IContainer components = null;

        public FormEncryption(string containerName)
        {
            InitializeComponent();
            ContainerName = containerName;
            // KeyList is filled before it becomes the DataSource, so the grid opens showing the
            // stored keys. Later Add and Remove calls change this same list instance.
            KeyList = LoadKeyList();
            keys.DataSource = KeyList;
        }

        public string ContainerName { get; private set; }

        /// <summary>
        /// The keys in stored order; empty when the file is missing or can't be read.
        /// </summary>
        public List<KeyLabel> KeyList { get; private set; }

        public static string KeyListFile
        {
            get { return Path.Combine(PathHelper.IniFilesPath, KeyListFileName); }
        }

        /// <summary>
        /// Load and save must build the serializer the same way, or the stored bytes would not read
        /// back.
        /// </summary>
        private static Serializer CreateSerializer()
        {
            return new Serializer(new PropertiesExtractor(), null, GroBufOptions.WriteEmptyObjects);
        }

        /// <summary>
        /// Reads the key list file; entries without a label are left out.
        /// </summary>
        public static List<KeyLabel> LoadKeyList()
        {
            List<KeyLabel> keys = new List<KeyLabel>();
            string file = KeyListFile;
            // A missing file yields an empty list and creates no file; one is written only by a
            // save.
            if (!File.Exists(file))
            {
                return keys;
            }
            try
            {
                List<KeyLabel> read = CreateSerializer().Deserialize<List<KeyLabel>>(File.ReadAllBytes(file));
                if (read != null)
                {
                    foreach (KeyLabel key in read)
                    {
                        // Null entries and entries with an empty label are dropped. Duplicate
                        // labels are not filtered here.
                        if (key != null && !string.IsNullOrEmpty(key.Label))
                        {
                            keys.Add(key);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // An unreadable file counts as no keys; it is rewritten on the next save.
            }
            return keys;
        }

        /// <summary>
        /// Writes list to the key list file, overwritten whole with the full list and its Active
        /// flags.
        /// </summary>
        internal static void SaveKeyList(List<KeyLabel> list)
        {
            // Creates the folder on first save and does nothing when it already exists.
            Directory.CreateDirectory(PathHelper.IniFilesPath);
            File.WriteAllBytes(KeyListFile, CreateSerializer().Serialize(list));
        }

        private void SaveKeyList()
        {
            SaveKeyList(KeyList);
            // A List<T> raises no change events, so the grid only shows additions, removals and
            // Active changes after this reset.
            keys.ResetBindings(false);
        }

        private static Encryption KeyContainer(KeyLabel key)
        {
            // The container name follows from the label, for example "Truck1" gives
            // "DalnonoKey_Truck1". NewKeyLabel keeps labels unique, so each entry has its own
            // container.
            return new Encryption("DalnonoKey_" + key.Label);
        }

        /// <summary>
        /// The label typed for a new or imported key; null, after a message, when it is empty or
        /// already in the list.
        /// </summary>
        private KeyLabel NewKeyLabel()
        {
            string label = tbLabel.Text.Trim();
            // The label is compared after Trim and with case-sensitive equality, so " A " is taken
            // as "A", and "a" can coexist with "A".
            if (label == "" || KeyList.Any(x => x.Label == label))
            {
                MessageBox.Show("Please enter a label that is not in the list", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return new KeyLabel { Label = label };
        }

        private void AddKey(KeyLabel key)
        {
            KeyList.Add(key);
            SaveKeyList();
            // The text box is cleared only after the key is in the list and saved.
            tbLabel.Text = "";
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            KeyLabel key = NewKeyLabel();
            if (key == null)
                return;
            // The container makes its key pair on first use.
            KeyContainer(key).GetModulus();
            AddKey(key);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            KeyLabel key = NewKeyLabel();
            // The label is checked before the file dialog opens. A rejected label or a cancelled
            // dialog leaves everything unchanged.
            if (key == null || dlgImport.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                KeyContainer(key).ImportKeysFromFile(dlgImport.FileName);
            }
            catch (CryptographicException ex)
            {
                // A key file that fails to import shows the message, and the label is not added.
                // Exceptions of other types are not caught here.
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            AddKey(key);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Current is null when the list is empty, so the pattern fails and nothing happens.
            if (keys.Current is KeyLabel key && dlgExport.ShowDialog() == DialogResult.OK)
                File.WriteAllBytes(dlgExport.FileName, KeyContainer(key).ExportKeys());
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The container is deleted before the entry leaves the list and the file.
            if (keys.Current is KeyLabel key && MessageBox.Show("Delete the key " + key.Label + "?", Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                KeyContainer(key).Delete();
                KeyList.Remove(key);
                SaveKeyList();
            }
        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            if (keys.Current is KeyLabel key)
            {
                // After this loop only the selected entry has Active set to true.
                foreach (KeyLabel k in KeyList)
                    k.Active = k == key;
                // Copies the selected pair into ContainerName. The flags are saved only after this
                // call returns.
                new Encryption(ContainerName).ImportKeys(KeyContainer(key).ExportKeys());
                SaveKeyList();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            keys = new BindingSource(components);
            gridKeys = new DataGridView();
            colLabel = new DataGridViewTextBoxColumn();
            colActive = new DataGridViewCheckBoxColumn();
            label1 = new Label();
            tbLabel = new TextBox();
            btnNew = new Button();
            btnImport = new Button();
            btnExport = new Button();
            btnDelete = new Button();
            btnActive = new Button();
            btnClose = new Button();
            dlgImport = new OpenFileDialog();
            dlgExport = new SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)keys).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridKeys).BeginInit();
            SuspendLayout();
            // 
            // gridKeys
            // 
            gridKeys.AllowUserToAddRows = false;
            gridKeys.AllowUserToDeleteRows = false;
            gridKeys.AutoGenerateColumns = false;
            gridKeys.Columns.AddRange(new DataGridViewColumn[] { colLabel, colActive });
            gridKeys.DataSource = keys;
            gridKeys.Location = new System.Drawing.Point(12, 12);
            gridKeys.MultiSelect = false;
            gridKeys.Name = "gridKeys";
            gridKeys.ReadOnly = true;
            gridKeys.RowHeadersVisible = false;
            gridKeys.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridKeys.Size = new System.Drawing.Size(300, 200);
            gridKeys.TabIndex = 6;
            // 
            // colLabel
            // 
            colLabel.DataPropertyName = "Label";
            colLabel.HeaderText = "Key";
            colLabel.Name = "colLabel";
            colLabel.Width = 220;
            // 
            // colActive
            // 
            colActive.DataPropertyName = "Active";
            colActive.HeaderText = "Active";
            colActive.Name = "colActive";
            colActive.Width = 60;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 222);
            label1.Name = "label1";
            label1.TabIndex = 7;
            label1.Text = "Label of a new or imported key";
            // 
            // tbLabel
            // 
            tbLabel.Location = new System.Drawing.Point(12, 240);
            tbLabel.Name = "tbLabel";
            tbLabel.Size = new System.Drawing.Size(300, 20);
            tbLabel.TabIndex = 8;
            // 
            // btnNew
            // 
            btnNew.Location = new System.Drawing.Point(324, 12);
            btnNew.Name = "btnNew";
            btnNew.Size = new System.Drawing.Size(80, 23);
            btnNew.TabIndex = 0;
            btnNew.Text = "New";
            btnNew.Click += btnNew_Click;
            // 
            // btnImport
            // 
            btnImport.Location = new System.Drawing.Point(324, 41);
            btnImport.Name = "btnImport";
            btnImport.Size = new System.Drawing.Size(80, 23);
            btnImport.TabIndex = 1;
            btnImport.Text = "Import...";
            btnImport.Click += btnImport_Click;
            // 
            // btnExport
            // 
            btnExport.Location = new System.Drawing.Point(324, 70);
            btnExport.Name = "btnExport";
            btnExport.Size = new System.Drawing.Size(80, 23);
            btnExport.TabIndex = 2;
            btnExport.Text = "Export...";
            btnExport.Click += btnExport_Click;
            // 
            // btnDelete
            // 
            btnDelete.Location = new System.Drawing.Point(324, 99);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(80, 23);
            btnDelete.TabIndex = 3;
            btnDelete.Text = "Delete";
            btnDelete.Click += btnDelete_Click;
            // 
            // btnActive
            // 
            btnActive.Location = new System.Drawing.Point(324, 128);
            btnActive.Name = "btnActive";
            btnActive.Size = new System.Drawing.Size(80, 23);
            btnActive.TabIndex = 4;
            btnActive.Text = "Set Active";
            btnActive.Click += btnActive_Click;
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(324, 237);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(80, 23);
            btnClose.TabIndex = 5;
            btnClose.Text = "Close";
            btnClose.Click += btnClose_Click;
            // 
            // dlgImport
            // 
            dlgImport.Filter = "Key files|*.*";
            // 
            // dlgExport
            // 
            dlgExport.Filter = "Key files|*.*";
            // 
            // FormEncryption
            // 
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(414, 272);
            Controls.Add(btnNew);
            Controls.Add(btnImport);
            Controls.Add(btnExport);
            Controls.Add(btnDelete);
            Controls.Add(btnActive);
            Controls.Add(btnClose);
            Controls.Add(gridKeys);
            Controls.Add(label1);
            Controls.Add(tbLabel);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormEncryption";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Encryption Manager";
            ((System.ComponentModel.ISupportInitialize)keys).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridKeys).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Links KeyList to gridKeys; its Current is the KeyLabel of the selected row.
        /// </summary>
        private BindingSource keys;
        private DataGridView gridKeys;
        private DataGridViewTextBoxColumn colLabel;
        private DataGridViewCheckBoxColumn colActive;
        private Label label1;
        private TextBox tbLabel;
        private Button btnNew;
        private Button btnImport;
        private Button btnExport;
        private Button btnDelete;
        private Button btnActive;
        private Button btnClose;
        private OpenFileDialog dlgImport;
        private SaveFileDialog dlgExport;
    }
}
