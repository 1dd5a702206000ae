namespace EllaNor.PopupForms
{
    partial class FormS3Pop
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
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbEncryption = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnEncrypt = new System.Windows.Forms.Button();
            this.cbEncryption = new System.Windows.Forms.ComboBox();
            this.btnShowWifi = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbWifi = new System.Windows.Forms.TextBox();
            this.cbWifi = new System.Windows.Forms.ComboBox();
            this.chbUploadLogs = new System.Windows.Forms.CheckBox();
            this.btnShowAws = new System.Windows.Forms.Button();
            this.btnShowMobile = new System.Windows.Forms.Button();
            this.chbUploadAll = new System.Windows.Forms.CheckBox();
            this.tbBucket = new System.Windows.Forms.TextBox();
            this.cbS3 = new System.Windows.Forms.ComboBox();
            this.lblS3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbLabel = new System.Windows.Forms.TextBox();
            this.cbMobile = new System.Windows.Forms.ComboBox();
            this.chbKeepOnDevice = new System.Windows.Forms.CheckBox();
            this.tbStatusCheckTime = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbFirmwareCheckTime = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbConfigCheckTime = new System.Windows.Forms.TextBox();
            this.chbAutoUpdate = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackColor = System.Drawing.Color.Transparent;
            this.gradientPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.gradientPanel1.BorderColor = System.Drawing.Color.MediumTurquoise;
            this.gradientPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gradientPanel1.Controls.Add(this.chbEnable);
            this.gradientPanel1.Controls.Add(this.panel1);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(315, 381);
            this.gradientPanel1.TabIndex = 6;
            // 
            // chbEnable
            // 
            this.chbEnable.AutoSize = true;
            this.chbEnable.Location = new System.Drawing.Point(11, 11);
            this.chbEnable.Name = "chbEnable";
            this.chbEnable.Size = new System.Drawing.Size(87, 17);
            this.chbEnable.TabIndex = 43;
            this.chbEnable.Text = "Enable AWS";
            this.chbEnable.UseVisualStyleBackColor = true;
            this.chbEnable.CheckedChanged += new System.EventHandler(this.chbEnable_CheckedChanged);
            this.chbEnable.Validated += new System.EventHandler(this.chbEnable_Validated);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbEncryption);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnEncrypt);
            this.panel1.Controls.Add(this.cbEncryption);
            this.panel1.Controls.Add(this.btnShowWifi);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tbWifi);
            this.panel1.Controls.Add(this.cbWifi);
            this.panel1.Controls.Add(this.chbUploadLogs);
            this.panel1.Controls.Add(this.btnShowAws);
            this.panel1.Controls.Add(this.btnShowMobile);
            this.panel1.Controls.Add(this.chbUploadAll);
            this.panel1.Controls.Add(this.tbBucket);
            this.panel1.Controls.Add(this.cbS3);
            this.panel1.Controls.Add(this.lblS3);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.tbLabel);
            this.panel1.Controls.Add(this.cbMobile);
            this.panel1.Controls.Add(this.chbKeepOnDevice);
            this.panel1.Controls.Add(this.tbStatusCheckTime);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.tbFirmwareCheckTime);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.tbConfigCheckTime);
            this.panel1.Controls.Add(this.chbAutoUpdate);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(3, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 348);
            this.panel1.TabIndex = 42;
            // 
            // tbEncryption
            // 
            this.tbEncryption.Location = new System.Drawing.Point(6, 147);
            this.tbEncryption.Multiline = true;
            this.tbEncryption.Name = "tbEncryption";
            this.tbEncryption.ReadOnly = true;
            this.tbEncryption.Size = new System.Drawing.Size(252, 21);
            this.tbEncryption.TabIndex = 70;
            this.tbEncryption.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(216, 13);
            this.label2.TabIndex = 69;
            this.label2.Text = "Encryption Key (Used to encrypt credentials)";
            this.label2.Visible = false;
            // 
            // btnEncrypt
            // 
            this.btnEncrypt.Location = new System.Drawing.Point(282, 146);
            this.btnEncrypt.Name = "btnEncrypt";
            this.btnEncrypt.Size = new System.Drawing.Size(25, 23);
            this.btnEncrypt.TabIndex = 68;
            this.btnEncrypt.Text = "...";
            this.btnEncrypt.UseVisualStyleBackColor = true;
            this.btnEncrypt.Visible = false;
            this.btnEncrypt.Click += new System.EventHandler(this.btnEncrypt_Click);
            // 
            // cbEncryption
            // 
            this.cbEncryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEncryption.FormattingEnabled = true;
            this.cbEncryption.Location = new System.Drawing.Point(7, 147);
            this.cbEncryption.Name = "cbEncryption";
            this.cbEncryption.Size = new System.Drawing.Size(272, 21);
            this.cbEncryption.TabIndex = 66;
            this.cbEncryption.Visible = false;
            this.cbEncryption.SelectedIndexChanged += new System.EventHandler(this.cbEncryption_SelectedIndexChanged);
            // 
            // btnShowWifi
            // 
            this.btnShowWifi.Location = new System.Drawing.Point(282, 62);
            this.btnShowWifi.Name = "btnShowWifi";
            this.btnShowWifi.Size = new System.Drawing.Size(25, 23);
            this.btnShowWifi.TabIndex = 65;
            this.btnShowWifi.Text = "...";
            this.btnShowWifi.UseVisualStyleBackColor = true;
            this.btnShowWifi.Click += new System.EventHandler(this.btnShowWifi_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 62;
            this.label1.Text = "Wi-Fi";
            // 
            // tbWifi
            // 
            this.tbWifi.Location = new System.Drawing.Point(6, 63);
            this.tbWifi.Multiline = true;
            this.tbWifi.Name = "tbWifi";
            this.tbWifi.ReadOnly = true;
            this.tbWifi.Size = new System.Drawing.Size(252, 21);
            this.tbWifi.TabIndex = 63;
            // 
            // cbWifi
            // 
            this.cbWifi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWifi.FormattingEnabled = true;
            this.cbWifi.Location = new System.Drawing.Point(7, 63);
            this.cbWifi.Name = "cbWifi";
            this.cbWifi.Size = new System.Drawing.Size(272, 21);
            this.cbWifi.TabIndex = 64;
            this.cbWifi.SelectedIndexChanged += new System.EventHandler(this.cbWifi_SelectedIndexChanged);
            // 
            // chbUploadLogs
            // 
            this.chbUploadLogs.AutoSize = true;
            this.chbUploadLogs.Location = new System.Drawing.Point(6, 317);
            this.chbUploadLogs.Name = "chbUploadLogs";
            this.chbUploadLogs.Size = new System.Drawing.Size(86, 17);
            this.chbUploadLogs.TabIndex = 61;
            this.chbUploadLogs.Text = "Upload Logs";
            this.chbUploadLogs.UseVisualStyleBackColor = true;
            this.chbUploadLogs.Visible = false;
            // 
            // btnShowAws
            // 
            this.btnShowAws.Location = new System.Drawing.Point(282, 102);
            this.btnShowAws.Name = "btnShowAws";
            this.btnShowAws.Size = new System.Drawing.Size(25, 23);
            this.btnShowAws.TabIndex = 60;
            this.btnShowAws.Text = "...";
            this.btnShowAws.UseVisualStyleBackColor = true;
            this.btnShowAws.Click += new System.EventHandler(this.btnShowAws_Click);
            // 
            // btnShowMobile
            // 
            this.btnShowMobile.Location = new System.Drawing.Point(282, 19);
            this.btnShowMobile.Name = "btnShowMobile";
            this.btnShowMobile.Size = new System.Drawing.Size(25, 23);
            this.btnShowMobile.TabIndex = 59;
            this.btnShowMobile.Text = "...";
            this.btnShowMobile.UseVisualStyleBackColor = true;
            this.btnShowMobile.Click += new System.EventHandler(this.btnShowMobile_Click);
            // 
            // chbUploadAll
            // 
            this.chbUploadAll.AutoSize = true;
            this.chbUploadAll.Location = new System.Drawing.Point(6, 317);
            this.chbUploadAll.Name = "chbUploadAll";
            this.chbUploadAll.Size = new System.Drawing.Size(162, 17);
            this.chbUploadAll.TabIndex = 58;
            this.chbUploadAll.Text = "Upload All Files Before Sleep";
            this.chbUploadAll.UseVisualStyleBackColor = true;
            // 
            // tbBucket
            // 
            this.tbBucket.Location = new System.Drawing.Point(6, 103);
            this.tbBucket.Multiline = true;
            this.tbBucket.Name = "tbBucket";
            this.tbBucket.ReadOnly = true;
            this.tbBucket.Size = new System.Drawing.Size(252, 21);
            this.tbBucket.TabIndex = 57;
            // 
            // cbS3
            // 
            this.cbS3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbS3.FormattingEnabled = true;
            this.cbS3.Location = new System.Drawing.Point(7, 103);
            this.cbS3.Name = "cbS3";
            this.cbS3.Size = new System.Drawing.Size(272, 21);
            this.cbS3.TabIndex = 56;
            this.cbS3.SelectedIndexChanged += new System.EventHandler(this.cbS3_SelectedIndexChanged);
            // 
            // lblS3
            // 
            this.lblS3.AutoSize = true;
            this.lblS3.Location = new System.Drawing.Point(9, 87);
            this.lblS3.Name = "lblS3";
            this.lblS3.Size = new System.Drawing.Size(20, 13);
            this.lblS3.TabIndex = 55;
            this.lblS3.Text = "S3";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 13);
            this.label8.TabIndex = 52;
            this.label8.Text = "Mobile";
            // 
            // tbLabel
            // 
            this.tbLabel.Location = new System.Drawing.Point(6, 20);
            this.tbLabel.Multiline = true;
            this.tbLabel.Name = "tbLabel";
            this.tbLabel.ReadOnly = true;
            this.tbLabel.Size = new System.Drawing.Size(252, 21);
            this.tbLabel.TabIndex = 53;
            // 
            // cbMobile
            // 
            this.cbMobile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMobile.FormattingEnabled = true;
            this.cbMobile.Location = new System.Drawing.Point(7, 20);
            this.cbMobile.Name = "cbMobile";
            this.cbMobile.Size = new System.Drawing.Size(272, 21);
            this.cbMobile.TabIndex = 54;
            this.cbMobile.SelectedIndexChanged += new System.EventHandler(this.cbMobile_SelectedIndexChanged);
            // 
            // chbKeepOnDevice
            // 
            this.chbKeepOnDevice.AutoSize = true;
            this.chbKeepOnDevice.Location = new System.Drawing.Point(6, 294);
            this.chbKeepOnDevice.Name = "chbKeepOnDevice";
            this.chbKeepOnDevice.Size = new System.Drawing.Size(150, 17);
            this.chbKeepOnDevice.TabIndex = 35;
            this.chbKeepOnDevice.Text = "Keep Log Files On Device";
            this.chbKeepOnDevice.UseVisualStyleBackColor = true;
            // 
            // tbStatusCheckTime
            // 
            this.tbStatusCheckTime.Location = new System.Drawing.Point(169, 196);
            this.tbStatusCheckTime.Name = "tbStatusCheckTime";
            this.tbStatusCheckTime.Size = new System.Drawing.Size(110, 20);
            this.tbStatusCheckTime.TabIndex = 33;
            this.tbStatusCheckTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFirmwareCheckTime_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 180);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(135, 13);
            this.label11.TabIndex = 32;
            this.label11.Text = "Firmware Check Time (sec)";
            // 
            // tbFirmwareCheckTime
            // 
            this.tbFirmwareCheckTime.Location = new System.Drawing.Point(6, 196);
            this.tbFirmwareCheckTime.Name = "tbFirmwareCheckTime";
            this.tbFirmwareCheckTime.Size = new System.Drawing.Size(127, 20);
            this.tbFirmwareCheckTime.TabIndex = 31;
            this.tbFirmwareCheckTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFirmwareCheckTime_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 227);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(155, 13);
            this.label9.TabIndex = 28;
            this.label9.Text = "Configuration Check Time (sec)";
            // 
            // tbConfigCheckTime
            // 
            this.tbConfigCheckTime.Location = new System.Drawing.Point(7, 243);
            this.tbConfigCheckTime.Name = "tbConfigCheckTime";
            this.tbConfigCheckTime.Size = new System.Drawing.Size(126, 20);
            this.tbConfigCheckTime.TabIndex = 27;
            this.tbConfigCheckTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFirmwareCheckTime_KeyPress);
            // 
            // chbAutoUpdate
            // 
            this.chbAutoUpdate.AutoSize = true;
            this.chbAutoUpdate.Location = new System.Drawing.Point(6, 271);
            this.chbAutoUpdate.Name = "chbAutoUpdate";
            this.chbAutoUpdate.Size = new System.Drawing.Size(156, 17);
            this.chbAutoUpdate.TabIndex = 14;
            this.chbAutoUpdate.Text = "Automatic Firmware Update";
            this.chbAutoUpdate.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(166, 180);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(117, 13);
            this.label12.TabIndex = 34;
            this.label12.Text = "Status Send Time (sec)";
            // 
            // FormS3Pop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 381);
            this.Controls.Add(this.gradientPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormS3Pop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormS3Pop";
            this.Deactivate += new System.EventHandler(this.FormS3Pop_Deactivate);
            this.Load += new System.EventHandler(this.FormS3Pop_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private System.Windows.Forms.CheckBox chbAutoUpdate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbStatusCheckTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbFirmwareCheckTime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbConfigCheckTime;
        private System.Windows.Forms.CheckBox chbKeepOnDevice;
        private System.Windows.Forms.CheckBox chbEnable;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbBucket;
        private System.Windows.Forms.ComboBox cbS3;
        private System.Windows.Forms.Label lblS3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbLabel;
        private System.Windows.Forms.ComboBox cbMobile;
        private System.Windows.Forms.CheckBox chbUploadAll;
        private System.Windows.Forms.Button btnShowAws;
        private System.Windows.Forms.Button btnShowMobile;
        private System.Windows.Forms.CheckBox chbUploadLogs;
        private System.Windows.Forms.Button btnShowWifi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbWifi;
        private System.Windows.Forms.ComboBox cbWifi;
        private System.Windows.Forms.ComboBox cbEncryption;
        private System.Windows.Forms.Button btnEncrypt;
        private System.Windows.Forms.TextBox tbEncryption;
        private System.Windows.Forms.Label label2;
    }
}
