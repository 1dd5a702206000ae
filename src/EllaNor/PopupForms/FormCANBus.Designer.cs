namespace EllaNor.PopupForms
{
    partial class FormCANBus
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCANBus));
            this.cbBusType = new System.Windows.Forms.ComboBox();
            this.cbSpeed = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lCANSpeed = new System.Windows.Forms.Label();
            this.cbFDSpeed = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.chbNonIso = new System.Windows.Forms.CheckBox();
            this.pnlBus = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.cbUseBitTiming = new System.Windows.Forms.CheckBox();
            this.cbCANFDSpeed = new System.Windows.Forms.ComboBox();
            this.btnBitTiming = new System.Windows.Forms.Button();
            this.chbAutodetectSpeed = new System.Windows.Forms.CheckBox();
            this.chbSilentMode = new System.Windows.Forms.CheckBox();
            this.lCanFDSpeed = new System.Windows.Forms.Label();
            this.pnlFilters = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.gridHwFilters = new EllaNor.Objects.NorvaBex();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.colAccept = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colExtended = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colHwID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlSide = new System.Windows.Forms.Panel();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlCompatible = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlNewFilter = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.pnlFilterStart = new System.Windows.Forms.Panel();
            this.chbExtended = new System.Windows.Forms.CheckBox();
            this.chbAccept = new System.Windows.Forms.CheckBox();
            this.cbFilterType = new System.Windows.Forms.ComboBox();
            this.lblToId = new System.Windows.Forms.Label();
            this.tbToID = new System.Windows.Forms.TextBox();
            this.tbFromID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCanLow = new System.Windows.Forms.Label();
            this.btnBrowseDBC = new System.Windows.Forms.Button();
            this.pnlCaption = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.pnlLibrary = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.cANBusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBus)).BeginInit();
            this.pnlBus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFilters)).BeginInit();
            this.pnlFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHwFilters)).BeginInit();
            this.pnlSide.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlCompatible.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNewFilter)).BeginInit();
            this.pnlNewFilter.SuspendLayout();
            this.pnlFilterStart.SuspendLayout();
            this.pnlCaption.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLibrary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cANBusBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // cbBusType
            // 
            this.cbBusType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBusType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBusType.FormattingEnabled = true;
            this.cbBusType.Items.AddRange(new object[] {
            "CAN",
            "CANFD"});
            this.cbBusType.Location = new System.Drawing.Point(6, 24);
            this.cbBusType.Name = "cbBusType";
            this.cbBusType.Size = new System.Drawing.Size(241, 21);
            this.cbBusType.TabIndex = 0;
            this.cbBusType.SelectedIndexChanged += new System.EventHandler(this.cbBusType_SelectedIndexChanged);
            // 
            // cbSpeed
            // 
            this.cbSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpeed.FormattingEnabled = true;
            this.cbSpeed.Items.AddRange(new object[] {
            "100 Kbit",
            "125 Kbit",
            "250 Kbit",
            "500 Kbit",
            "1000 Kbit"});
            this.cbSpeed.Location = new System.Drawing.Point(6, 110);
            this.cbSpeed.Name = "cbSpeed";
            this.cbSpeed.Size = new System.Drawing.Size(158, 21);
            this.cbSpeed.TabIndex = 2;
            this.cbSpeed.SelectedIndexChanged += new System.EventHandler(this.cbSpeed_SelectedIndexChanged);
            this.cbSpeed.Click += new System.EventHandler(this.cbSpeed_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Type";
            // 
            // lCANSpeed
            // 
            this.lCANSpeed.AutoSize = true;
            this.lCANSpeed.Location = new System.Drawing.Point(3, 93);
            this.lCANSpeed.Name = "lCANSpeed";
            this.lCANSpeed.Size = new System.Drawing.Size(61, 13);
            this.lCANSpeed.TabIndex = 3;
            this.lCANSpeed.Text = "CAN speed";
            // 
            // cbFDSpeed
            // 
            this.cbFDSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFDSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFDSpeed.FormattingEnabled = true;
            this.cbFDSpeed.Items.AddRange(new object[] {
            "1 Mbit",
            "2 Mbit",
            "4 Mbit",
            "5 Mbit",
            "8 Mbit"});
            this.cbFDSpeed.Location = new System.Drawing.Point(94, 110);
            this.cbFDSpeed.Name = "cbFDSpeed";
            this.cbFDSpeed.Size = new System.Drawing.Size(156, 21);
            this.cbFDSpeed.TabIndex = 3;
            this.cbFDSpeed.SelectedIndexChanged += new System.EventHandler(this.cbSpeed_SelectedIndexChanged);
            this.cbFDSpeed.Click += new System.EventHandler(this.cbSpeed_SelectedIndexChanged);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(172, 214);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chbNonIso
            // 
            this.chbNonIso.AutoSize = true;
            this.chbNonIso.Location = new System.Drawing.Point(98, 72);
            this.chbNonIso.Name = "chbNonIso";
            this.chbNonIso.Size = new System.Drawing.Size(105, 17);
            this.chbNonIso.TabIndex = 4;
            this.chbNonIso.Text = "CAN FD Non Iso";
            this.chbNonIso.UseVisualStyleBackColor = true;
            // 
            // pnlBus
            // 
            this.pnlBus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBus.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.pnlBus.BorderColor = System.Drawing.Color.Transparent;
            this.pnlBus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBus.Controls.Add(this.cbUseBitTiming);
            this.pnlBus.Controls.Add(this.cbCANFDSpeed);
            this.pnlBus.Controls.Add(this.btnBitTiming);
            this.pnlBus.Controls.Add(this.chbAutodetectSpeed);
            this.pnlBus.Controls.Add(this.chbSilentMode);
            this.pnlBus.Controls.Add(this.lCanFDSpeed);
            this.pnlBus.Controls.Add(this.cbFDSpeed);
            this.pnlBus.Controls.Add(this.lCANSpeed);
            this.pnlBus.Controls.Add(this.label1);
            this.pnlBus.Controls.Add(this.cbSpeed);
            this.pnlBus.Controls.Add(this.cbBusType);
            this.pnlBus.Controls.Add(this.btnOk);
            this.pnlBus.Controls.Add(this.chbNonIso);
            this.pnlBus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBus.Location = new System.Drawing.Point(3, 3);
            this.pnlBus.Name = "pnlBus";
            this.pnlBus.Size = new System.Drawing.Size(255, 243);
            this.pnlBus.TabIndex = 9;
            // 
            // cbUseBitTiming
            // 
            this.cbUseBitTiming.AutoSize = true;
            this.cbUseBitTiming.Location = new System.Drawing.Point(6, 137);
            this.cbUseBitTiming.Name = "cbUseBitTiming";
            this.cbUseBitTiming.Size = new System.Drawing.Size(94, 17);
            this.cbUseBitTiming.TabIndex = 12;
            this.cbUseBitTiming.Text = "Use Bit Timing";
            this.cbUseBitTiming.UseVisualStyleBackColor = true;
            this.cbUseBitTiming.CheckedChanged += new System.EventHandler(this.cbUseBitTiming_CheckedChanged);
            // 
            // cbCANFDSpeed
            // 
            this.cbCANFDSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCANFDSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCANFDSpeed.FormattingEnabled = true;
            this.cbCANFDSpeed.Items.AddRange(new object[] {
            "500 Kbit",
            "1000 Kbit"});
            this.cbCANFDSpeed.Location = new System.Drawing.Point(96, 135);
            this.cbCANFDSpeed.Name = "cbCANFDSpeed";
            this.cbCANFDSpeed.Size = new System.Drawing.Size(158, 21);
            this.cbCANFDSpeed.TabIndex = 11;
            this.cbCANFDSpeed.SelectedIndexChanged += new System.EventHandler(this.cbCANFDSpeed_SelectedIndexChanged);
            this.cbCANFDSpeed.Click += new System.EventHandler(this.cbSpeed_SelectedIndexChanged);
            // 
            // btnBitTiming
            // 
            this.btnBitTiming.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBitTiming.Location = new System.Drawing.Point(6, 214);
            this.btnBitTiming.Name = "btnBitTiming";
            this.btnBitTiming.Size = new System.Drawing.Size(75, 23);
            this.btnBitTiming.TabIndex = 10;
            this.btnBitTiming.Text = "Bit Timing";
            this.btnBitTiming.UseVisualStyleBackColor = true;
            this.btnBitTiming.Click += new System.EventHandler(this.btnBitTiming_Click);
            // 
            // chbAutodetectSpeed
            // 
            this.chbAutodetectSpeed.AutoSize = true;
            this.chbAutodetectSpeed.Location = new System.Drawing.Point(6, 51);
            this.chbAutodetectSpeed.Name = "chbAutodetectSpeed";
            this.chbAutodetectSpeed.Size = new System.Drawing.Size(130, 17);
            this.chbAutodetectSpeed.TabIndex = 9;
            this.chbAutodetectSpeed.Text = "Autodetect bus speed";
            this.chbAutodetectSpeed.UseVisualStyleBackColor = true;
            this.chbAutodetectSpeed.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            // 
            // chbSilentMode
            // 
            this.chbSilentMode.AutoSize = true;
            this.chbSilentMode.Location = new System.Drawing.Point(6, 72);
            this.chbSilentMode.Name = "chbSilentMode";
            this.chbSilentMode.Size = new System.Drawing.Size(82, 17);
            this.chbSilentMode.TabIndex = 8;
            this.chbSilentMode.Text = "Silent Mode";
            this.chbSilentMode.UseVisualStyleBackColor = true;
            // 
            // lCanFDSpeed
            // 
            this.lCanFDSpeed.AutoSize = true;
            this.lCanFDSpeed.Location = new System.Drawing.Point(91, 93);
            this.lCanFDSpeed.Name = "lCanFDSpeed";
            this.lCanFDSpeed.Size = new System.Drawing.Size(78, 13);
            this.lCanFDSpeed.TabIndex = 7;
            this.lCanFDSpeed.Text = "CAN FD speed";
            // 
            // pnlFilters
            // 
            this.pnlFilters.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilters.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.pnlFilters.BorderColor = System.Drawing.Color.Transparent;
            this.pnlFilters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pnlFilters.Controls.Add(this.gridHwFilters);
            this.pnlFilters.Controls.Add(this.pnlSide);
            this.pnlFilters.Controls.Add(this.button1);
            this.pnlFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilters.Location = new System.Drawing.Point(3, 3);
            this.pnlFilters.Name = "pnlFilters";
            this.pnlFilters.Size = new System.Drawing.Size(255, 243);
            this.pnlFilters.TabIndex = 10;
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
            this.gridHwFilters.RowHeadersVisible = false;
            this.gridHwFilters.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridHwFilters.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.gridHwFilters.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.PaleTurquoise;
            this.gridHwFilters.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.gridHwFilters.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridHwFilters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridHwFilters.Size = new System.Drawing.Size(219, 243);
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
            this.dataGridViewImageColumn2.Width = 20;
            // 
            // colAccept
            // 
            this.colAccept.DataPropertyName = "Accept";
            this.colAccept.HeaderText = "Accept";
            this.colAccept.Name = "colAccept";
            this.colAccept.Width = 50;
            // 
            // colExtended
            // 
            this.colExtended.DataPropertyName = "Extended";
            this.colExtended.HeaderText = "Extended";
            this.colExtended.Name = "colExtended";
            this.colExtended.Width = 60;
            // 
            // colHwID
            // 
            this.colHwID.DataPropertyName = "IDLow";
            this.colHwID.HeaderText = "CAN ID";
            this.colHwID.Name = "colHwID";
            this.colHwID.ReadOnly = true;
            this.colHwID.Width = 88;
            // 
            // pnlSide
            // 
            this.pnlSide.BackColor = System.Drawing.Color.White;
            this.pnlSide.Controls.Add(this.btnEdit);
            this.pnlSide.Controls.Add(this.btnDelete);
            this.pnlSide.Controls.Add(this.btnNew);
            this.pnlSide.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSide.Location = new System.Drawing.Point(219, 0);
            this.pnlSide.Name = "pnlSide";
            this.pnlSide.Size = new System.Drawing.Size(36, 243);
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
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(173, 217);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(269, 275);
            this.tabControl1.TabIndex = 14;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnlBus);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(261, 249);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnlCompatible);
            this.tabPage2.Controls.Add(this.pnlNewFilter);
            this.tabPage2.Controls.Add(this.pnlLibrary);
            this.tabPage2.Controls.Add(this.pnlFilters);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(261, 249);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "HW Filters";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnlCompatible
            // 
            this.pnlCompatible.Controls.Add(this.label2);
            this.pnlCompatible.Location = new System.Drawing.Point(0, 0);
            this.pnlCompatible.Name = "pnlCompatible";
            this.pnlCompatible.Size = new System.Drawing.Size(255, 184);
            this.pnlCompatible.TabIndex = 20;
            this.pnlCompatible.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(208, 39);
            this.label2.TabIndex = 0;
            this.label2.Text = "Hardware Filters are not compatible with \r\ncommon filters. Remove the common filt" +
    "ers\r\nfirst";
            // 
            // pnlNewFilter
            // 
            this.pnlNewFilter.BorderColor = System.Drawing.Color.Transparent;
            this.pnlNewFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pnlNewFilter.Controls.Add(this.pnlFilterStart);
            this.pnlNewFilter.Controls.Add(this.pnlCaption);
            this.pnlNewFilter.Controls.Add(this.pnlButtons);
            this.pnlNewFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNewFilter.Location = new System.Drawing.Point(-166, 3);
            this.pnlNewFilter.Name = "pnlNewFilter";
            this.pnlNewFilter.Size = new System.Drawing.Size(202, 243);
            this.pnlNewFilter.TabIndex = 15;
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
            this.pnlFilterStart.Size = new System.Drawing.Size(202, 178);
            this.pnlFilterStart.TabIndex = 11;
            // 
            // chbExtended
            // 
            this.chbExtended.AutoSize = true;
            this.chbExtended.Location = new System.Drawing.Point(15, 87);
            this.chbExtended.Name = "chbExtended";
            this.chbExtended.Size = new System.Drawing.Size(71, 17);
            this.chbExtended.TabIndex = 19;
            this.chbExtended.Text = "Extended";
            this.chbExtended.UseVisualStyleBackColor = true;
            // 
            // chbAccept
            // 
            this.chbAccept.AutoSize = true;
            this.chbAccept.Checked = true;
            this.chbAccept.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAccept.Location = new System.Drawing.Point(15, 64);
            this.chbAccept.Name = "chbAccept";
            this.chbAccept.Size = new System.Drawing.Size(85, 17);
            this.chbAccept.TabIndex = 18;
            this.chbAccept.Text = "Accept Filter";
            this.chbAccept.UseVisualStyleBackColor = true;
            this.chbAccept.Visible = false;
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
            this.lblToId.Location = new System.Drawing.Point(95, 9);
            this.lblToId.Name = "lblToId";
            this.lblToId.Size = new System.Drawing.Size(59, 13);
            this.lblToId.TabIndex = 15;
            this.lblToId.Text = "To CAN ID";
            this.lblToId.Visible = false;
            // 
            // tbToID
            // 
            this.tbToID.Location = new System.Drawing.Point(98, 25);
            this.tbToID.Name = "tbToID";
            this.tbToID.Size = new System.Drawing.Size(100, 20);
            this.tbToID.TabIndex = 13;
            this.tbToID.Visible = false;
            // 
            // tbFromID
            // 
            this.tbFromID.Location = new System.Drawing.Point(15, 36);
            this.tbFromID.Name = "tbFromID";
            this.tbFromID.Size = new System.Drawing.Size(100, 20);
            this.tbFromID.TabIndex = 12;
            this.tbFromID.Enter += new System.EventHandler(this.tbFromID_Enter);
            this.tbFromID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFromID_KeyPress);
            this.tbFromID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbFromID_KeyUp);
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
            // lblCanLow
            // 
            this.lblCanLow.AutoSize = true;
            this.lblCanLow.Location = new System.Drawing.Point(12, 20);
            this.lblCanLow.Name = "lblCanLow";
            this.lblCanLow.Size = new System.Drawing.Size(43, 13);
            this.lblCanLow.TabIndex = 14;
            this.lblCanLow.Text = "CAN ID";
            // 
            // btnBrowseDBC
            // 
            this.btnBrowseDBC.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnBrowseDBC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseDBC.Location = new System.Drawing.Point(123, 36);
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
            this.pnlCaption.Size = new System.Drawing.Size(202, 28);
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
            this.pnlButtons.Location = new System.Drawing.Point(0, 206);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(202, 37);
            this.pnlButtons.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(141, 8);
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
            this.btnAdd.Location = new System.Drawing.Point(68, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(58, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlLibrary
            // 
            this.pnlLibrary.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.pnlLibrary.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.pnlLibrary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pnlLibrary.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLibrary.Location = new System.Drawing.Point(36, 3);
            this.pnlLibrary.Name = "pnlLibrary";
            this.pnlLibrary.Size = new System.Drawing.Size(222, 243);
            this.pnlLibrary.TabIndex = 16;
            this.pnlLibrary.Visible = false;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackColor = System.Drawing.Color.Transparent;
            this.gradientPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.gradientPanel1.BorderColor = System.Drawing.Color.MediumTurquoise;
            this.gradientPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gradientPanel1.Controls.Add(this.tabControl1);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(271, 277);
            this.gradientPanel1.TabIndex = 15;
            // 
            // cANBusBindingSource
            // 
            this.cANBusBindingSource.DataSource = typeof(EllaNor.Busses.CANBus);
            this.cANBusBindingSource.CurrentChanged += new System.EventHandler(this.cANBusBindingSource_CurrentChanged);
            // 
            // FormCANBus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 277);
            this.ControlBox = false;
            this.Controls.Add(this.gradientPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCANBus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Bus";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.BusPopup_Deactivate);
            this.Load += new System.EventHandler(this.FormCANBus_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBus)).EndInit();
            this.pnlBus.ResumeLayout(false);
            this.pnlBus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFilters)).EndInit();
            this.pnlFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridHwFilters)).EndInit();
            this.pnlSide.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.pnlCompatible.ResumeLayout(false);
            this.pnlCompatible.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNewFilter)).EndInit();
            this.pnlNewFilter.ResumeLayout(false);
            this.pnlFilterStart.ResumeLayout(false);
            this.pnlFilterStart.PerformLayout();
            this.pnlCaption.ResumeLayout(false);
            this.pnlCaption.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLibrary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cANBusBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.ComboBox cbSpeed;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lCANSpeed;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.BindingSource cANBusBindingSource;
        public System.Windows.Forms.ComboBox cbBusType;
        public System.Windows.Forms.ComboBox cbFDSpeed;
        public System.Windows.Forms.CheckBox chbNonIso;
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlBus;
        private System.Windows.Forms.Label lCanFDSpeed;
        public System.Windows.Forms.CheckBox chbSilentMode;
        public System.Windows.Forms.CheckBox chbAutodetectSpeed;
        private System.Windows.Forms.Button btnBitTiming;
        public System.Windows.Forms.ComboBox cbCANFDSpeed;
        public System.Windows.Forms.CheckBox cbUseBitTiming;
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlFilters;
        private System.Windows.Forms.Panel pnlSide;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnNew;
        private EllaNor.Objects.NorvaBex gridHwFilters;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlNewFilter;
        private System.Windows.Forms.Panel pnlFilterStart;
        private System.Windows.Forms.CheckBox chbExtended;
        private System.Windows.Forms.CheckBox chbAccept;
        private System.Windows.Forms.ComboBox cbFilterType;
        private System.Windows.Forms.Label lblToId;
        private System.Windows.Forms.TextBox tbToID;
        private System.Windows.Forms.TextBox tbFromID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCanLow;
        private System.Windows.Forms.Button btnBrowseDBC;
        private System.Windows.Forms.Panel pnlCaption;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAdd;
        private Syncfusion.Windows.Forms.Tools.GradientPanel pnlLibrary;
        private System.Windows.Forms.Panel pnlCompatible;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAccept;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colExtended;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHwID;
    }
}
