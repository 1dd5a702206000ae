namespace EllaNor.Forms
{
    partial class FormImportDBC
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImportDBC));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip2 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.btnShowHideMsgs = new System.Windows.Forms.ToolStripButton();
            this.btnViewSelected = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbFind = new System.Windows.Forms.ToolStripTextBox();
            this.btnFindNext = new System.Windows.Forms.ToolStripButton();
            this.btnCheckSelected = new System.Windows.Forms.ToolStripButton();
            this.btnUnCheckSelected = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.gridDBC = new EllaNor.Objects.NorvaBex();
            this.Log = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.Label = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Units = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ident = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Transmitter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartBit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BitCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Factor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Offset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridMsg = new EllaNor.Objects.NorvaBex();
            this.LogMsg = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.MsgName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MsgIdent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dbcItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDBC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbcItemBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.ClickThrough = true;
            this.toolStrip2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Image = null;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnShowHideMsgs,
            this.btnViewSelected,
            this.toolStripSeparator3,
            this.tbFind,
            this.btnFindNext,
            this.btnCheckSelected,
            this.btnUnCheckSelected});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Office12Mode = false;
            this.toolStrip2.ShowCaption = false;
            this.toolStrip2.Size = new System.Drawing.Size(800, 31);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.ThemeName = "Office2016White";
            this.toolStrip2.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Metro;
            this.toolStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip2_ItemClicked);
            // 
            // btnShowHideMsgs
            // 
            this.btnShowHideMsgs.Checked = true;
            this.btnShowHideMsgs.CheckOnClick = true;
            this.btnShowHideMsgs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnShowHideMsgs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowHideMsgs.Image = ((System.Drawing.Image)(resources.GetObject("btnShowHideMsgs.Image")));
            this.btnShowHideMsgs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowHideMsgs.Name = "btnShowHideMsgs";
            this.btnShowHideMsgs.Size = new System.Drawing.Size(28, 28);
            this.btnShowHideMsgs.Text = "Open DBC";
            this.btnShowHideMsgs.ToolTipText = "Show/Hide Messages";
            this.btnShowHideMsgs.Click += new System.EventHandler(this.btnShowHideMsgs_Click);
            // 
            // btnViewSelected
            // 
            this.btnViewSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnViewSelected.Image = ((System.Drawing.Image)(resources.GetObject("btnViewSelected.Image")));
            this.btnViewSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewSelected.Name = "btnViewSelected";
            this.btnViewSelected.Size = new System.Drawing.Size(28, 28);
            this.btnViewSelected.Text = "Show Selected Only";
            this.btnViewSelected.Click += new System.EventHandler(this.btnViewSelected_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // tbFind
            // 
            this.tbFind.Name = "tbFind";
            this.tbFind.Size = new System.Drawing.Size(150, 31);
            this.tbFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFind_KeyPress);
            // 
            // btnFindNext
            // 
            this.btnFindNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFindNext.Image = ((System.Drawing.Image)(resources.GetObject("btnFindNext.Image")));
            this.btnFindNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.Size = new System.Drawing.Size(28, 28);
            this.btnFindNext.Text = "Find Text";
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            // 
            // btnCheckSelected
            // 
            this.btnCheckSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCheckSelected.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckSelected.Image")));
            this.btnCheckSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheckSelected.Name = "btnCheckSelected";
            this.btnCheckSelected.Size = new System.Drawing.Size(28, 28);
            this.btnCheckSelected.Text = "Check Selected";
            this.btnCheckSelected.Click += new System.EventHandler(this.btnCheckSelected_Click);
            // 
            // btnUnCheckSelected
            // 
            this.btnUnCheckSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUnCheckSelected.Image = ((System.Drawing.Image)(resources.GetObject("btnUnCheckSelected.Image")));
            this.btnUnCheckSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUnCheckSelected.Name = "btnUnCheckSelected";
            this.btnUnCheckSelected.Size = new System.Drawing.Size(28, 28);
            this.btnUnCheckSelected.Text = "Uncheck Selected";
            this.btnUnCheckSelected.Click += new System.EventHandler(this.btnUnCheckSelected_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(252, 31);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 419);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // gridDBC
            // 
            this.gridDBC.AllowUserToAddRows = false;
            this.gridDBC.AllowUserToResizeRows = false;
            this.gridDBC.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.gridDBC.BackgroundColor = System.Drawing.Color.White;
            this.gridDBC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridDBC.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridDBC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Log,
            this.ColImage,
            this.Label,
            this.Units,
            this.Ident,
            this.Message,
            this.Transmitter,
            this.DataType,
            this.StartBit,
            this.BitCount,
            this.Factor,
            this.Offset});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSeaGreen;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridDBC.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridDBC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDBC.Location = new System.Drawing.Point(252, 31);
            this.gridDBC.Name = "gridDBC";
            this.gridDBC.RowHeadersVisible = false;
            this.gridDBC.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PaleTurquoise;
            this.gridDBC.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.gridDBC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridDBC.Size = new System.Drawing.Size(548, 419);
            this.gridDBC.TabIndex = 4;
            this.gridDBC.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridDBC_CellClick);
            this.gridDBC.Enter += new System.EventHandler(this.gridDBC_Enter);
            this.gridDBC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridDBC_KeyPress);
            // 
            // Log
            // 
            this.Log.HeaderText = "Log";
            this.Log.Name = "Log";
            this.Log.Width = 31;
            // 
            // ColImage
            // 
            this.ColImage.HeaderText = "";
            this.ColImage.Image = ((System.Drawing.Image)(resources.GetObject("ColImage.Image")));
            this.ColImage.Name = "ColImage";
            this.ColImage.ReadOnly = true;
            this.ColImage.Width = 5;
            // 
            // Label
            // 
            this.Label.DataPropertyName = "Name";
            this.Label.HeaderText = "Label";
            this.Label.Name = "Label";
            this.Label.ReadOnly = true;
            this.Label.Width = 58;
            // 
            // Units
            // 
            this.Units.DataPropertyName = "Units";
            this.Units.HeaderText = "Units";
            this.Units.Name = "Units";
            this.Units.ReadOnly = true;
            this.Units.Width = 56;
            // 
            // Ident
            // 
            this.Ident.HeaderText = "Identifier";
            this.Ident.Name = "Ident";
            this.Ident.ReadOnly = true;
            this.Ident.Width = 72;
            // 
            // Message
            // 
            this.Message.HeaderText = "Message";
            this.Message.Name = "Message";
            this.Message.ReadOnly = true;
            this.Message.Width = 75;
            // 
            // Transmitter
            // 
            this.Transmitter.HeaderText = "Transmitter";
            this.Transmitter.Name = "Transmitter";
            this.Transmitter.ReadOnly = true;
            this.Transmitter.Width = 84;
            // 
            // DataType
            // 
            this.DataType.HeaderText = "DataType";
            this.DataType.Name = "DataType";
            this.DataType.ReadOnly = true;
            this.DataType.Width = 79;
            // 
            // StartBit
            // 
            this.StartBit.HeaderText = "Start Bit";
            this.StartBit.Name = "StartBit";
            this.StartBit.ReadOnly = true;
            this.StartBit.Width = 69;
            // 
            // BitCount
            // 
            this.BitCount.HeaderText = "Bit Count";
            this.BitCount.Name = "BitCount";
            this.BitCount.ReadOnly = true;
            this.BitCount.Width = 75;
            // 
            // Factor
            // 
            this.Factor.HeaderText = "Factor";
            this.Factor.Name = "Factor";
            this.Factor.ReadOnly = true;
            this.Factor.Width = 62;
            // 
            // Offset
            // 
            this.Offset.HeaderText = "Offset";
            this.Offset.Name = "Offset";
            this.Offset.ReadOnly = true;
            this.Offset.Width = 60;
            // 
            // gridMsg
            // 
            this.gridMsg.AllowUserToAddRows = false;
            this.gridMsg.AllowUserToResizeRows = false;
            this.gridMsg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.gridMsg.BackgroundColor = System.Drawing.Color.White;
            this.gridMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridMsg.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridMsg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMsg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LogMsg,
            this.dataGridViewImageColumn1,
            this.MsgName,
            this.MsgIdent});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSeaGreen;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridMsg.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridMsg.Dock = System.Windows.Forms.DockStyle.Left;
            this.gridMsg.Location = new System.Drawing.Point(0, 31);
            this.gridMsg.Name = "gridMsg";
            this.gridMsg.RowHeadersVisible = false;
            this.gridMsg.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PaleTurquoise;
            this.gridMsg.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.gridMsg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMsg.Size = new System.Drawing.Size(252, 419);
            this.gridMsg.TabIndex = 6;
            this.gridMsg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMsg_CellClick);
            this.gridMsg.Enter += new System.EventHandler(this.gridMsg_Enter);
            this.gridMsg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridMsg_KeyPress);
            // 
            // LogMsg
            // 
            this.LogMsg.HeaderText = "Log";
            this.LogMsg.Name = "LogMsg";
            this.LogMsg.Width = 31;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Width = 5;
            // 
            // MsgName
            // 
            this.MsgName.DataPropertyName = "Name";
            this.MsgName.HeaderText = "Message";
            this.MsgName.Name = "MsgName";
            this.MsgName.ReadOnly = true;
            this.MsgName.Width = 75;
            // 
            // MsgIdent
            // 
            this.MsgIdent.DataPropertyName = "Units";
            this.MsgIdent.HeaderText = "Identifier";
            this.MsgIdent.Name = "MsgIdent";
            this.MsgIdent.ReadOnly = true;
            this.MsgIdent.Width = 72;
            // 
            // dbcItemBindingSource
            // 
            this.dbcItemBindingSource.DataSource = typeof(FennoRel.FileObjects.DbcItem);
            // 
            // FormImportDBC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.gridDBC);
            this.Controls.Add(this.gridMsg);
            this.Controls.Add(this.toolStrip2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormImportDBC";
            this.Text = "FormImportDBC";
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDBC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbcItemBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private EllaNor.Objects.NorvaBex gridDBC;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStrip2;
        private System.Windows.Forms.ToolStripButton btnShowHideMsgs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripTextBox tbFind;
        private System.Windows.Forms.ToolStripButton btnFindNext;
        private System.Windows.Forms.BindingSource dbcItemBindingSource;
        private EllaNor.Objects.NorvaBex gridMsg;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Log;
        private System.Windows.Forms.DataGridViewImageColumn ColImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Label;
        private System.Windows.Forms.DataGridViewTextBoxColumn Units;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ident;
        private System.Windows.Forms.DataGridViewTextBoxColumn Message;
        private System.Windows.Forms.DataGridViewTextBoxColumn Transmitter;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartBit;
        private System.Windows.Forms.DataGridViewTextBoxColumn BitCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Factor;
        private System.Windows.Forms.DataGridViewTextBoxColumn Offset;
        private System.Windows.Forms.DataGridViewCheckBoxColumn LogMsg;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MsgName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MsgIdent;
        private System.Windows.Forms.ToolStripButton btnCheckSelected;
        private System.Windows.Forms.ToolStripButton btnUnCheckSelected;
        private System.Windows.Forms.ToolStripButton btnViewSelected;
    }
}
