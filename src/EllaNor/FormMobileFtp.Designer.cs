namespace EllaNor
{
    partial class FormMobileFtp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMobileFtp));
            this.tbAPN = new System.Windows.Forms.TextBox();
            this.lblAPN = new System.Windows.Forms.Label();
            this.tbPassMobile = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbUserMobile = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbPIN = new System.Windows.Forms.TextBox();
            this.lblPIN = new System.Windows.Forms.Label();
            this.tbTimeout = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlFtpSetting = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.tbFtpLabel = new System.Windows.Forms.TextBox();
            this.btnOkFtp = new System.Windows.Forms.Button();
            this.btnCancelFtp = new System.Windows.Forms.Button();
            this.tbServerIP = new System.Windows.Forms.TextBox();
            this.rbIP = new System.Windows.Forms.RadioButton();
            this.rbServer = new System.Windows.Forms.RadioButton();
            this.tbPassFTP = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbUserFTP = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.tbServerName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.pnlMobileSettings = new System.Windows.Forms.Panel();
            this.tbNtp = new System.Windows.Forms.TextBox();
            this.lblNtp = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cbRealtimeSource = new System.Windows.Forms.ComboBox();
            this.chbUsePIN = new System.Windows.Forms.CheckBox();
            this.chbUseAPN = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbLabel = new System.Windows.Forms.TextBox();
            this.btnOkMob = new System.Windows.Forms.Button();
            this.btnCancelMob = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lbFtp = new System.Windows.Forms.ListBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlBackMobile = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbMobile = new System.Windows.Forms.ListBox();
            this.toolStripEx1 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.btnNewMobile = new System.Windows.Forms.ToolStripButton();
            this.btnEditmobile = new System.Windows.Forms.ToolStripButton();
            this.btnDelMobile = new System.Windows.Forms.ToolStripButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlBackFtp = new System.Windows.Forms.Panel();
            this.toolStrip2 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.btnNewFtp = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pnlBackS3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbS3 = new System.Windows.Forms.ListBox();
            this.pnlS3 = new System.Windows.Forms.Panel();
            this.tbRegion = new System.Windows.Forms.TextBox();
            this.tbPortS3 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbSecret = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbAccess = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbConnType = new System.Windows.Forms.ComboBox();
            this.lblS3Type = new System.Windows.Forms.Label();
            this.cbS3Type = new System.Windows.Forms.ComboBox();
            this.lblRegion = new System.Windows.Forms.Label();
            this.cbRegion = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lblEndpoint = new System.Windows.Forms.Label();
            this.tbEndpoint = new System.Windows.Forms.TextBox();
            this.tbBucket = new System.Windows.Forms.TextBox();
            this.btnOkS3 = new System.Windows.Forms.Button();
            this.btnCancelS3 = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.btnNewS3 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.btnEditS3 = new System.Windows.Forms.ToolStripButton();
            this.btnDelS3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripEx2 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripEx3 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lbWifi = new System.Windows.Forms.ListBox();
            this.pnlWifi = new System.Windows.Forms.Panel();
            this.tbTimeoutWifi = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cbSecType = new System.Windows.Forms.ComboBox();
            this.chbDhcp = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbLabelWifi = new System.Windows.Forms.TextBox();
            this.btnOkWifi = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tbSsid = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbWiFiPass = new System.Windows.Forms.TextBox();
            this.tbDns = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tbGateway = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tbMask = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripEx4 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.toolStripEx5 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.btnNewWifi = new System.Windows.Forms.ToolStripButton();
            this.btnEditWifi = new System.Windows.Forms.ToolStripButton();
            this.btnDelWifi = new System.Windows.Forms.ToolStripButton();
            this.pnlWifiBack = new System.Windows.Forms.Panel();
            this.tbNtpWifi = new System.Windows.Forms.TextBox();
            this.lblNtpWifi = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cbRealtimeWifi = new System.Windows.Forms.ComboBox();
            this.pnlDhcp = new System.Windows.Forms.Panel();
            this.tbWifiIp = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlFtpSetting.SuspendLayout();
            this.pnlMobileSettings.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlBackMobile.SuspendLayout();
            this.panel3.SuspendLayout();
            this.toolStripEx1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlBackFtp.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.pnlBackS3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlS3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.btnNewS3.SuspendLayout();
            this.toolStripEx2.SuspendLayout();
            this.toolStripEx3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlWifi.SuspendLayout();
            this.panel9.SuspendLayout();
            this.toolStripEx4.SuspendLayout();
            this.toolStripEx5.SuspendLayout();
            this.pnlWifiBack.SuspendLayout();
            this.pnlDhcp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbAPN
            // 
            this.tbAPN.Enabled = false;
            this.tbAPN.Location = new System.Drawing.Point(18, 146);
            this.tbAPN.Name = "tbAPN";
            this.tbAPN.Size = new System.Drawing.Size(148, 20);
            this.tbAPN.TabIndex = 13;
            // 
            // lblAPN
            // 
            this.lblAPN.AutoSize = true;
            this.lblAPN.Enabled = false;
            this.lblAPN.Location = new System.Drawing.Point(18, 130);
            this.lblAPN.Name = "lblAPN";
            this.lblAPN.Size = new System.Drawing.Size(29, 13);
            this.lblAPN.TabIndex = 12;
            this.lblAPN.Text = "APN";
            this.lblAPN.Click += new System.EventHandler(this.label7_Click);
            // 
            // tbPassMobile
            // 
            this.tbPassMobile.Location = new System.Drawing.Point(18, 100);
            this.tbPassMobile.Name = "tbPassMobile";
            this.tbPassMobile.PasswordChar = '*';
            this.tbPassMobile.Size = new System.Drawing.Size(148, 20);
            this.tbPassMobile.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Pass";
            // 
            // tbUserMobile
            // 
            this.tbUserMobile.Location = new System.Drawing.Point(189, 51);
            this.tbUserMobile.Name = "tbUserMobile";
            this.tbUserMobile.Size = new System.Drawing.Size(148, 20);
            this.tbUserMobile.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(186, 35);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "User";
            // 
            // tbPIN
            // 
            this.tbPIN.Enabled = false;
            this.tbPIN.Location = new System.Drawing.Point(189, 146);
            this.tbPIN.MaxLength = 8;
            this.tbPIN.Name = "tbPIN";
            this.tbPIN.Size = new System.Drawing.Size(148, 20);
            this.tbPIN.TabIndex = 20;
            this.tbPIN.Visible = false;
            this.tbPIN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPort_KeyPress);
            // 
            // lblPIN
            // 
            this.lblPIN.AutoSize = true;
            this.lblPIN.Enabled = false;
            this.lblPIN.Location = new System.Drawing.Point(189, 130);
            this.lblPIN.Name = "lblPIN";
            this.lblPIN.Size = new System.Drawing.Size(25, 13);
            this.lblPIN.TabIndex = 19;
            this.lblPIN.Text = "PIN";
            this.lblPIN.Visible = false;
            // 
            // tbTimeout
            // 
            this.tbTimeout.Location = new System.Drawing.Point(189, 100);
            this.tbTimeout.Name = "tbTimeout";
            this.tbTimeout.Size = new System.Drawing.Size(148, 20);
            this.tbTimeout.TabIndex = 23;
            this.tbTimeout.Text = "1";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(189, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(162, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "No Communication Timeout (min)";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(37, 54, 69);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(324, 22);
            this.panel1.TabIndex = 24;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(15, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "FTP Settings";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(37, 54, 69);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(356, 22);
            this.panel2.TabIndex = 25;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(15, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Mobile Settings";
            // 
            // pnlFtpSetting
            // 
            this.pnlFtpSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFtpSetting.Controls.Add(this.label7);
            this.pnlFtpSetting.Controls.Add(this.tbFtpLabel);
            this.pnlFtpSetting.Controls.Add(this.btnOkFtp);
            this.pnlFtpSetting.Controls.Add(this.btnCancelFtp);
            this.pnlFtpSetting.Controls.Add(this.tbServerIP);
            this.pnlFtpSetting.Controls.Add(this.panel1);
            this.pnlFtpSetting.Controls.Add(this.rbIP);
            this.pnlFtpSetting.Controls.Add(this.rbServer);
            this.pnlFtpSetting.Controls.Add(this.tbPassFTP);
            this.pnlFtpSetting.Controls.Add(this.label6);
            this.pnlFtpSetting.Controls.Add(this.tbUserFTP);
            this.pnlFtpSetting.Controls.Add(this.label5);
            this.pnlFtpSetting.Controls.Add(this.tbPort);
            this.pnlFtpSetting.Controls.Add(this.label4);
            this.pnlFtpSetting.Controls.Add(this.label3);
            this.pnlFtpSetting.Controls.Add(this.cbType);
            this.pnlFtpSetting.Controls.Add(this.cbMode);
            this.pnlFtpSetting.Controls.Add(this.tbServerName);
            this.pnlFtpSetting.Controls.Add(this.label2);
            this.pnlFtpSetting.Controls.Add(this.lblServer);
            this.pnlFtpSetting.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlFtpSetting.Location = new System.Drawing.Point(169, 31);
            this.pnlFtpSetting.Name = "pnlFtpSetting";
            this.pnlFtpSetting.Size = new System.Drawing.Size(326, 285);
            this.pnlFtpSetting.TabIndex = 26;
            this.pnlFtpSetting.Visible = false;
            this.pnlFtpSetting.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 36;
            this.label7.Text = "Label";
            // 
            // tbFtpLabel
            // 
            this.tbFtpLabel.Location = new System.Drawing.Point(25, 83);
            this.tbFtpLabel.Name = "tbFtpLabel";
            this.tbFtpLabel.Size = new System.Drawing.Size(149, 20);
            this.tbFtpLabel.TabIndex = 37;
            // 
            // btnOkFtp
            // 
            this.btnOkFtp.Location = new System.Drawing.Point(169, 250);
            this.btnOkFtp.Name = "btnOkFtp";
            this.btnOkFtp.Size = new System.Drawing.Size(61, 23);
            this.btnOkFtp.TabIndex = 35;
            this.btnOkFtp.Text = "OK";
            this.btnOkFtp.UseVisualStyleBackColor = true;
            this.btnOkFtp.Click += new System.EventHandler(this.btnOkFtp_Click);
            // 
            // btnCancelFtp
            // 
            this.btnCancelFtp.Location = new System.Drawing.Point(240, 250);
            this.btnCancelFtp.Name = "btnCancelFtp";
            this.btnCancelFtp.Size = new System.Drawing.Size(61, 23);
            this.btnCancelFtp.TabIndex = 34;
            this.btnCancelFtp.Text = "Cancel";
            this.btnCancelFtp.UseVisualStyleBackColor = true;
            this.btnCancelFtp.Click += new System.EventHandler(this.btnCancelFtp_Click);
            // 
            // tbServerIP
            // 
            this.tbServerIP.Location = new System.Drawing.Point(25, 123);
            this.tbServerIP.Name = "tbServerIP";
            this.tbServerIP.Size = new System.Drawing.Size(148, 20);
            this.tbServerIP.TabIndex = 33;
            this.tbServerIP.Visible = false;
            this.tbServerIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbServerIP_KeyPress);
            // 
            // rbIP
            // 
            this.rbIP.AutoSize = true;
            this.rbIP.Location = new System.Drawing.Point(155, 40);
            this.rbIP.Name = "rbIP";
            this.rbIP.Size = new System.Drawing.Size(98, 17);
            this.rbIP.TabIndex = 32;
            this.rbIP.Text = "Use IP Address";
            this.rbIP.UseVisualStyleBackColor = true;
            this.rbIP.CheckedChanged += new System.EventHandler(this.rbIP_CheckedChanged);
            // 
            // rbServer
            // 
            this.rbServer.AutoSize = true;
            this.rbServer.Checked = true;
            this.rbServer.Location = new System.Drawing.Point(25, 40);
            this.rbServer.Name = "rbServer";
            this.rbServer.Size = new System.Drawing.Size(109, 17);
            this.rbServer.TabIndex = 31;
            this.rbServer.TabStop = true;
            this.rbServer.Text = "Use Server Name";
            this.rbServer.UseVisualStyleBackColor = true;
            this.rbServer.CheckedChanged += new System.EventHandler(this.rbServer_CheckedChanged);
            // 
            // tbPassFTP
            // 
            this.tbPassFTP.Location = new System.Drawing.Point(196, 204);
            this.tbPassFTP.Name = "tbPassFTP";
            this.tbPassFTP.PasswordChar = '*';
            this.tbPassFTP.Size = new System.Drawing.Size(105, 20);
            this.tbPassFTP.TabIndex = 23;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(196, 188);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Pass";
            // 
            // tbUserFTP
            // 
            this.tbUserFTP.Location = new System.Drawing.Point(25, 204);
            this.tbUserFTP.Name = "tbUserFTP";
            this.tbUserFTP.Size = new System.Drawing.Size(148, 20);
            this.tbUserFTP.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 188);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "User";
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(196, 123);
            this.tbPort.MaxLength = 6;
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(105, 20);
            this.tbPort.TabIndex = 19;
            this.tbPort.Text = "21";
            this.tbPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPort_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(196, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Port";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 148);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Protocol";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "FTP",
            "FTPS"});
            this.cbType.Location = new System.Drawing.Point(25, 163);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(149, 21);
            this.cbType.TabIndex = 16;
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Items.AddRange(new object[] {
            "Active",
            "Passive"});
            this.cbMode.Location = new System.Drawing.Point(196, 163);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(105, 21);
            this.cbMode.TabIndex = 15;
            // 
            // tbServerName
            // 
            this.tbServerName.Location = new System.Drawing.Point(25, 123);
            this.tbServerName.Name = "tbServerName";
            this.tbServerName.Size = new System.Drawing.Size(148, 20);
            this.tbServerName.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(196, 148);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Mode";
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(25, 107);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(69, 13);
            this.lblServer.TabIndex = 12;
            this.lblServer.Text = "Server Name";
            // 
            // pnlMobileSettings
            // 
            this.pnlMobileSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMobileSettings.Controls.Add(this.tbNtp);
            this.pnlMobileSettings.Controls.Add(this.lblNtp);
            this.pnlMobileSettings.Controls.Add(this.label21);
            this.pnlMobileSettings.Controls.Add(this.cbRealtimeSource);
            this.pnlMobileSettings.Controls.Add(this.chbUsePIN);
            this.pnlMobileSettings.Controls.Add(this.chbUseAPN);
            this.pnlMobileSettings.Controls.Add(this.label1);
            this.pnlMobileSettings.Controls.Add(this.tbLabel);
            this.pnlMobileSettings.Controls.Add(this.btnOkMob);
            this.pnlMobileSettings.Controls.Add(this.btnCancelMob);
            this.pnlMobileSettings.Controls.Add(this.panel2);
            this.pnlMobileSettings.Controls.Add(this.tbTimeout);
            this.pnlMobileSettings.Controls.Add(this.label9);
            this.pnlMobileSettings.Controls.Add(this.tbUserMobile);
            this.pnlMobileSettings.Controls.Add(this.label11);
            this.pnlMobileSettings.Controls.Add(this.tbPassMobile);
            this.pnlMobileSettings.Controls.Add(this.tbPIN);
            this.pnlMobileSettings.Controls.Add(this.lblAPN);
            this.pnlMobileSettings.Controls.Add(this.lblPIN);
            this.pnlMobileSettings.Controls.Add(this.tbAPN);
            this.pnlMobileSettings.Controls.Add(this.label8);
            this.pnlMobileSettings.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMobileSettings.Location = new System.Drawing.Point(137, 31);
            this.pnlMobileSettings.Name = "pnlMobileSettings";
            this.pnlMobileSettings.Size = new System.Drawing.Size(358, 285);
            this.pnlMobileSettings.TabIndex = 29;
            this.pnlMobileSettings.Visible = false;
            // 
            // tbNtp
            // 
            this.tbNtp.Enabled = false;
            this.tbNtp.Location = new System.Drawing.Point(189, 213);
            this.tbNtp.MaxLength = 255;
            this.tbNtp.Name = "tbNtp";
            this.tbNtp.Size = new System.Drawing.Size(148, 20);
            this.tbNtp.TabIndex = 35;
            // 
            // lblNtp
            // 
            this.lblNtp.AutoSize = true;
            this.lblNtp.Enabled = false;
            this.lblNtp.Location = new System.Drawing.Point(189, 197);
            this.lblNtp.Name = "lblNtp";
            this.lblNtp.Size = new System.Drawing.Size(63, 13);
            this.lblNtp.TabIndex = 34;
            this.lblNtp.Text = "NTP Server";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(18, 197);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(85, 13);
            this.label21.TabIndex = 33;
            this.label21.Text = "Realtime Source";
            // 
            // cbRealtimeSource
            // 
            this.cbRealtimeSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRealtimeSource.FormattingEnabled = true;
            this.cbRealtimeSource.Items.AddRange(new object[] {
            "Not Used",
            "Mobile",
            "NTP"});
            this.cbRealtimeSource.Location = new System.Drawing.Point(18, 213);
            this.cbRealtimeSource.Name = "cbRealtimeSource";
            this.cbRealtimeSource.Size = new System.Drawing.Size(148, 21);
            this.cbRealtimeSource.TabIndex = 32;
            this.cbRealtimeSource.SelectedIndexChanged += new System.EventHandler(this.cbRealtimeSource_SelectedIndexChanged);
            // 
            // chbUsePIN
            // 
            this.chbUsePIN.AutoSize = true;
            this.chbUsePIN.Location = new System.Drawing.Point(189, 169);
            this.chbUsePIN.Name = "chbUsePIN";
            this.chbUsePIN.Size = new System.Drawing.Size(66, 17);
            this.chbUsePIN.TabIndex = 31;
            this.chbUsePIN.Text = "Use PIN";
            this.chbUsePIN.UseVisualStyleBackColor = true;
            this.chbUsePIN.Visible = false;
            this.chbUsePIN.CheckedChanged += new System.EventHandler(this.chbUsePIN_CheckedChanged);
            // 
            // chbUseAPN
            // 
            this.chbUseAPN.AutoSize = true;
            this.chbUseAPN.Location = new System.Drawing.Point(18, 169);
            this.chbUseAPN.Name = "chbUseAPN";
            this.chbUseAPN.Size = new System.Drawing.Size(70, 17);
            this.chbUseAPN.TabIndex = 30;
            this.chbUseAPN.Text = "Use APN";
            this.chbUseAPN.UseVisualStyleBackColor = true;
            this.chbUseAPN.CheckedChanged += new System.EventHandler(this.chbUseAPN_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Label";
            // 
            // tbLabel
            // 
            this.tbLabel.Location = new System.Drawing.Point(18, 51);
            this.tbLabel.Name = "tbLabel";
            this.tbLabel.Size = new System.Drawing.Size(148, 20);
            this.tbLabel.TabIndex = 29;
            // 
            // btnOkMob
            // 
            this.btnOkMob.Location = new System.Drawing.Point(203, 251);
            this.btnOkMob.Name = "btnOkMob";
            this.btnOkMob.Size = new System.Drawing.Size(61, 23);
            this.btnOkMob.TabIndex = 27;
            this.btnOkMob.Text = "OK";
            this.btnOkMob.UseVisualStyleBackColor = true;
            this.btnOkMob.Click += new System.EventHandler(this.btnOkMob_Click);
            // 
            // btnCancelMob
            // 
            this.btnCancelMob.Location = new System.Drawing.Point(273, 251);
            this.btnCancelMob.Name = "btnCancelMob";
            this.btnCancelMob.Size = new System.Drawing.Size(61, 23);
            this.btnCancelMob.TabIndex = 26;
            this.btnCancelMob.Text = "Cancel";
            this.btnCancelMob.UseVisualStyleBackColor = true;
            this.btnCancelMob.Click += new System.EventHandler(this.btnCancelMob_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lbFtp);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 31);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(169, 285);
            this.panel5.TabIndex = 33;
            // 
            // lbFtp
            // 
            this.lbFtp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbFtp.DisplayMember = "Label";
            this.lbFtp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFtp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFtp.FormattingEnabled = true;
            this.lbFtp.ItemHeight = 15;
            this.lbFtp.Location = new System.Drawing.Point(0, 0);
            this.lbFtp.Name = "lbFtp";
            this.lbFtp.Size = new System.Drawing.Size(169, 285);
            this.lbFtp.TabIndex = 0;
            this.lbFtp.SelectedIndexChanged += new System.EventHandler(this.lbFtp_SelectedIndexChanged);
            this.lbFtp.DoubleClick += new System.EventHandler(this.lbFtp_DoubleClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(509, 348);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnlBackMobile);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(501, 322);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Mobile";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnlBackMobile
            // 
            this.pnlBackMobile.Controls.Add(this.panel3);
            this.pnlBackMobile.Controls.Add(this.pnlMobileSettings);
            this.pnlBackMobile.Controls.Add(this.toolStripEx1);
            this.pnlBackMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackMobile.Location = new System.Drawing.Point(3, 3);
            this.pnlBackMobile.Name = "pnlBackMobile";
            this.pnlBackMobile.Size = new System.Drawing.Size(495, 316);
            this.pnlBackMobile.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbMobile);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 31);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(137, 285);
            this.panel3.TabIndex = 34;
            // 
            // lbMobile
            // 
            this.lbMobile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbMobile.DisplayMember = "Label";
            this.lbMobile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMobile.FormattingEnabled = true;
            this.lbMobile.ItemHeight = 15;
            this.lbMobile.Location = new System.Drawing.Point(0, 0);
            this.lbMobile.Name = "lbMobile";
            this.lbMobile.Size = new System.Drawing.Size(137, 285);
            this.lbMobile.TabIndex = 0;
            this.lbMobile.SelectedIndexChanged += new System.EventHandler(this.lbMobile_SelectedIndexChanged);
            this.lbMobile.DoubleClick += new System.EventHandler(this.lbMobile_DoubleClick);
            // 
            // toolStripEx1
            // 
            this.toolStripEx1.ClickThrough = true;
            this.toolStripEx1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx1.Image = null;
            this.toolStripEx1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewMobile,
            this.btnEditmobile,
            this.btnDelMobile});
            this.toolStripEx1.Location = new System.Drawing.Point(0, 0);
            this.toolStripEx1.Name = "toolStripEx1";
            this.toolStripEx1.Office12Mode = false;
            this.toolStripEx1.ShowCaption = false;
            this.toolStripEx1.ShowItemToolTips = true;
            this.toolStripEx1.Size = new System.Drawing.Size(495, 31);
            this.toolStripEx1.TabIndex = 31;
            this.toolStripEx1.Text = "toolStripEx1";
            this.toolStripEx1.ThemeName = "Office2016White";
            this.toolStripEx1.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Metro;
            // 
            // btnNewMobile
            // 
            this.btnNewMobile.Image = ((System.Drawing.Image)(resources.GetObject("btnNewMobile.Image")));
            this.btnNewMobile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewMobile.Name = "btnNewMobile";
            this.btnNewMobile.Size = new System.Drawing.Size(99, 28);
            this.btnNewMobile.Text = "New Mobile";
            this.btnNewMobile.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // btnEditmobile
            // 
            this.btnEditmobile.Enabled = false;
            this.btnEditmobile.Image = ((System.Drawing.Image)(resources.GetObject("btnEditmobile.Image")));
            this.btnEditmobile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditmobile.Name = "btnEditmobile";
            this.btnEditmobile.Size = new System.Drawing.Size(95, 28);
            this.btnEditmobile.Text = "Edit Mobile";
            this.btnEditmobile.Click += new System.EventHandler(this.btnEditmobile_Click);
            // 
            // btnDelMobile
            // 
            this.btnDelMobile.Enabled = false;
            this.btnDelMobile.Image = ((System.Drawing.Image)(resources.GetObject("btnDelMobile.Image")));
            this.btnDelMobile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelMobile.Name = "btnDelMobile";
            this.btnDelMobile.Size = new System.Drawing.Size(108, 28);
            this.btnDelMobile.Text = "Delete Mobile";
            this.btnDelMobile.Click += new System.EventHandler(this.btnDelMobile_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnlBackFtp);
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(501, 322);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "FTP Settings";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnlBackFtp
            // 
            this.pnlBackFtp.Controls.Add(this.panel5);
            this.pnlBackFtp.Controls.Add(this.pnlFtpSetting);
            this.pnlBackFtp.Controls.Add(this.toolStrip2);
            this.pnlBackFtp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackFtp.Location = new System.Drawing.Point(3, 3);
            this.pnlBackFtp.Name = "pnlBackFtp";
            this.pnlBackFtp.Size = new System.Drawing.Size(495, 316);
            this.pnlBackFtp.TabIndex = 1;
            // 
            // toolStrip2
            // 
            this.toolStrip2.ClickThrough = true;
            this.toolStrip2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStrip2.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip2.Image")));
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewFtp,
            this.btnEdit,
            this.btnDelete});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Office12Mode = false;
            this.toolStrip2.ShowCaption = false;
            this.toolStrip2.ShowItemToolTips = true;
            this.toolStrip2.Size = new System.Drawing.Size(495, 31);
            this.toolStrip2.TabIndex = 30;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.ThemeName = "Office2016White";
            this.toolStrip2.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Metro;
            // 
            // btnNewFtp
            // 
            this.btnNewFtp.Image = ((System.Drawing.Image)(resources.GetObject("btnNewFtp.Image")));
            this.btnNewFtp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewFtp.Name = "btnNewFtp";
            this.btnNewFtp.Size = new System.Drawing.Size(81, 28);
            this.btnNewFtp.Text = "New FTP";
            this.btnNewFtp.Click += new System.EventHandler(this.btnNewFtp_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(77, 28);
            this.btnEdit.Text = "Edit FTP";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 28);
            this.btnDelete.Text = "Delete FTP";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.pnlBackS3);
            this.tabPage3.Location = new System.Drawing.Point(4, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(501, 322);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "S3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // pnlBackS3
            // 
            this.pnlBackS3.Controls.Add(this.panel4);
            this.pnlBackS3.Controls.Add(this.pnlS3);
            this.pnlBackS3.Controls.Add(this.btnNewS3);
            this.pnlBackS3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackS3.Location = new System.Drawing.Point(3, 3);
            this.pnlBackS3.Name = "pnlBackS3";
            this.pnlBackS3.Size = new System.Drawing.Size(495, 316);
            this.pnlBackS3.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbS3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 31);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(129, 285);
            this.panel4.TabIndex = 35;
            // 
            // lbS3
            // 
            this.lbS3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbS3.DisplayMember = "Label";
            this.lbS3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbS3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbS3.FormattingEnabled = true;
            this.lbS3.ItemHeight = 15;
            this.lbS3.Location = new System.Drawing.Point(0, 0);
            this.lbS3.Name = "lbS3";
            this.lbS3.Size = new System.Drawing.Size(129, 285);
            this.lbS3.TabIndex = 0;
            this.lbS3.SelectedIndexChanged += new System.EventHandler(this.lbS3_SelectedIndexChanged);
            this.lbS3.DoubleClick += new System.EventHandler(this.lbS3_DoubleClick);
            // 
            // pnlS3
            // 
            this.pnlS3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlS3.Controls.Add(this.tbRegion);
            this.pnlS3.Controls.Add(this.tbPortS3);
            this.pnlS3.Controls.Add(this.label14);
            this.pnlS3.Controls.Add(this.label15);
            this.pnlS3.Controls.Add(this.tbSecret);
            this.pnlS3.Controls.Add(this.label16);
            this.pnlS3.Controls.Add(this.tbAccess);
            this.pnlS3.Controls.Add(this.label17);
            this.pnlS3.Controls.Add(this.cbConnType);
            this.pnlS3.Controls.Add(this.lblS3Type);
            this.pnlS3.Controls.Add(this.cbS3Type);
            this.pnlS3.Controls.Add(this.lblRegion);
            this.pnlS3.Controls.Add(this.cbRegion);
            this.pnlS3.Controls.Add(this.label20);
            this.pnlS3.Controls.Add(this.lblEndpoint);
            this.pnlS3.Controls.Add(this.tbEndpoint);
            this.pnlS3.Controls.Add(this.tbBucket);
            this.pnlS3.Controls.Add(this.btnOkS3);
            this.pnlS3.Controls.Add(this.btnCancelS3);
            this.pnlS3.Controls.Add(this.panel7);
            this.pnlS3.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlS3.Location = new System.Drawing.Point(129, 31);
            this.pnlS3.Name = "pnlS3";
            this.pnlS3.Size = new System.Drawing.Size(366, 285);
            this.pnlS3.TabIndex = 36;
            this.pnlS3.Visible = false;
            // 
            // tbRegion
            // 
            this.tbRegion.Location = new System.Drawing.Point(3, 43);
            this.tbRegion.Name = "tbRegion";
            this.tbRegion.Size = new System.Drawing.Size(241, 20);
            this.tbRegion.TabIndex = 71;
            // 
            // tbPortS3
            // 
            this.tbPortS3.Location = new System.Drawing.Point(3, 144);
            this.tbPortS3.Name = "tbPortS3";
            this.tbPortS3.Size = new System.Drawing.Size(75, 20);
            this.tbPortS3.TabIndex = 70;
            this.tbPortS3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPort_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 127);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(26, 13);
            this.label14.TabIndex = 69;
            this.label14.Text = "Port";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 216);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 13);
            this.label15.TabIndex = 68;
            this.label15.Text = "Secret Key";
            // 
            // tbSecret
            // 
            this.tbSecret.Location = new System.Drawing.Point(3, 232);
            this.tbSecret.Name = "tbSecret";
            this.tbSecret.Size = new System.Drawing.Size(353, 20);
            this.tbSecret.TabIndex = 67;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(3, 173);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 13);
            this.label16.TabIndex = 66;
            this.label16.Text = "Access Key";
            // 
            // tbAccess
            // 
            this.tbAccess.Location = new System.Drawing.Point(3, 189);
            this.tbAccess.Name = "tbAccess";
            this.tbAccess.Size = new System.Drawing.Size(353, 20);
            this.tbAccess.TabIndex = 65;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(253, 77);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(104, 13);
            this.label17.TabIndex = 63;
            this.label17.Text = "S3 Connection Type";
            // 
            // cbConnType
            // 
            this.cbConnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConnType.FormattingEnabled = true;
            this.cbConnType.Items.AddRange(new object[] {
            "Plain",
            "SSL"});
            this.cbConnType.Location = new System.Drawing.Point(253, 93);
            this.cbConnType.Name = "cbConnType";
            this.cbConnType.Size = new System.Drawing.Size(104, 21);
            this.cbConnType.TabIndex = 64;
            this.cbConnType.SelectedIndexChanged += new System.EventHandler(this.cbConnType_SelectedIndexChanged);
            // 
            // lblS3Type
            // 
            this.lblS3Type.AutoSize = true;
            this.lblS3Type.Location = new System.Drawing.Point(253, 26);
            this.lblS3Type.Name = "lblS3Type";
            this.lblS3Type.Size = new System.Drawing.Size(47, 13);
            this.lblS3Type.TabIndex = 61;
            this.lblS3Type.Text = "S3 Type";
            // 
            // cbS3Type
            // 
            this.cbS3Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbS3Type.FormattingEnabled = true;
            this.cbS3Type.Items.AddRange(new object[] {
            "AWS",
            "COMPATIBLE"});
            this.cbS3Type.Location = new System.Drawing.Point(253, 42);
            this.cbS3Type.Name = "cbS3Type";
            this.cbS3Type.Size = new System.Drawing.Size(103, 21);
            this.cbS3Type.TabIndex = 62;
            this.cbS3Type.SelectedIndexChanged += new System.EventHandler(this.cbS3Type_SelectedIndexChanged);
            // 
            // lblRegion
            // 
            this.lblRegion.AutoSize = true;
            this.lblRegion.Location = new System.Drawing.Point(3, 26);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new System.Drawing.Size(41, 13);
            this.lblRegion.TabIndex = 59;
            this.lblRegion.Text = "Region";
            // 
            // cbRegion
            // 
            this.cbRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRegion.FormattingEnabled = true;
            this.cbRegion.Items.AddRange(new object[] {
            "US East (Ohio) rds.us-east-2.amazonaws.com",
            "US East (N. Virginia) rds.us-east-1.amazonaws.com",
            "US West (N. California) rds.us-west-1.amazonaws.com",
            "US West (Oregon) rds.us-west-2.amazonaws.com",
            "Africa (Cape Town) rds.af-south-1.amazonaws.com",
            "Asia Pacific (Hong Kong) rds.ap-east-1.amazonaws.com",
            "Asia Pacific (Jakarta) rds.ap-southeast-3.amazonaws.com",
            "Asia Pacific (Mumbai) rds.ap-south-1.amazonaws.com",
            "Asia Pacific (Osaka) rds.ap-northeast-3.amazonaws.com",
            "Asia Pacific (Seoul) rds.ap-northeast-2.amazonaws.com",
            "Asia Pacific (Singapore) rds.ap-southeast-1.amazonaws.com",
            "Asia Pacific (Sydney) rds.ap-southeast-2.amazonaws.com",
            "Asia Pacific (Tokyo) rds.ap-northeast-1.amazonaws.com",
            "Canada (Central) rds.ca-central-1.amazonaws.com",
            "Europe (Frankfurt) rds.eu-central-1.amazonaws.com",
            "Europe (Ireland) rds.eu-west-1.amazonaws.com",
            "Europe (London) rds.eu-west-2.amazonaws.com",
            "Europe (Milan) rds.eu-south-1.amazonaws.com",
            "Europe (Paris) rds.eu-west-3.amazonaws.com",
            "Europe (Stockholm) rds.eu-north-1.amazonaws.com",
            "Middle East (Bahrain) rds.me-south-1.amazonaws.com",
            "South America (São Paulo) rds.sa-east-1.amazonaws.com",
            "AWS GovCloud (US-East) rds.us-gov-east-1.amazonaws.com",
            "AWS GovCloud (US-West) rds.us-gov-west-1.amazonaws.com"});
            this.cbRegion.Location = new System.Drawing.Point(3, 42);
            this.cbRegion.Name = "cbRegion";
            this.cbRegion.Size = new System.Drawing.Size(241, 21);
            this.cbRegion.TabIndex = 60;
            this.cbRegion.SelectedIndexChanged += new System.EventHandler(this.cbRegion_SelectedIndexChanged);
            this.cbRegion.Leave += new System.EventHandler(this.cbRegion_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(95, 127);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 13);
            this.label20.TabIndex = 58;
            this.label20.Text = "Bucket";
            // 
            // lblEndpoint
            // 
            this.lblEndpoint.AutoSize = true;
            this.lblEndpoint.Enabled = false;
            this.lblEndpoint.Location = new System.Drawing.Point(3, 77);
            this.lblEndpoint.Name = "lblEndpoint";
            this.lblEndpoint.Size = new System.Drawing.Size(49, 13);
            this.lblEndpoint.TabIndex = 56;
            this.lblEndpoint.Text = "Endpoint";
            // 
            // tbEndpoint
            // 
            this.tbEndpoint.Enabled = false;
            this.tbEndpoint.Location = new System.Drawing.Point(3, 93);
            this.tbEndpoint.Name = "tbEndpoint";
            this.tbEndpoint.Size = new System.Drawing.Size(241, 20);
            this.tbEndpoint.TabIndex = 55;
            // 
            // tbBucket
            // 
            this.tbBucket.Location = new System.Drawing.Point(98, 144);
            this.tbBucket.Name = "tbBucket";
            this.tbBucket.Size = new System.Drawing.Size(258, 20);
            this.tbBucket.TabIndex = 57;
            // 
            // btnOkS3
            // 
            this.btnOkS3.Location = new System.Drawing.Point(225, 257);
            this.btnOkS3.Name = "btnOkS3";
            this.btnOkS3.Size = new System.Drawing.Size(61, 23);
            this.btnOkS3.TabIndex = 27;
            this.btnOkS3.Text = "OK";
            this.btnOkS3.UseVisualStyleBackColor = true;
            this.btnOkS3.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCancelS3
            // 
            this.btnCancelS3.Location = new System.Drawing.Point(295, 257);
            this.btnCancelS3.Name = "btnCancelS3";
            this.btnCancelS3.Size = new System.Drawing.Size(61, 23);
            this.btnCancelS3.TabIndex = 26;
            this.btnCancelS3.Text = "Cancel";
            this.btnCancelS3.UseVisualStyleBackColor = true;
            this.btnCancelS3.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(37, 54, 69);
            this.panel7.Controls.Add(this.label10);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(364, 22);
            this.panel7.TabIndex = 25;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(5, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "S3 Settings";
            // 
            // btnNewS3
            // 
            this.btnNewS3.ClickThrough = true;
            this.btnNewS3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnNewS3.Image = null;
            this.btnNewS3.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.btnNewS3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton7,
            this.btnEditS3,
            this.btnDelS3});
            this.btnNewS3.Location = new System.Drawing.Point(0, 0);
            this.btnNewS3.Name = "btnNewS3";
            this.btnNewS3.Office12Mode = false;
            this.btnNewS3.ShowCaption = false;
            this.btnNewS3.ShowItemToolTips = true;
            this.btnNewS3.Size = new System.Drawing.Size(495, 31);
            this.btnNewS3.TabIndex = 32;
            this.btnNewS3.Text = "toolStripEx4";
            this.btnNewS3.ThemeName = "Office2016White";
            this.btnNewS3.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Metro;
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(74, 28);
            this.toolStripButton7.Text = "New S3";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // btnEditS3
            // 
            this.btnEditS3.Enabled = false;
            this.btnEditS3.Image = ((System.Drawing.Image)(resources.GetObject("btnEditS3.Image")));
            this.btnEditS3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditS3.Name = "btnEditS3";
            this.btnEditS3.Size = new System.Drawing.Size(70, 28);
            this.btnEditS3.Text = "Edit S3";
            this.btnEditS3.Click += new System.EventHandler(this.btnEditS3_Click);
            // 
            // btnDelS3
            // 
            this.btnDelS3.Enabled = false;
            this.btnDelS3.Image = ((System.Drawing.Image)(resources.GetObject("btnDelS3.Image")));
            this.btnDelS3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelS3.Name = "btnDelS3";
            this.btnDelS3.Size = new System.Drawing.Size(83, 28);
            this.btnDelS3.Text = "Delete S3";
            this.btnDelS3.Click += new System.EventHandler(this.btnDelS3_Click);
            // 
            // toolStripEx2
            // 
            this.toolStripEx2.ClickThrough = true;
            this.toolStripEx2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx2.Image = null;
            this.toolStripEx2.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripEx2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3});
            this.toolStripEx2.Location = new System.Drawing.Point(3, 3);
            this.toolStripEx2.Name = "toolStripEx2";
            this.toolStripEx2.Office12Mode = false;
            this.toolStripEx2.ShowCaption = false;
            this.toolStripEx2.ShowItemToolTips = true;
            this.toolStripEx2.Size = new System.Drawing.Size(481, 31);
            this.toolStripEx2.TabIndex = 31;
            this.toolStripEx2.ThemeName = "Office2016White";
            this.toolStripEx2.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Metro;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(99, 28);
            this.toolStripButton1.Text = "New Mobile";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Enabled = false;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(95, 28);
            this.toolStripButton2.Text = "Edit Mobile";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Enabled = false;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(108, 28);
            this.toolStripButton3.Text = "Delete Mobile";
            // 
            // toolStripEx3
            // 
            this.toolStripEx3.ClickThrough = true;
            this.toolStripEx3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx3.Image = null;
            this.toolStripEx3.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripEx3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6});
            this.toolStripEx3.Location = new System.Drawing.Point(3, 3);
            this.toolStripEx3.Name = "toolStripEx3";
            this.toolStripEx3.Office12Mode = false;
            this.toolStripEx3.ShowCaption = false;
            this.toolStripEx3.ShowItemToolTips = true;
            this.toolStripEx3.Size = new System.Drawing.Size(495, 31);
            this.toolStripEx3.TabIndex = 30;
            this.toolStripEx3.ThemeName = "Office2016White";
            this.toolStripEx3.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Metro;
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(81, 28);
            this.toolStripButton4.Text = "New FTP";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Enabled = false;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(77, 28);
            this.toolStripButton5.Text = "Edit FTP";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Enabled = false;
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(90, 28);
            this.toolStripButton6.Text = "Delete FTP";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.pnlWifiBack);
            this.tabPage4.Location = new System.Drawing.Point(4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(501, 322);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Wi-Fi";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lbWifi);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 31);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(99, 285);
            this.panel6.TabIndex = 35;
            // 
            // lbWifi
            // 
            this.lbWifi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbWifi.DisplayMember = "Name";
            this.lbWifi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbWifi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWifi.FormattingEnabled = true;
            this.lbWifi.ItemHeight = 15;
            this.lbWifi.Location = new System.Drawing.Point(0, 0);
            this.lbWifi.Name = "lbWifi";
            this.lbWifi.Size = new System.Drawing.Size(99, 285);
            this.lbWifi.TabIndex = 0;
            this.lbWifi.SelectedIndexChanged += new System.EventHandler(this.lbWifi_SelectedIndexChanged);
            this.lbWifi.DoubleClick += new System.EventHandler(this.lbWifi_DoubleClick);
            // 
            // pnlWifi
            // 
            this.pnlWifi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWifi.Controls.Add(this.pnlDhcp);
            this.pnlWifi.Controls.Add(this.tbNtpWifi);
            this.pnlWifi.Controls.Add(this.lblNtpWifi);
            this.pnlWifi.Controls.Add(this.label31);
            this.pnlWifi.Controls.Add(this.cbRealtimeWifi);
            this.pnlWifi.Controls.Add(this.tbTimeoutWifi);
            this.pnlWifi.Controls.Add(this.label18);
            this.pnlWifi.Controls.Add(this.label19);
            this.pnlWifi.Controls.Add(this.cbSecType);
            this.pnlWifi.Controls.Add(this.chbDhcp);
            this.pnlWifi.Controls.Add(this.label22);
            this.pnlWifi.Controls.Add(this.tbLabelWifi);
            this.pnlWifi.Controls.Add(this.btnOkWifi);
            this.pnlWifi.Controls.Add(this.button2);
            this.pnlWifi.Controls.Add(this.panel9);
            this.pnlWifi.Controls.Add(this.label24);
            this.pnlWifi.Controls.Add(this.tbSsid);
            this.pnlWifi.Controls.Add(this.tbWiFiPass);
            this.pnlWifi.Controls.Add(this.label28);
            this.pnlWifi.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlWifi.Location = new System.Drawing.Point(99, 31);
            this.pnlWifi.Name = "pnlWifi";
            this.pnlWifi.Size = new System.Drawing.Size(396, 285);
            this.pnlWifi.TabIndex = 36;
            this.pnlWifi.Visible = false;
            // 
            // tbTimeoutWifi
            // 
            this.tbTimeoutWifi.Location = new System.Drawing.Point(16, 220);
            this.tbTimeoutWifi.MaxLength = 255;
            this.tbTimeoutWifi.Name = "tbTimeoutWifi";
            this.tbTimeoutWifi.Size = new System.Drawing.Size(86, 20);
            this.tbTimeoutWifi.TabIndex = 35;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 204);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 13);
            this.label18.TabIndex = 34;
            this.label18.Text = "Timeout (min)";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 75);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(72, 13);
            this.label19.TabIndex = 33;
            this.label19.Text = "Security Type";
            // 
            // cbSecType
            // 
            this.cbSecType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSecType.FormattingEnabled = true;
            this.cbSecType.Items.AddRange(new object[] {
            "Open",
            "WEP",
            "WPA",
            "WPA2"});
            this.cbSecType.Location = new System.Drawing.Point(16, 91);
            this.cbSecType.Name = "cbSecType";
            this.cbSecType.Size = new System.Drawing.Size(86, 21);
            this.cbSecType.TabIndex = 32;
            // 
            // chbDhcp
            // 
            this.chbDhcp.AutoSize = true;
            this.chbDhcp.Location = new System.Drawing.Point(16, 119);
            this.chbDhcp.Name = "chbDhcp";
            this.chbDhcp.Size = new System.Drawing.Size(78, 17);
            this.chbDhcp.TabIndex = 30;
            this.chbDhcp.Text = "Use DHCP";
            this.chbDhcp.UseVisualStyleBackColor = true;
            this.chbDhcp.CheckedChanged += new System.EventHandler(this.chbDhcp_CheckedChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(16, 35);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(33, 13);
            this.label22.TabIndex = 28;
            this.label22.Text = "Label";
            // 
            // tbLabelWifi
            // 
            this.tbLabelWifi.Location = new System.Drawing.Point(16, 51);
            this.tbLabelWifi.Name = "tbLabelWifi";
            this.tbLabelWifi.Size = new System.Drawing.Size(176, 20);
            this.tbLabelWifi.TabIndex = 29;
            // 
            // btnOkWifi
            // 
            this.btnOkWifi.Location = new System.Drawing.Point(250, 257);
            this.btnOkWifi.Name = "btnOkWifi";
            this.btnOkWifi.Size = new System.Drawing.Size(61, 23);
            this.btnOkWifi.TabIndex = 27;
            this.btnOkWifi.Text = "OK";
            this.btnOkWifi.UseVisualStyleBackColor = true;
            this.btnOkWifi.Click += new System.EventHandler(this.btnOkWifi_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(320, 257);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(61, 23);
            this.button2.TabIndex = 26;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(37, 54, 69);
            this.panel9.Controls.Add(this.label23);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(394, 22);
            this.panel9.TabIndex = 25;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(15, 7);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(72, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Wi-Fi Settings";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(205, 35);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(32, 13);
            this.label24.TabIndex = 15;
            this.label24.Text = "SSID";
            // 
            // tbSsid
            // 
            this.tbSsid.Location = new System.Drawing.Point(208, 51);
            this.tbSsid.Name = "tbSsid";
            this.tbSsid.Size = new System.Drawing.Size(173, 20);
            this.tbSsid.TabIndex = 16;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(3, 2);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(47, 13);
            this.label25.TabIndex = 22;
            this.label25.Text = "Static IP";
            // 
            // tbWiFiPass
            // 
            this.tbWiFiPass.Location = new System.Drawing.Point(115, 91);
            this.tbWiFiPass.Name = "tbWiFiPass";
            this.tbWiFiPass.PasswordChar = '*';
            this.tbWiFiPass.Size = new System.Drawing.Size(266, 20);
            this.tbWiFiPass.TabIndex = 18;
            // 
            // tbDns
            // 
            this.tbDns.Location = new System.Drawing.Point(144, 58);
            this.tbDns.MaxLength = 15;
            this.tbDns.Name = "tbDns";
            this.tbDns.Size = new System.Drawing.Size(125, 20);
            this.tbDns.TabIndex = 20;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 42);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(49, 13);
            this.label26.TabIndex = 12;
            this.label26.Text = "Gateway";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(144, 42);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(30, 13);
            this.label27.TabIndex = 19;
            this.label27.Text = "DNS";
            // 
            // tbGateway
            // 
            this.tbGateway.Location = new System.Drawing.Point(3, 58);
            this.tbGateway.MaxLength = 15;
            this.tbGateway.Name = "tbGateway";
            this.tbGateway.Size = new System.Drawing.Size(125, 20);
            this.tbGateway.TabIndex = 13;
            this.tbGateway.Text = "192.168.111.111";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(115, 75);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 13);
            this.label28.TabIndex = 17;
            this.label28.Text = "Password";
            // 
            // tbMask
            // 
            this.tbMask.Location = new System.Drawing.Point(144, 18);
            this.tbMask.MaxLength = 15;
            this.tbMask.Name = "tbMask";
            this.tbMask.Size = new System.Drawing.Size(125, 20);
            this.tbMask.TabIndex = 37;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(144, 2);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(33, 13);
            this.label29.TabIndex = 36;
            this.label29.Text = "Mask";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(99, 28);
            this.toolStripButton8.Text = "New Mobile";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Enabled = false;
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(95, 28);
            this.toolStripButton9.Text = "Edit Mobile";
            this.toolStripButton9.Click += new System.EventHandler(this.btnEditmobile_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Enabled = false;
            this.toolStripButton10.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton10.Image")));
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(108, 28);
            this.toolStripButton10.Text = "Delete Mobile";
            this.toolStripButton10.Click += new System.EventHandler(this.btnDelMobile_Click);
            // 
            // toolStripEx4
            // 
            this.toolStripEx4.ClickThrough = true;
            this.toolStripEx4.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx4.Image = null;
            this.toolStripEx4.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripEx4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton8,
            this.toolStripButton9,
            this.toolStripButton10});
            this.toolStripEx4.Location = new System.Drawing.Point(0, 0);
            this.toolStripEx4.Name = "toolStripEx4";
            this.toolStripEx4.Office12Mode = false;
            this.toolStripEx4.ShowCaption = false;
            this.toolStripEx4.ShowItemToolTips = true;
            this.toolStripEx4.Size = new System.Drawing.Size(495, 31);
            this.toolStripEx4.TabIndex = 31;
            this.toolStripEx4.Text = "toolStripEx1";
            this.toolStripEx4.ThemeName = "Office2016White";
            this.toolStripEx4.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Metro;
            // 
            // toolStripEx5
            // 
            this.toolStripEx5.ClickThrough = true;
            this.toolStripEx5.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStripEx5.Image = null;
            this.toolStripEx5.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripEx5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewWifi,
            this.btnEditWifi,
            this.btnDelWifi});
            this.toolStripEx5.Location = new System.Drawing.Point(0, 0);
            this.toolStripEx5.Name = "toolStripEx5";
            this.toolStripEx5.Office12Mode = false;
            this.toolStripEx5.ShowCaption = false;
            this.toolStripEx5.ShowItemToolTips = true;
            this.toolStripEx5.Size = new System.Drawing.Size(495, 31);
            this.toolStripEx5.TabIndex = 32;
            this.toolStripEx5.Text = "toolStripEx5";
            this.toolStripEx5.ThemeName = "Office2016White";
            this.toolStripEx5.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Metro;
            // 
            // btnNewWifi
            // 
            this.btnNewWifi.Image = ((System.Drawing.Image)(resources.GetObject("btnNewWifi.Image")));
            this.btnNewWifi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewWifi.Name = "btnNewWifi";
            this.btnNewWifi.Size = new System.Drawing.Size(90, 28);
            this.btnNewWifi.Text = "New Wi-Fi";
            this.btnNewWifi.Click += new System.EventHandler(this.toolStripButton11_Click);
            // 
            // btnEditWifi
            // 
            this.btnEditWifi.Enabled = false;
            this.btnEditWifi.Image = ((System.Drawing.Image)(resources.GetObject("btnEditWifi.Image")));
            this.btnEditWifi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditWifi.Name = "btnEditWifi";
            this.btnEditWifi.Size = new System.Drawing.Size(86, 28);
            this.btnEditWifi.Text = "Edit Wi-Fi";
            this.btnEditWifi.Click += new System.EventHandler(this.btnEditWifi_Click);
            // 
            // btnDelWifi
            // 
            this.btnDelWifi.Enabled = false;
            this.btnDelWifi.Image = ((System.Drawing.Image)(resources.GetObject("btnDelWifi.Image")));
            this.btnDelWifi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelWifi.Name = "btnDelWifi";
            this.btnDelWifi.Size = new System.Drawing.Size(99, 28);
            this.btnDelWifi.Text = "Delete Wi-Fi";
            this.btnDelWifi.Click += new System.EventHandler(this.btnDelWifi_Click);
            // 
            // pnlWifiBack
            // 
            this.pnlWifiBack.Controls.Add(this.panel6);
            this.pnlWifiBack.Controls.Add(this.pnlWifi);
            this.pnlWifiBack.Controls.Add(this.toolStripEx5);
            this.pnlWifiBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWifiBack.Location = new System.Drawing.Point(3, 3);
            this.pnlWifiBack.Name = "pnlWifiBack";
            this.pnlWifiBack.Size = new System.Drawing.Size(495, 316);
            this.pnlWifiBack.TabIndex = 2;
            // 
            // tbNtpWifi
            // 
            this.tbNtpWifi.Enabled = false;
            this.tbNtpWifi.Location = new System.Drawing.Point(256, 220);
            this.tbNtpWifi.MaxLength = 255;
            this.tbNtpWifi.Name = "tbNtpWifi";
            this.tbNtpWifi.Size = new System.Drawing.Size(125, 20);
            this.tbNtpWifi.TabIndex = 41;
            // 
            // lblNtpWifi
            // 
            this.lblNtpWifi.AutoSize = true;
            this.lblNtpWifi.Enabled = false;
            this.lblNtpWifi.Location = new System.Drawing.Point(256, 203);
            this.lblNtpWifi.Name = "lblNtpWifi";
            this.lblNtpWifi.Size = new System.Drawing.Size(63, 13);
            this.lblNtpWifi.TabIndex = 40;
            this.lblNtpWifi.Text = "NTP Server";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(115, 203);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(85, 13);
            this.label31.TabIndex = 39;
            this.label31.Text = "Realtime Source";
            // 
            // cbRealtimeWifi
            // 
            this.cbRealtimeWifi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRealtimeWifi.FormattingEnabled = true;
            this.cbRealtimeWifi.Items.AddRange(new object[] {
            "Not Used",
            "Mobile",
            "NTP"});
            this.cbRealtimeWifi.Location = new System.Drawing.Point(115, 219);
            this.cbRealtimeWifi.Name = "cbRealtimeWifi";
            this.cbRealtimeWifi.Size = new System.Drawing.Size(125, 21);
            this.cbRealtimeWifi.TabIndex = 38;
            this.cbRealtimeWifi.SelectedIndexChanged += new System.EventHandler(this.cbRealtimeWifi_SelectedIndexChanged);
            // 
            // pnlDhcp
            // 
            this.pnlDhcp.Controls.Add(this.tbWifiIp);
            this.pnlDhcp.Controls.Add(this.tbGateway);
            this.pnlDhcp.Controls.Add(this.label27);
            this.pnlDhcp.Controls.Add(this.label26);
            this.pnlDhcp.Controls.Add(this.tbDns);
            this.pnlDhcp.Controls.Add(this.label25);
            this.pnlDhcp.Controls.Add(this.tbMask);
            this.pnlDhcp.Controls.Add(this.label29);
            this.pnlDhcp.Location = new System.Drawing.Point(112, 119);
            this.pnlDhcp.Name = "pnlDhcp";
            this.pnlDhcp.Size = new System.Drawing.Size(275, 83);
            this.pnlDhcp.TabIndex = 42;
            // 
            // tbWifiIp
            // 
            this.tbWifiIp.Location = new System.Drawing.Point(3, 19);
            this.tbWifiIp.MaxLength = 15;
            this.tbWifiIp.Name = "tbWifiIp";
            this.tbWifiIp.Size = new System.Drawing.Size(125, 20);
            this.tbWifiIp.TabIndex = 39;
            // 
            // FormMobileFtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionBarColor = System.Drawing.Color.LightSeaGreen;
            this.CaptionButtonColor = System.Drawing.Color.White;
            this.CaptionForeColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(509, 348);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MetroColor = System.Drawing.Color.LightSeaGreen;
            this.Name = "FormMobileFtp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowMaximizeBox = false;
            this.ShowMinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cloud Settings";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlFtpSetting.ResumeLayout(false);
            this.pnlFtpSetting.PerformLayout();
            this.pnlMobileSettings.ResumeLayout(false);
            this.pnlMobileSettings.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlBackMobile.ResumeLayout(false);
            this.pnlBackMobile.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.toolStripEx1.ResumeLayout(false);
            this.toolStripEx1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.pnlBackFtp.ResumeLayout(false);
            this.pnlBackFtp.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.pnlBackS3.ResumeLayout(false);
            this.pnlBackS3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.pnlS3.ResumeLayout(false);
            this.pnlS3.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.btnNewS3.ResumeLayout(false);
            this.btnNewS3.PerformLayout();
            this.toolStripEx2.ResumeLayout(false);
            this.toolStripEx2.PerformLayout();
            this.toolStripEx3.ResumeLayout(false);
            this.toolStripEx3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.pnlWifi.ResumeLayout(false);
            this.pnlWifi.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.toolStripEx4.ResumeLayout(false);
            this.toolStripEx4.PerformLayout();
            this.toolStripEx5.ResumeLayout(false);
            this.toolStripEx5.PerformLayout();
            this.pnlWifiBack.ResumeLayout(false);
            this.pnlWifiBack.PerformLayout();
            this.pnlDhcp.ResumeLayout(false);
            this.pnlDhcp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tbAPN;
        private System.Windows.Forms.Label lblAPN;
        private System.Windows.Forms.TextBox tbPassMobile;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbUserMobile;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbPIN;
        private System.Windows.Forms.Label lblPIN;
        private System.Windows.Forms.TextBox tbTimeout;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pnlFtpSetting;
        private System.Windows.Forms.TextBox tbPassFTP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbUserFTP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbPort;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.TextBox tbServerName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Panel pnlMobileSettings;
        private System.Windows.Forms.RadioButton rbIP;
        private System.Windows.Forms.RadioButton rbServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbType;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStrip2;
        private System.Windows.Forms.ToolStripButton btnNewFtp;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox tbServerIP;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx1;
        private System.Windows.Forms.ToolStripButton btnNewMobile;
        private System.Windows.Forms.ToolStripButton btnEditmobile;
        private System.Windows.Forms.ToolStripButton btnDelMobile;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnOkMob;
        private System.Windows.Forms.Button btnCancelMob;
        private System.Windows.Forms.Button btnOkFtp;
        private System.Windows.Forms.Button btnCancelFtp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbLabel;
        private System.Windows.Forms.CheckBox chbUsePIN;
        private System.Windows.Forms.CheckBox chbUseAPN;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel pnlS3;
        private System.Windows.Forms.Button btnOkS3;
        private System.Windows.Forms.Button btnCancelS3;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel4;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx btnNewS3;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton btnEditS3;
        private System.Windows.Forms.ToolStripButton btnDelS3;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.TextBox tbPortS3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbSecret;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbAccess;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbConnType;
        private System.Windows.Forms.Label lblS3Type;
        private System.Windows.Forms.ComboBox cbS3Type;
        private System.Windows.Forms.Label lblRegion;
        private System.Windows.Forms.ComboBox cbRegion;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblEndpoint;
        private System.Windows.Forms.TextBox tbEndpoint;
        private System.Windows.Forms.TextBox tbBucket;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbFtpLabel;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cbRealtimeSource;
        private System.Windows.Forms.TextBox tbNtp;
        private System.Windows.Forms.Label lblNtp;
        private System.Windows.Forms.TextBox tbRegion;
        public System.Windows.Forms.ListBox lbS3;
        public System.Windows.Forms.ListBox lbMobile;
        private System.Windows.Forms.Panel pnlBackMobile;
        private System.Windows.Forms.Panel pnlBackFtp;
        private System.Windows.Forms.Panel pnlBackS3;
        public System.Windows.Forms.ListBox lbFtp;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel6;
        public System.Windows.Forms.ListBox lbWifi;
        private System.Windows.Forms.Panel pnlWifi;
        private System.Windows.Forms.TextBox tbTimeoutWifi;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbSecType;
        private System.Windows.Forms.CheckBox chbDhcp;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbLabelWifi;
        private System.Windows.Forms.Button btnOkWifi;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tbSsid;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tbWiFiPass;
        private System.Windows.Forms.TextBox tbDns;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbGateway;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbMask;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx4;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx5;
        private System.Windows.Forms.ToolStripButton btnNewWifi;
        private System.Windows.Forms.ToolStripButton btnEditWifi;
        private System.Windows.Forms.ToolStripButton btnDelWifi;
        private System.Windows.Forms.Panel pnlWifiBack;
        private System.Windows.Forms.TextBox tbNtpWifi;
        private System.Windows.Forms.Label lblNtpWifi;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cbRealtimeWifi;
        private System.Windows.Forms.Panel pnlDhcp;
        private System.Windows.Forms.TextBox tbWifiIp;
    }
}
