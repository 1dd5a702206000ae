namespace EllaNor.PopupForms
{
    partial class FormGNSS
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
            this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.cbGNSS = new System.Windows.Forms.ComboBox();
            this.chbDeadReckoning = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lblRadius = new System.Windows.Forms.Label();
            this.tbRadius = new System.Windows.Forms.TextBox();
            this.lblLongitude = new System.Windows.Forms.Label();
            this.tbLongitude = new System.Windows.Forms.TextBox();
            this.lblLatitude = new System.Windows.Forms.Label();
            this.tbLatitude = new System.Windows.Forms.TextBox();
            this.chbUSeGeofence = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbSBAS_QZSS = new System.Windows.Forms.CheckBox();
            this.chbEnableGnssType = new System.Windows.Forms.CheckBox();
            this.chbBeidou = new System.Windows.Forms.CheckBox();
            this.chbSBAS = new System.Windows.Forms.CheckBox();
            this.chbGalileo = new System.Windows.Forms.CheckBox();
            this.chbQZSS = new System.Windows.Forms.CheckBox();
            this.chbGlonass = new System.Windows.Forms.CheckBox();
            this.chbImes = new System.Windows.Forms.CheckBox();
            this.chbGPS = new System.Windows.Forms.CheckBox();
            this.cbPlatform = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSettings = new System.Windows.Forms.Label();
            this.chbDefault = new System.Windows.Forms.CheckBox();
            this.chbAccuracy = new System.Windows.Forms.CheckBox();
            this.chbGeofence = new System.Windows.Forms.CheckBox();
            this.chbIMU = new System.Windows.Forms.CheckBox();
            this.chbAltOrient = new System.Windows.Forms.CheckBox();
            this.chbExtended = new System.Windows.Forms.CheckBox();
            this.chbStandard = new System.Windows.Forms.CheckBox();
            this.lblGroupCaption = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.tbRate = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblDeadReckoning = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackColor = System.Drawing.Color.Transparent;
            this.gradientPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.gradientPanel1.BorderColor = System.Drawing.Color.MediumTurquoise;
            this.gradientPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gradientPanel1.Controls.Add(this.lblDeadReckoning);
            this.gradientPanel1.Controls.Add(this.label4);
            this.gradientPanel1.Controls.Add(this.cbGNSS);
            this.gradientPanel1.Controls.Add(this.chbDeadReckoning);
            this.gradientPanel1.Controls.Add(this.panel3);
            this.gradientPanel1.Controls.Add(this.lblRadius);
            this.gradientPanel1.Controls.Add(this.tbRadius);
            this.gradientPanel1.Controls.Add(this.lblLongitude);
            this.gradientPanel1.Controls.Add(this.tbLongitude);
            this.gradientPanel1.Controls.Add(this.lblLatitude);
            this.gradientPanel1.Controls.Add(this.tbLatitude);
            this.gradientPanel1.Controls.Add(this.chbUSeGeofence);
            this.gradientPanel1.Controls.Add(this.label3);
            this.gradientPanel1.Controls.Add(this.groupBox1);
            this.gradientPanel1.Controls.Add(this.cbPlatform);
            this.gradientPanel1.Controls.Add(this.panel2);
            this.gradientPanel1.Controls.Add(this.panel1);
            this.gradientPanel1.Controls.Add(this.chbDefault);
            this.gradientPanel1.Controls.Add(this.chbAccuracy);
            this.gradientPanel1.Controls.Add(this.chbGeofence);
            this.gradientPanel1.Controls.Add(this.chbIMU);
            this.gradientPanel1.Controls.Add(this.chbAltOrient);
            this.gradientPanel1.Controls.Add(this.chbExtended);
            this.gradientPanel1.Controls.Add(this.chbStandard);
            this.gradientPanel1.Controls.Add(this.lblGroupCaption);
            this.gradientPanel1.Controls.Add(this.lblInfo);
            this.gradientPanel1.Controls.Add(this.tbRate);
            this.gradientPanel1.Controls.Add(this.label1);
            this.gradientPanel1.Controls.Add(this.btnOk);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(329, 455);
            this.gradientPanel1.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(10, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 39;
            this.label4.Text = "GNSS type";
            // 
            // cbGNSS
            // 
            this.cbGNSS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGNSS.FormattingEnabled = true;
            this.cbGNSS.Items.AddRange(new object[] {
            "Default",
            "GPS",
            "Galileo",
            "GLONASS",
            "BeiDou",
            "GPS+Galileo",
            "GPS+Galileo+GLONASS",
            "GPS+Galileo+BeiDou",
            "GPS+BeiDou",
            "Galileo+GLONASS",
            "Galileo+BeiDou",
            "GLONASS+BeiDou"});
            this.cbGNSS.Location = new System.Drawing.Point(13, 120);
            this.cbGNSS.Name = "cbGNSS";
            this.cbGNSS.Size = new System.Drawing.Size(300, 21);
            this.cbGNSS.TabIndex = 38;
            this.cbGNSS.SelectedIndexChanged += new System.EventHandler(this.cbGNSS_SelectedIndexChanged_1);
            // 
            // chbDeadReckoning
            // 
            this.chbDeadReckoning.AutoSize = true;
            this.chbDeadReckoning.Location = new System.Drawing.Point(14, 77);
            this.chbDeadReckoning.Name = "chbDeadReckoning";
            this.chbDeadReckoning.Size = new System.Drawing.Size(102, 17);
            this.chbDeadReckoning.TabIndex = 37;
            this.chbDeadReckoning.Text = "Dead reckoning";
            this.chbDeadReckoning.UseVisualStyleBackColor = true;
            this.chbDeadReckoning.CheckedChanged += new System.EventHandler(this.chbDeadReckoning_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.PaleTurquoise;
            this.panel3.Controls.Add(this.label7);
            this.panel3.Location = new System.Drawing.Point(0, 158);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(327, 18);
            this.panel3.TabIndex = 36;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Geofence";
            // 
            // lblRadius
            // 
            this.lblRadius.AutoSize = true;
            this.lblRadius.Enabled = false;
            this.lblRadius.Location = new System.Drawing.Point(14, 219);
            this.lblRadius.Name = "lblRadius";
            this.lblRadius.Size = new System.Drawing.Size(40, 13);
            this.lblRadius.TabIndex = 35;
            this.lblRadius.Text = "Radius";
            // 
            // tbRadius
            // 
            this.tbRadius.Enabled = false;
            this.tbRadius.Location = new System.Drawing.Point(63, 214);
            this.tbRadius.MaxLength = 5;
            this.tbRadius.Name = "tbRadius";
            this.tbRadius.Size = new System.Drawing.Size(58, 20);
            this.tbRadius.TabIndex = 34;
            this.tbRadius.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRadius_KeyPress);
            // 
            // lblLongitude
            // 
            this.lblLongitude.AutoSize = true;
            this.lblLongitude.Enabled = false;
            this.lblLongitude.Location = new System.Drawing.Point(169, 219);
            this.lblLongitude.Name = "lblLongitude";
            this.lblLongitude.Size = new System.Drawing.Size(54, 13);
            this.lblLongitude.TabIndex = 33;
            this.lblLongitude.Text = "Longitude";
            // 
            // tbLongitude
            // 
            this.tbLongitude.Enabled = false;
            this.tbLongitude.Location = new System.Drawing.Point(229, 214);
            this.tbLongitude.MaxLength = 10;
            this.tbLongitude.Name = "tbLongitude";
            this.tbLongitude.Size = new System.Drawing.Size(85, 20);
            this.tbLongitude.TabIndex = 32;
            this.tbLongitude.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLatitude_KeyPress);
            // 
            // lblLatitude
            // 
            this.lblLatitude.AutoSize = true;
            this.lblLatitude.Enabled = false;
            this.lblLatitude.Location = new System.Drawing.Point(178, 192);
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new System.Drawing.Size(45, 13);
            this.lblLatitude.TabIndex = 31;
            this.lblLatitude.Text = "Latitude";
            // 
            // tbLatitude
            // 
            this.tbLatitude.Enabled = false;
            this.tbLatitude.Location = new System.Drawing.Point(229, 185);
            this.tbLatitude.MaxLength = 10;
            this.tbLatitude.Name = "tbLatitude";
            this.tbLatitude.Size = new System.Drawing.Size(85, 20);
            this.tbLatitude.TabIndex = 30;
            this.tbLatitude.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLatitude_KeyPress);
            // 
            // chbUSeGeofence
            // 
            this.chbUSeGeofence.AutoSize = true;
            this.chbUSeGeofence.Location = new System.Drawing.Point(15, 185);
            this.chbUSeGeofence.Name = "chbUSeGeofence";
            this.chbUSeGeofence.Size = new System.Drawing.Size(95, 17);
            this.chbUSeGeofence.TabIndex = 29;
            this.chbUSeGeofence.Text = "Use Geofence";
            this.chbUSeGeofence.UseVisualStyleBackColor = true;
            this.chbUSeGeofence.CheckedChanged += new System.EventHandler(this.chbUSeGeofence_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "Platform";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbSBAS_QZSS);
            this.groupBox1.Controls.Add(this.chbEnableGnssType);
            this.groupBox1.Controls.Add(this.chbBeidou);
            this.groupBox1.Controls.Add(this.chbSBAS);
            this.groupBox1.Controls.Add(this.chbGalileo);
            this.groupBox1.Controls.Add(this.chbQZSS);
            this.groupBox1.Controls.Add(this.chbGlonass);
            this.groupBox1.Controls.Add(this.chbImes);
            this.groupBox1.Controls.Add(this.chbGPS);
            this.groupBox1.Location = new System.Drawing.Point(63, 78);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(327, 74);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "GNSS Type";
            // 
            // chbSBAS_QZSS
            // 
            this.chbSBAS_QZSS.AutoSize = true;
            this.chbSBAS_QZSS.Location = new System.Drawing.Point(15, 40);
            this.chbSBAS_QZSS.Name = "chbSBAS_QZSS";
            this.chbSBAS_QZSS.Size = new System.Drawing.Size(91, 18);
            this.chbSBAS_QZSS.TabIndex = 29;
            this.chbSBAS_QZSS.Text = "SBAS+QZSS";
            this.chbSBAS_QZSS.UseCompatibleTextRendering = true;
            this.chbSBAS_QZSS.UseVisualStyleBackColor = true;
            this.chbSBAS_QZSS.Visible = false;
            // 
            // chbEnableGnssType
            // 
            this.chbEnableGnssType.AutoSize = true;
            this.chbEnableGnssType.Checked = true;
            this.chbEnableGnssType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbEnableGnssType.Location = new System.Drawing.Point(6, 17);
            this.chbEnableGnssType.Name = "chbEnableGnssType";
            this.chbEnableGnssType.Size = new System.Drawing.Size(82, 17);
            this.chbEnableGnssType.TabIndex = 27;
            this.chbEnableGnssType.Text = "Use Default";
            this.chbEnableGnssType.UseVisualStyleBackColor = true;
            this.chbEnableGnssType.Visible = false;
            this.chbEnableGnssType.CheckedChanged += new System.EventHandler(this.chbDefaultGnss_CheckedChanged);
            // 
            // chbBeidou
            // 
            this.chbBeidou.AutoSize = true;
            this.chbBeidou.Location = new System.Drawing.Point(246, 40);
            this.chbBeidou.Name = "chbBeidou";
            this.chbBeidou.Size = new System.Drawing.Size(61, 17);
            this.chbBeidou.TabIndex = 20;
            this.chbBeidou.Text = "BeiDou";
            this.chbBeidou.UseVisualStyleBackColor = true;
            this.chbBeidou.Visible = false;
            // 
            // chbSBAS
            // 
            this.chbSBAS.AutoSize = true;
            this.chbSBAS.Location = new System.Drawing.Point(170, 40);
            this.chbSBAS.Name = "chbSBAS";
            this.chbSBAS.Size = new System.Drawing.Size(54, 17);
            this.chbSBAS.TabIndex = 26;
            this.chbSBAS.Text = "SBAS";
            this.chbSBAS.UseVisualStyleBackColor = true;
            this.chbSBAS.Visible = false;
            // 
            // chbGalileo
            // 
            this.chbGalileo.AutoSize = true;
            this.chbGalileo.Location = new System.Drawing.Point(170, 18);
            this.chbGalileo.Name = "chbGalileo";
            this.chbGalileo.Size = new System.Drawing.Size(58, 17);
            this.chbGalileo.TabIndex = 21;
            this.chbGalileo.Text = "Galileo";
            this.chbGalileo.UseVisualStyleBackColor = true;
            this.chbGalileo.Visible = false;
            // 
            // chbQZSS
            // 
            this.chbQZSS.AutoSize = true;
            this.chbQZSS.Location = new System.Drawing.Point(101, 40);
            this.chbQZSS.Name = "chbQZSS";
            this.chbQZSS.Size = new System.Drawing.Size(55, 17);
            this.chbQZSS.TabIndex = 25;
            this.chbQZSS.Text = "QZSS";
            this.chbQZSS.UseVisualStyleBackColor = true;
            this.chbQZSS.Visible = false;
            // 
            // chbGlonass
            // 
            this.chbGlonass.AutoSize = true;
            this.chbGlonass.Location = new System.Drawing.Point(246, 18);
            this.chbGlonass.Name = "chbGlonass";
            this.chbGlonass.Size = new System.Drawing.Size(64, 17);
            this.chbGlonass.TabIndex = 22;
            this.chbGlonass.Text = "Glonass";
            this.chbGlonass.UseVisualStyleBackColor = true;
            this.chbGlonass.Visible = false;
            // 
            // chbImes
            // 
            this.chbImes.AutoSize = true;
            this.chbImes.Location = new System.Drawing.Point(101, 18);
            this.chbImes.Name = "chbImes";
            this.chbImes.Size = new System.Drawing.Size(52, 17);
            this.chbImes.TabIndex = 24;
            this.chbImes.Text = "IMES";
            this.chbImes.UseVisualStyleBackColor = true;
            this.chbImes.Visible = false;
            // 
            // chbGPS
            // 
            this.chbGPS.AutoSize = true;
            this.chbGPS.Location = new System.Drawing.Point(49, 40);
            this.chbGPS.Name = "chbGPS";
            this.chbGPS.Size = new System.Drawing.Size(48, 17);
            this.chbGPS.TabIndex = 23;
            this.chbGPS.Text = "GPS";
            this.chbGPS.UseVisualStyleBackColor = true;
            this.chbGPS.Visible = false;
            // 
            // cbPlatform
            // 
            this.cbPlatform.BackColor = System.Drawing.SystemColors.Window;
            this.cbPlatform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlatform.FormattingEnabled = true;
            this.cbPlatform.Items.AddRange(new object[] {
            "Portable",
            "Stationary",
            "Pedestrian",
            "Automotive",
            "Sea",
            "Airborne up to 1g",
            "Airborne up to 2g",
            "Airborne up to 4g",
            "Wrist",
            "Motorbike",
            "Robotic Lawn Mower",
            "Electric Kick Scooter"});
            this.cbPlatform.Location = new System.Drawing.Point(193, 41);
            this.cbPlatform.Name = "cbPlatform";
            this.cbPlatform.Size = new System.Drawing.Size(121, 21);
            this.cbPlatform.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.PaleTurquoise;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(0, 247);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(327, 18);
            this.panel2.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Select Items to log";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.panel1.Controls.Add(this.lblSettings);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(327, 18);
            this.panel1.TabIndex = 17;
            // 
            // lblSettings
            // 
            this.lblSettings.AutoSize = true;
            this.lblSettings.Location = new System.Drawing.Point(3, 2);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(45, 13);
            this.lblSettings.TabIndex = 0;
            this.lblSettings.Text = "Settings";
            // 
            // chbDefault
            // 
            this.chbDefault.AutoSize = true;
            this.chbDefault.Checked = true;
            this.chbDefault.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbDefault.Enabled = false;
            this.chbDefault.Location = new System.Drawing.Point(14, 404);
            this.chbDefault.Name = "chbDefault";
            this.chbDefault.Size = new System.Drawing.Size(60, 17);
            this.chbDefault.TabIndex = 16;
            this.chbDefault.Text = "Default";
            this.chbDefault.UseVisualStyleBackColor = true;
            this.chbDefault.Visible = false;
            // 
            // chbAccuracy
            // 
            this.chbAccuracy.AutoSize = true;
            this.chbAccuracy.Enabled = false;
            this.chbAccuracy.Location = new System.Drawing.Point(13, 386);
            this.chbAccuracy.Name = "chbAccuracy";
            this.chbAccuracy.Size = new System.Drawing.Size(71, 17);
            this.chbAccuracy.TabIndex = 15;
            this.chbAccuracy.Text = "Accuracy";
            this.chbAccuracy.UseVisualStyleBackColor = true;
            this.chbAccuracy.MouseHover += new System.EventHandler(this.chbStandard_MouseHover);
            // 
            // chbGeofence
            // 
            this.chbGeofence.AutoSize = true;
            this.chbGeofence.Enabled = false;
            this.chbGeofence.Location = new System.Drawing.Point(13, 363);
            this.chbGeofence.Name = "chbGeofence";
            this.chbGeofence.Size = new System.Drawing.Size(73, 17);
            this.chbGeofence.TabIndex = 14;
            this.chbGeofence.Text = "Geofence";
            this.chbGeofence.UseVisualStyleBackColor = true;
            this.chbGeofence.MouseHover += new System.EventHandler(this.chbStandard_MouseHover);
            // 
            // chbIMU
            // 
            this.chbIMU.AutoSize = true;
            this.chbIMU.Location = new System.Drawing.Point(13, 340);
            this.chbIMU.Name = "chbIMU";
            this.chbIMU.Size = new System.Drawing.Size(46, 17);
            this.chbIMU.TabIndex = 13;
            this.chbIMU.Text = "IMU";
            this.chbIMU.UseVisualStyleBackColor = true;
            this.chbIMU.MouseHover += new System.EventHandler(this.chbStandard_MouseHover);
            // 
            // chbAltOrient
            // 
            this.chbAltOrient.AutoSize = true;
            this.chbAltOrient.Location = new System.Drawing.Point(13, 317);
            this.chbAltOrient.Name = "chbAltOrient";
            this.chbAltOrient.Size = new System.Drawing.Size(114, 17);
            this.chbAltOrient.TabIndex = 12;
            this.chbAltOrient.Text = "Attitude orientation";
            this.chbAltOrient.UseVisualStyleBackColor = true;
            this.chbAltOrient.CheckedChanged += new System.EventHandler(this.chbStandard_CheckedChanged);
            this.chbAltOrient.MouseHover += new System.EventHandler(this.chbStandard_MouseHover);
            // 
            // chbExtended
            // 
            this.chbExtended.AutoSize = true;
            this.chbExtended.Location = new System.Drawing.Point(13, 294);
            this.chbExtended.Name = "chbExtended";
            this.chbExtended.Size = new System.Drawing.Size(71, 17);
            this.chbExtended.TabIndex = 11;
            this.chbExtended.Text = "Extended";
            this.chbExtended.UseVisualStyleBackColor = true;
            this.chbExtended.MouseHover += new System.EventHandler(this.chbStandard_MouseHover);
            // 
            // chbStandard
            // 
            this.chbStandard.AutoSize = true;
            this.chbStandard.Location = new System.Drawing.Point(13, 271);
            this.chbStandard.Name = "chbStandard";
            this.chbStandard.Size = new System.Drawing.Size(69, 17);
            this.chbStandard.TabIndex = 10;
            this.chbStandard.Text = "Standard";
            this.chbStandard.UseVisualStyleBackColor = true;
            this.chbStandard.CheckedChanged += new System.EventHandler(this.chbStandard_CheckedChanged);
            this.chbStandard.MouseHover += new System.EventHandler(this.chbStandard_MouseHover);
            // 
            // lblGroupCaption
            // 
            this.lblGroupCaption.AutoSize = true;
            this.lblGroupCaption.Location = new System.Drawing.Point(151, 271);
            this.lblGroupCaption.Name = "lblGroupCaption";
            this.lblGroupCaption.Size = new System.Drawing.Size(80, 13);
            this.lblGroupCaption.TabIndex = 9;
            this.lblGroupCaption.Text = "Group Contains";
            this.lblGroupCaption.Visible = false;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(151, 294);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(104, 169);
            this.lblInfo.TabIndex = 8;
            this.lblInfo.Text = "Latitude\r\nLongitude\r\nAltitude\r\nDateTime\r\nGround Distance\r\nSpeed Over Ground\r\nCourse Over Ground\r\nGeoid Separation\r\nNumber  Satellites\r\nQuality\r\nHorizontal Accuracy\r\nVertical Accuracy\r\nSpeed Accuracy";
            this.lblInfo.Visible = false;
            // 
            // tbRate
            // 
            this.tbRate.Location = new System.Drawing.Point(13, 41);
            this.tbRate.MaxLength = 2;
            this.tbRate.Name = "tbRate";
            this.tbRate.Size = new System.Drawing.Size(107, 20);
            this.tbRate.TabIndex = 1;
            this.tbRate.Text = "10";
            this.tbRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRate_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Sampling Rate (Hz)";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(239, 422);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblDeadReckoning
            // 
            this.lblDeadReckoning.AutoSize = true;
            this.lblDeadReckoning.ForeColor = System.Drawing.Color.Red;
            this.lblDeadReckoning.Location = new System.Drawing.Point(136, 73);
            this.lblDeadReckoning.Name = "lblDeadReckoning";
            this.lblDeadReckoning.Size = new System.Drawing.Size(172, 26);
            this.lblDeadReckoning.TabIndex = 40;
            this.lblDeadReckoning.Text = "Ensure device is properly mounted \r\nas per instructions in manual";
            this.lblDeadReckoning.Visible = false;
            // 
            // FormGNSS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 455);
            this.Controls.Add(this.gradientPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormGNSS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormGNSS";
            this.Deactivate += new System.EventHandler(this.FormGNSS_Deactivate);
            this.Load += new System.EventHandler(this.FormGNSS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private System.Windows.Forms.TextBox tbRate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblGroupCaption;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.CheckBox chbAccuracy;
        private System.Windows.Forms.CheckBox chbGeofence;
        private System.Windows.Forms.CheckBox chbIMU;
        private System.Windows.Forms.CheckBox chbAltOrient;
        private System.Windows.Forms.CheckBox chbExtended;
        private System.Windows.Forms.CheckBox chbStandard;
        private System.Windows.Forms.CheckBox chbDefault;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.ComboBox cbPlatform;
        private System.Windows.Forms.CheckBox chbBeidou;
        private System.Windows.Forms.CheckBox chbSBAS;
        private System.Windows.Forms.CheckBox chbQZSS;
        private System.Windows.Forms.CheckBox chbImes;
        private System.Windows.Forms.CheckBox chbGPS;
        private System.Windows.Forms.CheckBox chbGlonass;
        private System.Windows.Forms.CheckBox chbGalileo;
        private System.Windows.Forms.CheckBox chbUSeGeofence;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblLatitude;
        private System.Windows.Forms.TextBox tbLatitude;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblRadius;
        private System.Windows.Forms.TextBox tbRadius;
        private System.Windows.Forms.Label lblLongitude;
        private System.Windows.Forms.TextBox tbLongitude;
        private System.Windows.Forms.CheckBox chbEnableGnssType;
        private System.Windows.Forms.CheckBox chbDeadReckoning;
        private System.Windows.Forms.CheckBox chbSBAS_QZSS;
        private System.Windows.Forms.ComboBox cbGNSS;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblDeadReckoning;
    }
}
