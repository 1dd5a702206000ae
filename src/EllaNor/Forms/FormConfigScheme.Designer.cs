namespace EllaNor.Forms
{
    partial class FormConfigScheme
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigScheme));
            this.imageList24 = new System.Windows.Forms.ImageList(this.components);
            this.cMenuDelete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dlgOpenDBC = new System.Windows.Forms.OpenFileDialog();
            this.dlgOpenA2L = new System.Windows.Forms.OpenFileDialog();
            this.pnlLayoutContainer = new System.Windows.Forms.Panel();
            this.btnBusConfig = new System.Windows.Forms.Button();
            this.picGear = new System.Windows.Forms.PictureBox();
            this.btnLogAll = new System.Windows.Forms.Button();
            this.gradientPanel2 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.picUp = new System.Windows.Forms.PictureBox();
            this.picDrag1 = new System.Windows.Forms.PictureBox();
            this.picDown = new System.Windows.Forms.PictureBox();
            this.picDrag = new System.Windows.Forms.PictureBox();
            this.btnSDCard = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel10 = new System.Windows.Forms.Panel();
            this.pnlDeviceCfg = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPartitions = new System.Windows.Forms.Button();
            this.btnEncrypt = new System.Windows.Forms.Button();
            this.btnFTP = new System.Windows.Forms.Button();
            this.btnSleep = new System.Windows.Forms.Button();
            this.btnS3 = new System.Windows.Forms.Button();
            this.btnTriggers = new System.Windows.Forms.Button();
            this.btnUSB = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlLogging = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.baseBlockBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cMenuDelete.SuspendLayout();
            this.pnlLayoutContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel2)).BeginInit();
            this.gradientPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDrag1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDrag)).BeginInit();
            this.panel10.SuspendLayout();
            this.pnlDeviceCfg.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlLogging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseBlockBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList24
            // 
            this.imageList24.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList24.ImageStream")));
            this.imageList24.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList24.Images.SetKeyName(0, "Edit selected configuration 24.png");
            this.imageList24.Images.SetKeyName(1, "Start logging data 24.png");
            this.imageList24.Images.SetKeyName(2, "DBC File Icon 24.png");
            this.imageList24.Images.SetKeyName(3, "Open - Load Fibex File 24.png");
            this.imageList24.Images.SetKeyName(4, "ODX File Icon 24.png");
            this.imageList24.Images.SetKeyName(5, "A2L File Icon 24.png");
            this.imageList24.Images.SetKeyName(6, "nodes.png");
            this.imageList24.Images.SetKeyName(7, "A2L File Icon 24.png");
            this.imageList24.Images.SetKeyName(8, "CAN Error.png");
            this.imageList24.Images.SetKeyName(9, "Filter 24.png");
            this.imageList24.Images.SetKeyName(10, "set to sd green.png");
            this.imageList24.Images.SetKeyName(11, "Show Configuration triggers 24.png");
            this.imageList24.Images.SetKeyName(12, "Filter Dark.png");
            this.imageList24.Images.SetKeyName(13, "Digital Channel Item 24 2.png");
            this.imageList24.Images.SetKeyName(14, "Analogue Channel Item 24 2.png");
            this.imageList24.Images.SetKeyName(15, "Accelerometer.png");
            this.imageList24.Images.SetKeyName(16, "Gyro.png");
            this.imageList24.Images.SetKeyName(17, "Satellite.png");
            this.imageList24.Images.SetKeyName(18, "Insert CAN Message 24.png");
            this.imageList24.Images.SetKeyName(19, "LoggerInfo.png");
            this.imageList24.Images.SetKeyName(20, "security1.png");
            this.imageList24.Images.SetKeyName(21, "Show only data that is uploaded to server 24.png");
            this.imageList24.Images.SetKeyName(22, "table.png");
            this.imageList24.Images.SetKeyName(23, "CAN Viewer.png");
            this.imageList24.Images.SetKeyName(24, "Show only data that is uploaded to server 24.png");
            this.imageList24.Images.SetKeyName(25, "Message.png");
            this.imageList24.Images.SetKeyName(26, "CAN Viewer Gray.png");
            this.imageList24.Images.SetKeyName(27, "nodes_filter.png");
            // 
            // cMenuDelete
            // 
            this.cMenuDelete.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cMenuDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.cMenuDelete.Name = "cMenuDelete";
            this.cMenuDelete.Size = new System.Drawing.Size(116, 34);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(115, 30);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // dlgOpenDBC
            // 
            this.dlgOpenDBC.Filter = "DBC Files|*.dbc";
            // 
            // dlgOpenA2L
            // 
            this.dlgOpenA2L.Filter = "A2L Files|*.a2l";
            // 
            // pnlLayoutContainer
            // 
            this.pnlLayoutContainer.AutoSize = true;
            this.pnlLayoutContainer.Controls.Add(this.btnBusConfig);
            this.pnlLayoutContainer.Controls.Add(this.picGear);
            this.pnlLayoutContainer.Controls.Add(this.btnLogAll);
            this.pnlLayoutContainer.Controls.Add(this.gradientPanel2);
            this.pnlLayoutContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLayoutContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlLayoutContainer.Name = "pnlLayoutContainer";
            this.pnlLayoutContainer.Size = new System.Drawing.Size(513, 427);
            this.pnlLayoutContainer.TabIndex = 13;
            this.pnlLayoutContainer.MouseEnter += new System.EventHandler(this.pnlLayoutContainer_MouseEnter);
            // 
            // btnBusConfig
            // 
            this.btnBusConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnBusConfig.FlatAppearance.BorderColor = System.Drawing.Color.MediumTurquoise;
            this.btnBusConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBusConfig.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBusConfig.Image = global::EllaNor.Properties.Resources.nodes;
            this.btnBusConfig.Location = new System.Drawing.Point(32, 172);
            this.btnBusConfig.Name = "btnBusConfig";
            this.btnBusConfig.Size = new System.Drawing.Size(55, 50);
            this.btnBusConfig.TabIndex = 23;
            this.btnBusConfig.Tag = "LogAll";
            this.btnBusConfig.Text = "Bus";
            this.btnBusConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBusConfig.UseVisualStyleBackColor = false;
            this.btnBusConfig.Visible = false;
            // 
            // picGear
            // 
            this.picGear.Image = ((System.Drawing.Image)(resources.GetObject("picGear.Image")));
            this.picGear.Location = new System.Drawing.Point(192, 116);
            this.picGear.Name = "picGear";
            this.picGear.Size = new System.Drawing.Size(10, 10);
            this.picGear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picGear.TabIndex = 22;
            this.picGear.TabStop = false;
            this.picGear.Visible = false;
            // 
            // btnLogAll
            // 
            this.btnLogAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnLogAll.FlatAppearance.BorderColor = System.Drawing.Color.MediumTurquoise;
            this.btnLogAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogAll.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogAll.ImageIndex = 1;
            this.btnLogAll.ImageList = this.imageList24;
            this.btnLogAll.Location = new System.Drawing.Point(32, 116);
            this.btnLogAll.Name = "btnLogAll";
            this.btnLogAll.Size = new System.Drawing.Size(55, 50);
            this.btnLogAll.TabIndex = 20;
            this.btnLogAll.Tag = "LogAll";
            this.btnLogAll.Text = "Log All";
            this.btnLogAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnLogAll.UseVisualStyleBackColor = false;
            this.btnLogAll.Visible = false;
            // 
            // gradientPanel2
            // 
            this.gradientPanel2.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.gradientPanel2.BorderColor = System.Drawing.Color.MediumTurquoise;
            this.gradientPanel2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gradientPanel2.Controls.Add(this.picUp);
            this.gradientPanel2.Controls.Add(this.picDrag1);
            this.gradientPanel2.Controls.Add(this.picDown);
            this.gradientPanel2.Controls.Add(this.picDrag);
            this.gradientPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientPanel2.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel2.Name = "gradientPanel2";
            this.gradientPanel2.Size = new System.Drawing.Size(513, 66);
            this.gradientPanel2.TabIndex = 17;
            this.gradientPanel2.Visible = false;
            // 
            // picUp
            // 
            this.picUp.Image = ((System.Drawing.Image)(resources.GetObject("picUp.Image")));
            this.picUp.Location = new System.Drawing.Point(257, 35);
            this.picUp.Name = "picUp";
            this.picUp.Size = new System.Drawing.Size(16, 16);
            this.picUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picUp.TabIndex = 21;
            this.picUp.TabStop = false;
            this.picUp.Visible = false;
            // 
            // picDrag1
            // 
            this.picDrag1.Image = ((System.Drawing.Image)(resources.GetObject("picDrag1.Image")));
            this.picDrag1.Location = new System.Drawing.Point(170, 12);
            this.picDrag1.Name = "picDrag1";
            this.picDrag1.Size = new System.Drawing.Size(30, 42);
            this.picDrag1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDrag1.TabIndex = 13;
            this.picDrag1.TabStop = false;
            // 
            // picDown
            // 
            this.picDown.Image = ((System.Drawing.Image)(resources.GetObject("picDown.Image")));
            this.picDown.Location = new System.Drawing.Point(257, 13);
            this.picDown.Name = "picDown";
            this.picDown.Size = new System.Drawing.Size(16, 16);
            this.picDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDown.TabIndex = 20;
            this.picDown.TabStop = false;
            this.picDown.Visible = false;
            // 
            // picDrag
            // 
            this.picDrag.Image = ((System.Drawing.Image)(resources.GetObject("picDrag.Image")));
            this.picDrag.Location = new System.Drawing.Point(102, 13);
            this.picDrag.Name = "picDrag";
            this.picDrag.Size = new System.Drawing.Size(30, 42);
            this.picDrag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDrag.TabIndex = 12;
            this.picDrag.TabStop = false;
            // 
            // btnSDCard
            // 
            this.btnSDCard.AutoSize = true;
            this.btnSDCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnSDCard.FlatAppearance.BorderColor = System.Drawing.Color.MediumTurquoise;
            this.btnSDCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSDCard.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSDCard.ImageIndex = 10;
            this.btnSDCard.ImageList = this.imageList1;
            this.btnSDCard.Location = new System.Drawing.Point(3, 3);
            this.btnSDCard.Name = "btnSDCard";
            this.btnSDCard.Size = new System.Drawing.Size(60, 50);
            this.btnSDCard.TabIndex = 7;
            this.btnSDCard.Text = "Storage";
            this.btnSDCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSDCard.UseVisualStyleBackColor = false;
            this.btnSDCard.Click += new System.EventHandler(this.btnSDCard_Click);
            this.btnSDCard.MouseEnter += new System.EventHandler(this.btnOn_MouseEnter);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "live data.png");
            this.imageList1.Images.SetKeyName(1, "live data gray.png");
            this.imageList1.Images.SetKeyName(2, "logger sleep disabled.png");
            this.imageList1.Images.SetKeyName(3, "logger sleep.png");
            this.imageList1.Images.SetKeyName(4, "FTP gray.png");
            this.imageList1.Images.SetKeyName(5, "FTP.png");
            this.imageList1.Images.SetKeyName(6, "Security gray.png");
            this.imageList1.Images.SetKeyName(7, "Security.png");
            this.imageList1.Images.SetKeyName(8, "Trigger Empty.png");
            this.imageList1.Images.SetKeyName(9, "Show Configuration triggers 24.png");
            this.imageList1.Images.SetKeyName(10, "sdcard.png");
            this.imageList1.Images.SetKeyName(11, "sdcard partition.png");
            this.imageList1.Images.SetKeyName(12, "Cloud_gray.png");
            this.imageList1.Images.SetKeyName(13, "Cloud.png");
            this.imageList1.Images.SetKeyName(14, "aws_gray.png");
            this.imageList1.Images.SetKeyName(15, "aws.png");
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.pnlDeviceCfg);
            this.panel10.Controls.Add(this.pnlLogging);
            this.panel10.Controls.Add(this.richTextBox1);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(2, 18);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(513, 876);
            this.panel10.TabIndex = 20;
            this.panel10.MouseEnter += new System.EventHandler(this.pnlLayoutContainer_MouseEnter);
            // 
            // pnlDeviceCfg
            // 
            this.pnlDeviceCfg.Controls.Add(this.flowLayoutPanel2);
            this.pnlDeviceCfg.Controls.Add(this.panel5);
            this.pnlDeviceCfg.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDeviceCfg.Location = new System.Drawing.Point(0, 427);
            this.pnlDeviceCfg.Name = "pnlDeviceCfg";
            this.pnlDeviceCfg.Size = new System.Drawing.Size(513, 78);
            this.pnlDeviceCfg.TabIndex = 13;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.btnSDCard);
            this.flowLayoutPanel2.Controls.Add(this.btnPartitions);
            this.flowLayoutPanel2.Controls.Add(this.btnEncrypt);
            this.flowLayoutPanel2.Controls.Add(this.btnFTP);
            this.flowLayoutPanel2.Controls.Add(this.btnSleep);
            this.flowLayoutPanel2.Controls.Add(this.btnS3);
            this.flowLayoutPanel2.Controls.Add(this.btnTriggers);
            this.flowLayoutPanel2.Controls.Add(this.btnUSB);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 22);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(513, 56);
            this.flowLayoutPanel2.TabIndex = 21;
            this.flowLayoutPanel2.MouseEnter += new System.EventHandler(this.pnlLayoutContainer_MouseEnter);
            // 
            // btnPartitions
            // 
            this.btnPartitions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnPartitions.FlatAppearance.BorderColor = System.Drawing.Color.MediumTurquoise;
            this.btnPartitions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPartitions.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPartitions.Image = global::EllaNor.Properties.Resources.set_to_sd;
            this.btnPartitions.Location = new System.Drawing.Point(69, 3);
            this.btnPartitions.Name = "btnPartitions";
            this.btnPartitions.Size = new System.Drawing.Size(52, 50);
            this.btnPartitions.TabIndex = 21;
            this.btnPartitions.Text = "Master";
            this.btnPartitions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPartitions.UseVisualStyleBackColor = false;
            this.btnPartitions.Visible = false;
            this.btnPartitions.Click += new System.EventHandler(this.btnPartitions_Click);
            // 
            // btnEncrypt
            // 
            this.btnEncrypt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnEncrypt.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnEncrypt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEncrypt.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEncrypt.ImageIndex = 6;
            this.btnEncrypt.ImageList = this.imageList1;
            this.btnEncrypt.Location = new System.Drawing.Point(127, 3);
            this.btnEncrypt.Name = "btnEncrypt";
            this.btnEncrypt.Size = new System.Drawing.Size(59, 50);
            this.btnEncrypt.TabIndex = 11;
            this.btnEncrypt.Tag = "17";
            this.btnEncrypt.Text = "Encrypt";
            this.btnEncrypt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEncrypt.UseVisualStyleBackColor = false;
            this.btnEncrypt.Click += new System.EventHandler(this.BtnEncryptClick);
            // 
            // btnFTP
            // 
            this.btnFTP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnFTP.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnFTP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFTP.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFTP.ImageIndex = 4;
            this.btnFTP.ImageList = this.imageList1;
            this.btnFTP.Location = new System.Drawing.Point(192, 3);
            this.btnFTP.Name = "btnFTP";
            this.btnFTP.Size = new System.Drawing.Size(59, 50);
            this.btnFTP.TabIndex = 12;
            this.btnFTP.Tag = "17";
            this.btnFTP.Text = "Upload";
            this.btnFTP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFTP.UseVisualStyleBackColor = false;
            this.btnFTP.Click += new System.EventHandler(this.btnFTP_Click);
            // 
            // btnSleep
            // 
            this.btnSleep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnSleep.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnSleep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSleep.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSleep.ImageIndex = 2;
            this.btnSleep.ImageList = this.imageList1;
            this.btnSleep.Location = new System.Drawing.Point(257, 3);
            this.btnSleep.Name = "btnSleep";
            this.btnSleep.Size = new System.Drawing.Size(59, 50);
            this.btnSleep.TabIndex = 13;
            this.btnSleep.Tag = "17";
            this.btnSleep.Text = "Sleep";
            this.btnSleep.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSleep.UseVisualStyleBackColor = false;
            this.btnSleep.Click += new System.EventHandler(this.btnSleep_Click);
            // 
            // btnS3
            // 
            this.btnS3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnS3.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnS3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnS3.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnS3.ImageIndex = 12;
            this.btnS3.ImageList = this.imageList1;
            this.btnS3.Location = new System.Drawing.Point(322, 3);
            this.btnS3.Name = "btnS3";
            this.btnS3.Size = new System.Drawing.Size(58, 50);
            this.btnS3.TabIndex = 23;
            this.btnS3.Text = "AWS";
            this.btnS3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnS3.UseVisualStyleBackColor = false;
            this.btnS3.Click += new System.EventHandler(this.btnS3_Click);
            // 
            // btnTriggers
            // 
            this.btnTriggers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnTriggers.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnTriggers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTriggers.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTriggers.ImageIndex = 8;
            this.btnTriggers.ImageList = this.imageList1;
            this.btnTriggers.Location = new System.Drawing.Point(386, 3);
            this.btnTriggers.Name = "btnTriggers";
            this.btnTriggers.Size = new System.Drawing.Size(58, 50);
            this.btnTriggers.TabIndex = 22;
            this.btnTriggers.Text = "Triggers";
            this.btnTriggers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnTriggers.UseVisualStyleBackColor = false;
            this.btnTriggers.Visible = false;
            this.btnTriggers.Click += new System.EventHandler(this.btnTriggers_Click);
            // 
            // btnUSB
            // 
            this.btnUSB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnUSB.FlatAppearance.BorderColor = System.Drawing.Color.MediumTurquoise;
            this.btnUSB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUSB.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUSB.ImageIndex = 0;
            this.btnUSB.ImageList = this.imageList1;
            this.btnUSB.Location = new System.Drawing.Point(450, 3);
            this.btnUSB.Name = "btnUSB";
            this.btnUSB.Size = new System.Drawing.Size(52, 50);
            this.btnUSB.TabIndex = 19;
            this.btnUSB.Text = "Live";
            this.btnUSB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUSB.UseVisualStyleBackColor = false;
            this.btnUSB.Click += new System.EventHandler(this.btnUSB_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.MintCream;
            this.panel5.Controls.Add(this.label9);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(513, 22);
            this.panel5.TabIndex = 22;
            this.panel5.MouseEnter += new System.EventHandler(this.pnlLayoutContainer_MouseEnter);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(5, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(126, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Device Configuration";
            // 
            // pnlLogging
            // 
            this.pnlLogging.Controls.Add(this.pnlLayoutContainer);
            this.pnlLogging.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLogging.Location = new System.Drawing.Point(0, 0);
            this.pnlLogging.Name = "pnlLogging";
            this.pnlLogging.Size = new System.Drawing.Size(513, 427);
            this.pnlLogging.TabIndex = 13;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richTextBox1.Location = new System.Drawing.Point(0, 781);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(513, 95);
            this.richTextBox1.TabIndex = 22;
            this.richTextBox1.Text = "";
            this.richTextBox1.Visible = false;
            // 
            // baseBlockBindingSource
            // 
            this.baseBlockBindingSource.DataSource = typeof(EllaNor.Blocks.BaseBlock);
            // 
            // FormConfigScheme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(517, 896);
            this.Controls.Add(this.panel10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(517, 0);
            this.Name = "FormConfigScheme";
            this.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.Text = "Configuration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormConfigScheme_FormClosed);
            this.MouseEnter += new System.EventHandler(this.FormConfigScheme_MouseEnter);
            this.cMenuDelete.ResumeLayout(false);
            this.pnlLayoutContainer.ResumeLayout(false);
            this.pnlLayoutContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel2)).EndInit();
            this.gradientPanel2.ResumeLayout(false);
            this.gradientPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDrag1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDrag)).EndInit();
            this.panel10.ResumeLayout(false);
            this.pnlDeviceCfg.ResumeLayout(false);
            this.pnlDeviceCfg.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlLogging.ResumeLayout(false);
            this.pnlLogging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseBlockBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList24;
        private System.Windows.Forms.OpenFileDialog dlgOpenDBC;
        private System.Windows.Forms.OpenFileDialog dlgOpenA2L;
        private System.Windows.Forms.Panel pnlLayoutContainer;
        private System.Windows.Forms.ContextMenuStrip cMenuDelete;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.Button btnSDCard;
        private System.Windows.Forms.BindingSource baseBlockBindingSource;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel2;
        public System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox picDrag;
        private System.Windows.Forms.Panel pnlLogging;
        public System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        public System.Windows.Forms.Button btnEncrypt;
        public System.Windows.Forms.Button btnFTP;
        public System.Windows.Forms.Button btnSleep;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlDeviceCfg;
        private System.Windows.Forms.Button btnUSB;
        private System.Windows.Forms.PictureBox picDrag1;
        private System.Windows.Forms.PictureBox picDown;
        private System.Windows.Forms.PictureBox picUp;
        private System.Windows.Forms.Button btnPartitions;
        private System.Windows.Forms.Button btnTriggers;
        public System.Windows.Forms.Button btnLogAll;
        private System.Windows.Forms.PictureBox picGear;
        public System.Windows.Forms.Button btnBusConfig;
        private System.Windows.Forms.Button btnS3;
    }
}
