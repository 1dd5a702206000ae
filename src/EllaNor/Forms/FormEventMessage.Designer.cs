namespace EllaNor.Forms
{
    partial class FormEventMessage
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
            this.pnlRepeat = new System.Windows.Forms.Panel();
            this.gridRepeat = new System.Windows.Forms.DataGridView();
            this.colRepeatId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepeatRxId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepeatType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colRepeatDlc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepeatData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRepeatDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlRepeatTop = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRepeat = new System.Windows.Forms.Label();
            this.btnAddRepeat = new System.Windows.Forms.Button();
            this.btnDeleteRepeat = new System.Windows.Forms.Button();
            this.pnlSingle = new System.Windows.Forms.Panel();
            this.gridSingle = new System.Windows.Forms.DataGridView();
            this.colSingleId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSingleRxId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSingleType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSingleDlc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSingleData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSingleDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlSingleTop = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSingle = new System.Windows.Forms.Label();
            this.btnAddSingle = new System.Windows.Forms.Button();
            this.btnDeleteSingle = new System.Windows.Forms.Button();
            this.pnlRepeat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRepeat)).BeginInit();
            this.pnlRepeatTop.SuspendLayout();
            this.pnlSingle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSingle)).BeginInit();
            this.pnlSingleTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRepeat
            // 
            this.pnlRepeat.Controls.Add(this.gridRepeat);
            this.pnlRepeat.Controls.Add(this.pnlRepeatTop);
            this.pnlRepeat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRepeat.Location = new System.Drawing.Point(0, 160);
            this.pnlRepeat.Name = "pnlRepeat";
            this.pnlRepeat.Size = new System.Drawing.Size(612, 173);
            this.pnlRepeat.TabIndex = 0;
            // 
            // gridRepeat
            // 
            this.gridRepeat.AllowUserToAddRows = false;
            this.gridRepeat.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridRepeat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRepeatId,
            this.colRepeatRxId,
            this.colRepeatType,
            this.colRepeatDlc,
            this.colRepeatData,
            this.colRepeatDelay});
            this.gridRepeat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRepeat.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridRepeat.Location = new System.Drawing.Point(0, 30);
            this.gridRepeat.Name = "gridRepeat";
            this.gridRepeat.RowHeadersWidth = 24;
            this.gridRepeat.Size = new System.Drawing.Size(612, 143);
            this.gridRepeat.TabIndex = 0;
            this.gridRepeat.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellEndEdit);
            this.gridRepeat.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grid_CellValidating);
            // 
            // colRepeatId
            // 
            this.colRepeatId.HeaderText = "ID";
            this.colRepeatId.Name = "colRepeatId";
            // 
            // colRepeatRxId
            // 
            this.colRepeatRxId.HeaderText = "Response ID";
            this.colRepeatRxId.Name = "colRepeatRxId";
            // 
            // colRepeatType
            // 
            this.colRepeatType.HeaderText = "Type";
            this.colRepeatType.Name = "colRepeatType";
            // 
            // colRepeatDlc
            // 
            this.colRepeatDlc.HeaderText = "DLC";
            this.colRepeatDlc.Name = "colRepeatDlc";
            // 
            // colRepeatData
            // 
            this.colRepeatData.FillWeight = 250F;
            this.colRepeatData.HeaderText = "Data";
            this.colRepeatData.Name = "colRepeatData";
            // 
            // colRepeatDelay
            // 
            this.colRepeatDelay.HeaderText = "Delay (ms)";
            this.colRepeatDelay.Name = "colRepeatDelay";
            // 
            // pnlRepeatTop
            // 
            this.pnlRepeatTop.Controls.Add(this.lblRepeat);
            this.pnlRepeatTop.Controls.Add(this.btnAddRepeat);
            this.pnlRepeatTop.Controls.Add(this.btnDeleteRepeat);
            this.pnlRepeatTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRepeatTop.Location = new System.Drawing.Point(0, 0);
            this.pnlRepeatTop.Name = "pnlRepeatTop";
            this.pnlRepeatTop.Size = new System.Drawing.Size(612, 30);
            this.pnlRepeatTop.TabIndex = 1;
            // 
            // lblRepeat
            // 
            this.lblRepeat.Location = new System.Drawing.Point(3, 0);
            this.lblRepeat.Name = "lblRepeat";
            this.lblRepeat.Size = new System.Drawing.Size(120, 23);
            this.lblRepeat.TabIndex = 0;
            this.lblRepeat.Text = "Sent in a loop";
            this.lblRepeat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAddRepeat
            // 
            this.btnAddRepeat.Location = new System.Drawing.Point(129, 3);
            this.btnAddRepeat.Name = "btnAddRepeat";
            this.btnAddRepeat.Size = new System.Drawing.Size(75, 23);
            this.btnAddRepeat.TabIndex = 1;
            this.btnAddRepeat.Text = "Add";
            this.btnAddRepeat.Click += new System.EventHandler(this.btnAddRepeat_Click);
            // 
            // btnDeleteRepeat
            // 
            this.btnDeleteRepeat.Location = new System.Drawing.Point(210, 3);
            this.btnDeleteRepeat.Name = "btnDeleteRepeat";
            this.btnDeleteRepeat.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteRepeat.TabIndex = 2;
            this.btnDeleteRepeat.Text = "Delete";
            this.btnDeleteRepeat.Click += new System.EventHandler(this.btnDeleteRepeat_Click);
            // 
            // pnlSingle
            // 
            this.pnlSingle.Controls.Add(this.gridSingle);
            this.pnlSingle.Controls.Add(this.pnlSingleTop);
            this.pnlSingle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSingle.Location = new System.Drawing.Point(0, 0);
            this.pnlSingle.Name = "pnlSingle";
            this.pnlSingle.Size = new System.Drawing.Size(612, 160);
            this.pnlSingle.TabIndex = 1;
            // 
            // gridSingle
            // 
            this.gridSingle.AllowUserToAddRows = false;
            this.gridSingle.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSingle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSingleId,
            this.colSingleRxId,
            this.colSingleType,
            this.colSingleDlc,
            this.colSingleData,
            this.colSingleDelay});
            this.gridSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSingle.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridSingle.Location = new System.Drawing.Point(0, 30);
            this.gridSingle.Name = "gridSingle";
            this.gridSingle.RowHeadersWidth = 24;
            this.gridSingle.Size = new System.Drawing.Size(612, 130);
            this.gridSingle.TabIndex = 0;
            this.gridSingle.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellEndEdit);
            this.gridSingle.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grid_CellValidating);
            // 
            // colSingleId
            // 
            this.colSingleId.HeaderText = "ID";
            this.colSingleId.Name = "colSingleId";
            // 
            // colSingleRxId
            // 
            this.colSingleRxId.HeaderText = "Response ID";
            this.colSingleRxId.Name = "colSingleRxId";
            // 
            // colSingleType
            // 
            this.colSingleType.HeaderText = "Type";
            this.colSingleType.Name = "colSingleType";
            // 
            // colSingleDlc
            // 
            this.colSingleDlc.HeaderText = "DLC";
            this.colSingleDlc.Name = "colSingleDlc";
            // 
            // colSingleData
            // 
            this.colSingleData.FillWeight = 250F;
            this.colSingleData.HeaderText = "Data";
            this.colSingleData.Name = "colSingleData";
            // 
            // colSingleDelay
            // 
            this.colSingleDelay.HeaderText = "Delay (ms)";
            this.colSingleDelay.Name = "colSingleDelay";
            // 
            // pnlSingleTop
            // 
            this.pnlSingleTop.Controls.Add(this.lblSingle);
            this.pnlSingleTop.Controls.Add(this.btnAddSingle);
            this.pnlSingleTop.Controls.Add(this.btnDeleteSingle);
            this.pnlSingleTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSingleTop.Location = new System.Drawing.Point(0, 0);
            this.pnlSingleTop.Name = "pnlSingleTop";
            this.pnlSingleTop.Size = new System.Drawing.Size(612, 30);
            this.pnlSingleTop.TabIndex = 1;
            // 
            // lblSingle
            // 
            this.lblSingle.Location = new System.Drawing.Point(3, 0);
            this.lblSingle.Name = "lblSingle";
            this.lblSingle.Size = new System.Drawing.Size(120, 23);
            this.lblSingle.TabIndex = 0;
            this.lblSingle.Text = "Sent once";
            this.lblSingle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAddSingle
            // 
            this.btnAddSingle.Location = new System.Drawing.Point(129, 3);
            this.btnAddSingle.Name = "btnAddSingle";
            this.btnAddSingle.Size = new System.Drawing.Size(75, 23);
            this.btnAddSingle.TabIndex = 1;
            this.btnAddSingle.Text = "Add";
            this.btnAddSingle.Click += new System.EventHandler(this.btnAddSingle_Click);
            // 
            // btnDeleteSingle
            // 
            this.btnDeleteSingle.Location = new System.Drawing.Point(210, 3);
            this.btnDeleteSingle.Name = "btnDeleteSingle";
            this.btnDeleteSingle.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteSingle.TabIndex = 2;
            this.btnDeleteSingle.Text = "Delete";
            this.btnDeleteSingle.Click += new System.EventHandler(this.btnDeleteSingle_Click);
            // 
            // FormEventMessage
            // 
            this.ClientSize = new System.Drawing.Size(612, 333);
            this.Controls.Add(this.pnlRepeat);
            this.Controls.Add(this.pnlSingle);
            this.Name = "FormEventMessage";
            this.pnlSingle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSingle)).EndInit();
            this.pnlSingleTop.ResumeLayout(false);
            this.pnlRepeat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRepeat)).EndInit();
            this.pnlRepeatTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlRepeat;
        private System.Windows.Forms.DataGridView gridRepeat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRepeatId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRepeatRxId;
        private System.Windows.Forms.DataGridViewComboBoxColumn colRepeatType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRepeatDlc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRepeatData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRepeatDelay;
        private System.Windows.Forms.FlowLayoutPanel pnlRepeatTop;
        private System.Windows.Forms.Label lblRepeat;
        private System.Windows.Forms.Button btnAddRepeat;
        private System.Windows.Forms.Button btnDeleteRepeat;
        private System.Windows.Forms.Panel pnlSingle;
        private System.Windows.Forms.DataGridView gridSingle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSingleId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSingleRxId;
        private System.Windows.Forms.DataGridViewComboBoxColumn colSingleType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSingleDlc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSingleData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSingleDelay;
        private System.Windows.Forms.FlowLayoutPanel pnlSingleTop;
        private System.Windows.Forms.Label lblSingle;
        private System.Windows.Forms.Button btnAddSingle;
        private System.Windows.Forms.Button btnDeleteSingle;
    }
}
