namespace EllaNor.Forms
{
    partial class FormJ1939
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormJ1939));
            this.pnlNewJ1939 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.pnlJ1939Start = new System.Windows.Forms.Panel();
            this.btnBrowsePGN = new System.Windows.Forms.Button();
            this.tbPGN = new System.Windows.Forms.TextBox();
            this.tbDestAddress = new System.Windows.Forms.TextBox();
            this.tbSourceAddress = new System.Windows.Forms.TextBox();
            this.chbPGN = new System.Windows.Forms.CheckBox();
            this.chbDestAddress = new System.Windows.Forms.CheckBox();
            this.chbSourceAddress = new System.Windows.Forms.CheckBox();
            this.pnlCaption = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.pnlSide = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.pnlLibrary = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.gridJ1939 = new EllaNor.Objects.NorvaBex();
            this.ColActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColJ1939Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEdit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNewJ1939)).BeginInit();
            this.pnlNewJ1939.SuspendLayout();
            this.pnlJ1939Start.SuspendLayout();
            this.pnlCaption.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            this.pnlSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLibrary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridJ1939)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlNewJ1939
            // 
            this.pnlNewJ1939.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.pnlNewJ1939.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNewJ1939.Controls.Add(this.pnlJ1939Start);
            this.pnlNewJ1939.Controls.Add(this.pnlCaption);
            this.pnlNewJ1939.Controls.Add(this.pnlButtons);
            this.pnlNewJ1939.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNewJ1939.Location = new System.Drawing.Point(258, 0);
            this.pnlNewJ1939.Name = "pnlNewJ1939";
            this.pnlNewJ1939.Size = new System.Drawing.Size(284, 308);
            this.pnlNewJ1939.TabIndex = 2;
            this.pnlNewJ1939.VisibleChanged += new System.EventHandler(this.pnlNewJ1939_VisibleChanged);
            // 
            // pnlJ1939Start
            // 
            this.pnlJ1939Start.Controls.Add(this.btnBrowsePGN);
            this.pnlJ1939Start.Controls.Add(this.tbPGN);
            this.pnlJ1939Start.Controls.Add(this.tbDestAddress);
            this.pnlJ1939Start.Controls.Add(this.tbSourceAddress);
            this.pnlJ1939Start.Controls.Add(this.chbPGN);
            this.pnlJ1939Start.Controls.Add(this.chbDestAddress);
            this.pnlJ1939Start.Controls.Add(this.chbSourceAddress);
            this.pnlJ1939Start.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlJ1939Start.Location = new System.Drawing.Point(0, 28);
            this.pnlJ1939Start.Name = "pnlJ1939Start";
            this.pnlJ1939Start.Size = new System.Drawing.Size(282, 241);
            this.pnlJ1939Start.TabIndex = 11;
            // 
            // btnBrowsePGN
            // 
            this.btnBrowsePGN.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnBrowsePGN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowsePGN.Location = new System.Drawing.Point(225, 155);
            this.btnBrowsePGN.Name = "btnBrowsePGN";
            this.btnBrowsePGN.Size = new System.Drawing.Size(31, 22);
            this.btnBrowsePGN.TabIndex = 15;
            this.btnBrowsePGN.Text = "...";
            this.btnBrowsePGN.UseVisualStyleBackColor = true;
            this.btnBrowsePGN.Visible = false;
            this.btnBrowsePGN.Click += new System.EventHandler(this.btnBrowsePGN_Click);
            // 
            // tbPGN
            // 
            this.tbPGN.Location = new System.Drawing.Point(142, 156);
            this.tbPGN.MaxLength = 6;
            this.tbPGN.Name = "tbPGN";
            this.tbPGN.Size = new System.Drawing.Size(77, 20);
            this.tbPGN.TabIndex = 14;
            this.tbPGN.Visible = false;
            this.tbPGN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSourceAddress_KeyPress);
            this.tbPGN.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbSourceAddress_KeyUp);
            // 
            // tbDestAddress
            // 
            this.tbDestAddress.Location = new System.Drawing.Point(142, 113);
            this.tbDestAddress.MaxLength = 4;
            this.tbDestAddress.Name = "tbDestAddress";
            this.tbDestAddress.Size = new System.Drawing.Size(114, 20);
            this.tbDestAddress.TabIndex = 13;
            this.tbDestAddress.Visible = false;
            this.tbDestAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSourceAddress_KeyPress);
            this.tbDestAddress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbSourceAddress_KeyUp);
            // 
            // tbSourceAddress
            // 
            this.tbSourceAddress.Location = new System.Drawing.Point(142, 73);
            this.tbSourceAddress.MaxLength = 4;
            this.tbSourceAddress.Name = "tbSourceAddress";
            this.tbSourceAddress.Size = new System.Drawing.Size(114, 20);
            this.tbSourceAddress.TabIndex = 12;
            this.tbSourceAddress.Visible = false;
            this.tbSourceAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSourceAddress_KeyPress);
            this.tbSourceAddress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbSourceAddress_KeyUp);
            // 
            // chbPGN
            // 
            this.chbPGN.AutoSize = true;
            this.chbPGN.Location = new System.Drawing.Point(16, 156);
            this.chbPGN.Name = "chbPGN";
            this.chbPGN.Size = new System.Drawing.Size(49, 17);
            this.chbPGN.TabIndex = 9;
            this.chbPGN.Text = "PGN";
            this.chbPGN.UseVisualStyleBackColor = true;
            this.chbPGN.CheckedChanged += new System.EventHandler(this.chbPGN_CheckedChanged);
            // 
            // chbDestAddress
            // 
            this.chbDestAddress.AutoSize = true;
            this.chbDestAddress.Location = new System.Drawing.Point(16, 116);
            this.chbDestAddress.Name = "chbDestAddress";
            this.chbDestAddress.Size = new System.Drawing.Size(120, 17);
            this.chbDestAddress.TabIndex = 8;
            this.chbDestAddress.Text = "Destination Address";
            this.chbDestAddress.UseVisualStyleBackColor = true;
            this.chbDestAddress.CheckedChanged += new System.EventHandler(this.chbDestAddress_CheckedChanged);
            // 
            // chbSourceAddress
            // 
            this.chbSourceAddress.AutoSize = true;
            this.chbSourceAddress.Location = new System.Drawing.Point(16, 76);
            this.chbSourceAddress.Name = "chbSourceAddress";
            this.chbSourceAddress.Size = new System.Drawing.Size(101, 17);
            this.chbSourceAddress.TabIndex = 7;
            this.chbSourceAddress.Text = "Source Address";
            this.chbSourceAddress.UseVisualStyleBackColor = true;
            this.chbSourceAddress.CheckedChanged += new System.EventHandler(this.chbSourceAddress_CheckedChanged);
            // 
            // pnlCaption
            // 
            this.pnlCaption.BackColor = System.Drawing.Color.PaleTurquoise;
            this.pnlCaption.Controls.Add(this.lblCaption);
            this.pnlCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCaption.Location = new System.Drawing.Point(0, 0);
            this.pnlCaption.Name = "pnlCaption";
            this.pnlCaption.Size = new System.Drawing.Size(282, 28);
            this.pnlCaption.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(12, 9);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(100, 15);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "J1939 Filter Type";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 269);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(282, 37);
            this.pnlButtons.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(217, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(54, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(153, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(58, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Add";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.gradientPanel1.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.gradientPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gradientPanel1.Controls.Add(this.gridJ1939);
            this.gradientPanel1.Controls.Add(this.pnlSide);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(258, 308);
            this.gradientPanel1.TabIndex = 9;
            // 
            // pnlSide
            // 
            this.pnlSide.Controls.Add(this.btnEdit);
            this.pnlSide.Controls.Add(this.btnAdd);
            this.pnlSide.Controls.Add(this.btnDel);
            this.pnlSide.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSide.Location = new System.Drawing.Point(220, 0);
            this.pnlSide.Name = "pnlSide";
            this.pnlSide.Size = new System.Drawing.Size(36, 306);
            this.pnlSide.TabIndex = 9;
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(3, 9);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(30, 30);
            this.btnAdd.TabIndex = 20;
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(3, 80);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(30, 30);
            this.btnDel.TabIndex = 19;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // pnlLibrary
            // 
            this.pnlLibrary.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.pnlLibrary.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.pnlLibrary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLibrary.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLibrary.Location = new System.Drawing.Point(2, 0);
            this.pnlLibrary.Name = "pnlLibrary";
            this.pnlLibrary.Size = new System.Drawing.Size(256, 308);
            this.pnlLibrary.TabIndex = 12;
            this.pnlLibrary.Visible = false;
            // 
            // gridJ1939
            // 
            this.gridJ1939.AllowUserToAddRows = false;
            this.gridJ1939.AllowUserToResizeRows = false;
            this.gridJ1939.BackgroundColor = System.Drawing.Color.White;
            this.gridJ1939.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridJ1939.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridJ1939.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridJ1939.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColActive,
            this.dataGridViewImageColumn1,
            this.ColJ1939Description});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSeaGreen;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridJ1939.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridJ1939.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridJ1939.Location = new System.Drawing.Point(0, 0);
            this.gridJ1939.Name = "gridJ1939";
            this.gridJ1939.RowHeadersVisible = false;
            this.gridJ1939.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PaleTurquoise;
            this.gridJ1939.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.gridJ1939.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridJ1939.Size = new System.Drawing.Size(220, 306);
            this.gridJ1939.TabIndex = 8;
            // 
            // ColActive
            // 
            this.ColActive.HeaderText = "Active";
            this.ColActive.Name = "ColActive";
            this.ColActive.Width = 45;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Width = 20;
            // 
            // ColJ1939Description
            // 
            this.ColJ1939Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColJ1939Description.DataPropertyName = "Name";
            this.ColJ1939Description.HeaderText = "Description";
            this.ColJ1939Description.Name = "ColJ1939Description";
            this.ColJ1939Description.ReadOnly = true;
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(3, 45);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(30, 30);
            this.btnEdit.TabIndex = 21;
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // FormJ1939
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 308);
            this.Controls.Add(this.pnlLibrary);
            this.Controls.Add(this.gradientPanel1);
            this.Controls.Add(this.pnlNewJ1939);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormJ1939";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormJ1939";
            this.Deactivate += new System.EventHandler(this.FormJ1939_Deactivate);
            this.Load += new System.EventHandler(this.FormJ1939_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlNewJ1939)).EndInit();
            this.pnlNewJ1939.ResumeLayout(false);
            this.pnlJ1939Start.ResumeLayout(false);
            this.pnlJ1939Start.PerformLayout();
            this.pnlCaption.ResumeLayout(false);
            this.pnlCaption.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.pnlSide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLibrary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridJ1939)).EndInit();
            this.ResumeLayout(false);

        }

        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlNewJ1939;
        private System.Windows.Forms.Panel pnlJ1939Start;
        private System.Windows.Forms.Panel pnlCaption;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private EllaNor.Objects.NorvaBex gridJ1939;
        private System.Windows.Forms.TextBox tbPGN;
        private System.Windows.Forms.TextBox tbDestAddress;
        private System.Windows.Forms.TextBox tbSourceAddress;
        private System.Windows.Forms.CheckBox chbPGN;
        private System.Windows.Forms.CheckBox chbDestAddress;
        private System.Windows.Forms.CheckBox chbSourceAddress;
        private System.Windows.Forms.Button btnBrowsePGN;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlLibrary;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColActive;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColJ1939Description;
        private System.Windows.Forms.Panel pnlSide;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnEdit;
    }
}
