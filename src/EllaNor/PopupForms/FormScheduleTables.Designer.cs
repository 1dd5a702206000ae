namespace EllaNor.PopupForms
{
    partial class FormScheduleTables
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.gridSlots = new System.Windows.Forms.DataGridView();
            this.colFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFrameID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDLC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbFrames = new System.Windows.Forms.ListBox();
            this.cbTable = new System.Windows.Forms.ComboBox();
            this.cbLdf = new System.Windows.Forms.ComboBox();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridSlots)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridSlots
            // 
            this.gridSlots.AllowUserToAddRows = false;
            this.gridSlots.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSlots.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFrame,
            this.colFrameID,
            this.colDLC,
            this.colDelay});
            this.gridSlots.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSlots.Location = new System.Drawing.Point(160, 42);
            this.gridSlots.Name = "gridSlots";
            this.gridSlots.RowHeadersWidth = 24;
            this.gridSlots.Size = new System.Drawing.Size(344, 207);
            this.gridSlots.TabIndex = 0;
            this.gridSlots.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridSlots_DataError);
            // 
            // colFrame
            // 
            this.colFrame.DataPropertyName = "Frame";
            this.colFrame.HeaderText = "Frame";
            this.colFrame.Name = "colFrame";
            this.colFrame.ReadOnly = true;
            // 
            // colFrameID
            // 
            this.colFrameID.DataPropertyName = "FrameID";
            this.colFrameID.HeaderText = "ID";
            this.colFrameID.Name = "colFrameID";
            this.colFrameID.ReadOnly = true;
            // 
            // colDLC
            // 
            this.colDLC.DataPropertyName = "DLC";
            this.colDLC.HeaderText = "DLC";
            this.colDLC.Name = "colDLC";
            this.colDLC.ReadOnly = true;
            // 
            // colDelay
            // 
            this.colDelay.DataPropertyName = "Delay";
            this.colDelay.HeaderText = "Delay (ms)";
            this.colDelay.Name = "colDelay";
            // 
            // lbFrames
            // 
            this.lbFrames.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbFrames.Location = new System.Drawing.Point(0, 42);
            this.lbFrames.Name = "lbFrames";
            this.lbFrames.Size = new System.Drawing.Size(160, 207);
            this.lbFrames.TabIndex = 1;
            this.lbFrames.DoubleClick += new System.EventHandler(this.btnAdd_Click);
            // 
            // cbTable
            // 
            this.cbTable.DisplayMember = "Name";
            this.cbTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTable.Location = new System.Drawing.Point(0, 21);
            this.cbTable.Name = "cbTable";
            this.cbTable.Size = new System.Drawing.Size(504, 21);
            this.cbTable.TabIndex = 2;
            this.cbTable.SelectionChangeCommitted += new System.EventHandler(this.cbTable_SelectionChangeCommitted);
            // 
            // cbLdf
            // 
            this.cbLdf.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbLdf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLdf.Location = new System.Drawing.Point(0, 0);
            this.cbLdf.Name = "cbLdf";
            this.cbLdf.Size = new System.Drawing.Size(504, 21);
            this.cbLdf.TabIndex = 3;
            this.cbLdf.SelectedIndexChanged += new System.EventHandler(this.cbLdf_SelectedIndexChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlButtons.Location = new System.Drawing.Point(0, 249);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(504, 32);
            this.pnlButtons.TabIndex = 4;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(426, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(345, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(264, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // FormScheduleTables
            // 
            this.Controls.Add(this.gridSlots);
            this.Controls.Add(this.lbFrames);
            this.Controls.Add(this.cbTable);
            this.Controls.Add(this.cbLdf);
            this.Controls.Add(this.pnlButtons);
            this.Name = "FormScheduleTables";
            this.Size = new System.Drawing.Size(520, 320);
            this.Text = "LIN Schedule Tables";
            ((System.ComponentModel.ISupportInitialize)(this.gridSlots)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridSlots;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFrame;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFrameID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDelay;
        private System.Windows.Forms.ListBox lbFrames;
        private System.Windows.Forms.ComboBox cbTable;
        private System.Windows.Forms.ComboBox cbLdf;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
    }
}
