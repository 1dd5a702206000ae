using FennoRel.Helpers;

namespace EllaNor.PopupForms {
    partial class FormFilters {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFilters));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.pnlSide = new System.Windows.Forms.Panel();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.gridSwFilters = new EllaNor.Objects.NorvaBex();
            this.colActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.colLowIdent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHighIdent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridHwFilters = new EllaNor.Objects.NorvaBex();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.colAccept = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colExtended = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colHwID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFilterType = new System.Windows.Forms.ComboBox();
            this.lblToId = new System.Windows.Forms.Label();
            this.lblCanLow = new System.Windows.Forms.Label();
            this.tbToID = new System.Windows.Forms.TextBox();
            this.tbFromID = new System.Windows.Forms.TextBox();
            this.pnlLibrary = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.pnlNewFilter = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.pnlFilterStart = new System.Windows.Forms.Panel();
            this.chbExtended = new System.Windows.Forms.CheckBox();
            this.chbAccept = new System.Windows.Forms.CheckBox();
            this.btnBrowseDBC = new System.Windows.Forms.Button();
            this.pnlCaption = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.pnlFilterType = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.rbSwFilters = new System.Windows.Forms.RadioButton();
            this.rbHwFilters = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            this.pnlSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSwFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHwFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLibrary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNewFilter)).BeginInit();
            this.pnlNewFilter.SuspendLayout();
            this.pnlFilterStart.SuspendLayout();
            this.pnlCaption.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFilterType)).BeginInit();
            this.pnlFilterType.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackColor = System.Drawing.Color.Transparent;
            this.gradientPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.gradientPanel1.BorderColor = System.Drawing.Color.MediumTurquoise;
            this.gradientPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gradientPanel1.Controls.Add(this.pnlSide);
            this.gradientPanel1.Controls.Add(this.gridSwFilters);
            this.gradientPanel1.Controls.Add(this.gridHwFilters);
            this.gradientPanel1.Controls.Add(this.btnOk);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(550, 285);
            this.gradientPanel1.TabIndex = 1;
            // 
            // pnlSide
            // 
            this.pnlSide.BackColor = System.Drawing.Color.White;
            this.pnlSide.Controls.Add(this.btnEdit);
            this.pnlSide.Controls.Add(this.btnDelete);
            this.pnlSide.Controls.Add(this.btnNew);
            this.pnlSide.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSide.Location = new System.Drawing.Point(512, 0);
            this.pnlSide.Name = "pnlSide";
            this.pnlSide.Size = new System.Drawing.Size(36, 283);
            this.pnlSide.TabIndex = 20;
            // 
            // btnEdit
            // 
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(3, 47);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(30, 30);
            this.btnEdit.TabIndex = 19;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(3, 84);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 30);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnNew
            // 
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(3, 8);
            this.btnNew.Margin = new System.Windows.Forms.Padding(0);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(30, 30);
            this.btnNew.TabIndex = 18;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // gridSwFilters
            // 
            this.gridSwFilters.AllowUserToAddRows = false;
            this.gridSwFilters.AllowUserToResizeRows = false;
            this.gridSwFilters.BackgroundColor = System.Drawing.Color.White;
            this.gridSwFilters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridSwFilters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridSwFilters.ColumnHeadersHeight = 21;
            this.gridSwFilters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridSwFilters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colActive,
            this.colImage,
            this.colLowIdent,
            this.colHighIdent});
            this.gridSwFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSwFilters.Location = new System.Drawing.Point(0, 0);
            this.gridSwFilters.Name = "gridSwFilters";
            this.gridSwFilters.ReadOnly = true;
            this.gridSwFilters.RowHeadersVisible = false;
            this.gridSwFilters.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridSwFilters.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.gridSwFilters.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PaleTurquoise;
            this.gridSwFilters.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.gridSwFilters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSwFilters.Size = new System.Drawing.Size(548, 283);
            this.gridSwFilters.TabIndex = 9;
            // 
            // colActive
            // 
            this.colActive.DataPropertyName = "Active";
            this.colActive.HeaderText = "Active";
            this.colActive.Name = "colActive";
            this.colActive.ReadOnly = true;
            this.colActive.Width = 45;
            // 
            // colImage
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = "null";
            this.colImage.DefaultCellStyle = dataGridViewCellStyle1;
            this.colImage.HeaderText = "";
            this.colImage.Image = ((System.Drawing.Image)(resources.GetObject("colImage.Image")));
            this.colImage.Name = "colImage";
            this.colImage.ReadOnly = true;
            this.colImage.Width = 20;
            // 
            // colLowIdent
            // 
            this.colLowIdent.HeaderText = "From CAN ID";
            this.colLowIdent.Name = "colLowIdent";
            this.colLowIdent.ReadOnly = true;
            // 
            // colHighIdent
            // 
            this.colHighIdent.HeaderText = "To CAN ID";
            this.colHighIdent.Name = "colHighIdent";
            this.colHighIdent.ReadOnly = true;
            // 
            // gridHwFilters
            // 
            this.gridHwFilters.AllowUserToAddRows = false;
            this.gridHwFilters.AllowUserToResizeRows = false;
            this.gridHwFilters.BackgroundColor = System.Drawing.Color.White;
            this.gridHwFilters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridHwFilters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridHwFilters.ColumnHeadersHeight = 21;
            this.gridHwFilters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridHwFilters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn2,
            this.colAccept,
            this.colExtended,
            this.colHwID});
            this.gridHwFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHwFilters.Location = new System.Drawing.Point(0, 0);
            this.gridHwFilters.Name = "gridHwFilters";
            this.gridHwFilters.ReadOnly = true;
            this.gridHwFilters.RowHeadersVisible = false;
            this.gridHwFilters.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridHwFilters.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.gridHwFilters.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PaleTurquoise;
            this.gridHwFilters.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.gridHwFilters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridHwFilters.Size = new System.Drawing.Size(548, 283);
            this.gridHwFilters.TabIndex = 21;
            this.gridHwFilters.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridHwFilters_CellFormatting);
            // 
            // dataGridViewImageColumn2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = "null";
            this.dataGridViewImageColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn2.Image")));
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Width = 20;
            // 
            // colAccept
            // 
            this.colAccept.DataPropertyName = "Accept";
            this.colAccept.HeaderText = "Accept";
            this.colAccept.Name = "colAccept";
            this.colAccept.ReadOnly = true;
            this.colAccept.Width = 45;
            // 
            // colExtended
            // 
            this.colExtended.DataPropertyName = "Extended";
            this.colExtended.HeaderText = "Extended";
            this.colExtended.Name = "colExtended";
            this.colExtended.ReadOnly = true;
            // 
            // colHwID
            // 
            this.colHwID.DataPropertyName = "IDLow";
            this.colHwID.HeaderText = "CAN ID";
            this.colHwID.Name = "colHwID";
            this.colHwID.ReadOnly = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(466, 257);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Type";
            this.label3.Visible = false;
            // 
            // cbFilterType
            // 
            this.cbFilterType.FormattingEnabled = true;
            this.cbFilterType.Items.AddRange(new object[] {
            "Pass",
            "Stop"});
            this.cbFilterType.Location = new System.Drawing.Point(30, 156);
            this.cbFilterType.Name = "cbFilterType";
            this.cbFilterType.Size = new System.Drawing.Size(82, 21);
            this.cbFilterType.TabIndex = 16;
            this.cbFilterType.Visible = false;
            // 
            // lblToId
            // 
            this.lblToId.AutoSize = true;
            this.lblToId.Location = new System.Drawing.Point(131, 56);
            this.lblToId.Name = "lblToId";
            this.lblToId.Size = new System.Drawing.Size(59, 13);
            this.lblToId.TabIndex = 15;
            this.lblToId.Text = "To CAN ID";
            // 
            // lblCanLow
            // 
            this.lblCanLow.AutoSize = true;
            this.lblCanLow.Location = new System.Drawing.Point(12, 56);
            this.lblCanLow.Name = "lblCanLow";
            this.lblCanLow.Size = new System.Drawing.Size(69, 13);
            this.lblCanLow.TabIndex = 14;
            this.lblCanLow.Text = "From CAN ID";
            // 
            // tbToID
            // 
            this.tbToID.Location = new System.Drawing.Point(134, 72);
            this.tbToID.Name = "tbToID";
            this.tbToID.Size = new System.Drawing.Size(100, 20);
            this.tbToID.TabIndex = 13;
            this.tbToID.Enter += new System.EventHandler(this.tbToID_Enter);
            this.tbToID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFromID_KeyPress);
            this.tbToID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbFromID_KeyUp);
            // 
            // tbFromID
            // 
            this.tbFromID.Location = new System.Drawing.Point(15, 72);
            this.tbFromID.Name = "tbFromID";
            this.tbFromID.Size = new System.Drawing.Size(100, 20);
            this.tbFromID.TabIndex = 12;
            this.tbFromID.Enter += new System.EventHandler(this.tbFromID_Enter);
            this.tbFromID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFromID_KeyPress);
            this.tbFromID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbFromID_KeyUp);
            // 
            // pnlLibrary
            // 
            this.pnlLibrary.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.pnlLibrary.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.pnlLibrary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLibrary.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLibrary.Location = new System.Drawing.Point(1, 0);
            this.pnlLibrary.Name = "pnlLibrary";
            this.pnlLibrary.Size = new System.Drawing.Size(265, 285);
            this.pnlLibrary.TabIndex = 13;
            this.pnlLibrary.Visible = false;
            // 
            // pnlNewFilter
            // 
            this.pnlNewFilter.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.pnlNewFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNewFilter.Controls.Add(this.pnlFilterStart);
            this.pnlNewFilter.Controls.Add(this.pnlCaption);
            this.pnlNewFilter.Controls.Add(this.pnlButtons);
            this.pnlNewFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNewFilter.Location = new System.Drawing.Point(266, 0);
            this.pnlNewFilter.Name = "pnlNewFilter";
            this.pnlNewFilter.Size = new System.Drawing.Size(284, 285);
            this.pnlNewFilter.TabIndex = 14;
            this.pnlNewFilter.Visible = false;
            // 
            // pnlFilterStart
            // 
            this.pnlFilterStart.BackColor = System.Drawing.Color.White;
            this.pnlFilterStart.Controls.Add(this.chbExtended);
            this.pnlFilterStart.Controls.Add(this.chbAccept);
            this.pnlFilterStart.Controls.Add(this.cbFilterType);
            this.pnlFilterStart.Controls.Add(this.lblToId);
            this.pnlFilterStart.Controls.Add(this.tbToID);
            this.pnlFilterStart.Controls.Add(this.tbFromID);
            this.pnlFilterStart.Controls.Add(this.label3);
            this.pnlFilterStart.Controls.Add(this.lblCanLow);
            this.pnlFilterStart.Controls.Add(this.btnBrowseDBC);
            this.pnlFilterStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterStart.Location = new System.Drawing.Point(0, 28);
            this.pnlFilterStart.Name = "pnlFilterStart";
            this.pnlFilterStart.Size = new System.Drawing.Size(282, 218);
            this.pnlFilterStart.TabIndex = 11;
            // 
            // chbExtended
            // 
            this.chbExtended.AutoSize = true;
            this.chbExtended.Location = new System.Drawing.Point(15, 147);
            this.chbExtended.Name = "chbExtended";
            this.chbExtended.Size = new System.Drawing.Size(71, 17);
            this.chbExtended.TabIndex = 19;
            this.chbExtended.Text = "Extended";
            this.chbExtended.UseVisualStyleBackColor = true;
            this.chbExtended.Visible = false;
            // 
            // chbAccept
            // 
            this.chbAccept.AutoSize = true;
            this.chbAccept.Checked = true;
            this.chbAccept.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAccept.Location = new System.Drawing.Point(15, 114);
            this.chbAccept.Name = "chbAccept";
            this.chbAccept.Size = new System.Drawing.Size(85, 17);
            this.chbAccept.TabIndex = 18;
            this.chbAccept.Text = "Accept Filter";
            this.chbAccept.UseVisualStyleBackColor = true;
            this.chbAccept.Visible = false;
            // 
            // btnBrowseDBC
            // 
            this.btnBrowseDBC.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnBrowseDBC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseDBC.Location = new System.Drawing.Point(240, 71);
            this.btnBrowseDBC.Name = "btnBrowseDBC";
            this.btnBrowseDBC.Size = new System.Drawing.Size(31, 22);
            this.btnBrowseDBC.TabIndex = 15;
            this.btnBrowseDBC.Text = "...";
            this.btnBrowseDBC.UseVisualStyleBackColor = true;
            this.btnBrowseDBC.Click += new System.EventHandler(this.btnBrowseDBC_Click);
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
            this.lblCaption.Size = new System.Drawing.Size(61, 15);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "CAN Filter";
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.White;
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 246);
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
            // btnAdd
            // 
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Location = new System.Drawing.Point(153, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(58, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = global::EllaNor.Properties.Resources.Filter_Dark_16;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // pnlFilterType
            // 
            this.pnlFilterType.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.pnlFilterType.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.pnlFilterType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFilterType.Controls.Add(this.panel1);
            this.pnlFilterType.Controls.Add(this.btnNext);
            this.pnlFilterType.Controls.Add(this.rbSwFilters);
            this.pnlFilterType.Controls.Add(this.rbHwFilters);
            this.pnlFilterType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterType.Location = new System.Drawing.Point(0, 0);
            this.pnlFilterType.Name = "pnlFilterType";
            this.pnlFilterType.Size = new System.Drawing.Size(1, 285);
            this.pnlFilterType.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0, 28);
            this.panel1.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select Filter Type";
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(175, 130);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 21;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // rbSwFilters
            // 
            this.rbSwFilters.AutoSize = true;
            this.rbSwFilters.Checked = true;
            this.rbSwFilters.Location = new System.Drawing.Point(14, 91);
            this.rbSwFilters.Name = "rbSwFilters";
            this.rbSwFilters.Size = new System.Drawing.Size(119, 17);
            this.rbSwFilters.TabIndex = 1;
            this.rbSwFilters.TabStop = true;
            this.rbSwFilters.Text = "Use Software Filters";
            this.rbSwFilters.UseVisualStyleBackColor = true;
            // 
            // rbHwFilters
            // 
            this.rbHwFilters.AutoSize = true;
            this.rbHwFilters.Location = new System.Drawing.Point(14, 60);
            this.rbHwFilters.Name = "rbHwFilters";
            this.rbHwFilters.Size = new System.Drawing.Size(123, 17);
            this.rbHwFilters.TabIndex = 0;
            this.rbHwFilters.Text = "Use Hardware Filters";
            this.rbHwFilters.UseVisualStyleBackColor = true;
            // 
            // FormFilters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 285);
            this.Controls.Add(this.pnlFilterType);
            this.Controls.Add(this.pnlLibrary);
            this.Controls.Add(this.pnlNewFilter);
            this.Controls.Add(this.gradientPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormFilters";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Filters";
            this.Deactivate += new System.EventHandler(this.FormFilters_Deactivate);
            this.Load += new System.EventHandler(this.FormFilters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.pnlSide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSwFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridHwFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLibrary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNewFilter)).EndInit();
            this.pnlNewFilter.ResumeLayout(false);
            this.pnlFilterStart.ResumeLayout(false);
            this.pnlFilterStart.PerformLayout();
            this.pnlCaption.ResumeLayout(false);
            this.pnlCaption.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFilterType)).EndInit();
            this.pnlFilterType.ResumeLayout(false);
            this.pnlFilterType.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private System.Windows.Forms.Button btnDelete;
        private EllaNor.Objects.NorvaBex gridSwFilters;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbFilterType;
        private System.Windows.Forms.Label lblToId;
        private System.Windows.Forms.Label lblCanLow;
        private System.Windows.Forms.TextBox tbToID;
        private System.Windows.Forms.TextBox tbFromID;
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlLibrary;
        private System.Windows.Forms.Panel pnlSide;
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlNewFilter;
        private System.Windows.Forms.Panel pnlFilterStart;
        private System.Windows.Forms.Button btnBrowseDBC;
        private System.Windows.Forms.Panel pnlCaption;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colActive;
        private System.Windows.Forms.DataGridViewImageColumn colImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLowIdent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHighIdent;
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlFilterType;
        private System.Windows.Forms.RadioButton rbHwFilters;
        private System.Windows.Forms.RadioButton rbSwFilters;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.CheckBox chbExtended;
        private System.Windows.Forms.CheckBox chbAccept;
        private EllaNor.Objects.NorvaBex gridHwFilters;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAccept;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colExtended;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHwID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
    }
}
