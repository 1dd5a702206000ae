namespace EllaNor.PopupForms
{
	partial class FormFTPPopup
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
			this.chbEnableFtp = new System.Windows.Forms.CheckBox();
			this.pnlSettings = new System.Windows.Forms.Panel();
			this.btnShowWifi = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.tbWifi = new System.Windows.Forms.TextBox();
			this.cbWifi = new System.Windows.Forms.ComboBox();
			this.chbUploadBeforeSleep = new System.Windows.Forms.CheckBox();
			this.btnShowFtp = new System.Windows.Forms.Button();
			this.btnShowMobile = new System.Windows.Forms.Button();
			this.chbResume = new System.Windows.Forms.CheckBox();
			this.tbFtp = new System.Windows.Forms.TextBox();
			this.tbLabel = new System.Windows.Forms.TextBox();
			this.cbMobile = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.tbFirmwareTime = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.tbStatusTime = new System.Windows.Forms.TextBox();
			this.chbAutoUpdate = new System.Windows.Forms.CheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.tbCheckConfig = new System.Windows.Forms.TextBox();
			this.cbFtp = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
			this.gradientPanel1.SuspendLayout();
			this.pnlSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// gradientPanel1
			// 
			this.gradientPanel1.BackColor = System.Drawing.Color.Transparent;
			this.gradientPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
			this.gradientPanel1.BorderColor = System.Drawing.Color.MediumTurquoise;
			this.gradientPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gradientPanel1.Controls.Add(this.chbEnableFtp);
			this.gradientPanel1.Controls.Add(this.pnlSettings);
			this.gradientPanel1.Controls.Add(this.btnOk);
			this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
			this.gradientPanel1.Name = "gradientPanel1";
			this.gradientPanel1.Size = new System.Drawing.Size(304, 308);
			this.gradientPanel1.TabIndex = 4;
			// 
			// chbEnableFtp
			// 
			this.chbEnableFtp.AutoSize = true;
			this.chbEnableFtp.Location = new System.Drawing.Point(11, 8);
			this.chbEnableFtp.Name = "chbEnableFtp";
			this.chbEnableFtp.Size = new System.Drawing.Size(110, 17);
			this.chbEnableFtp.TabIndex = 40;
			this.chbEnableFtp.Text = "Store data to FTP";
			this.chbEnableFtp.UseVisualStyleBackColor = true;
			this.chbEnableFtp.CheckedChanged += new System.EventHandler(this.chbEnableFtp_CheckedChanged);
			// 
			// pnlSettings
			// 
			this.pnlSettings.Controls.Add(this.btnShowWifi);
			this.pnlSettings.Controls.Add(this.label3);
			this.pnlSettings.Controls.Add(this.tbWifi);
			this.pnlSettings.Controls.Add(this.cbWifi);
			this.pnlSettings.Controls.Add(this.chbUploadBeforeSleep);
			this.pnlSettings.Controls.Add(this.btnShowFtp);
			this.pnlSettings.Controls.Add(this.btnShowMobile);
			this.pnlSettings.Controls.Add(this.chbResume);
			this.pnlSettings.Controls.Add(this.tbFtp);
			this.pnlSettings.Controls.Add(this.tbLabel);
			this.pnlSettings.Controls.Add(this.cbMobile);
			this.pnlSettings.Controls.Add(this.label2);
			this.pnlSettings.Controls.Add(this.label16);
			this.pnlSettings.Controls.Add(this.tbFirmwareTime);
			this.pnlSettings.Controls.Add(this.label15);
			this.pnlSettings.Controls.Add(this.tbStatusTime);
			this.pnlSettings.Controls.Add(this.chbAutoUpdate);
			this.pnlSettings.Controls.Add(this.label14);
			this.pnlSettings.Controls.Add(this.tbCheckConfig);
			this.pnlSettings.Controls.Add(this.cbFtp);
			this.pnlSettings.Controls.Add(this.label1);
			this.pnlSettings.Enabled = false;
			this.pnlSettings.Location = new System.Drawing.Point(3, 31);
			this.pnlSettings.Name = "pnlSettings";
			this.pnlSettings.Size = new System.Drawing.Size(296, 269);
			this.pnlSettings.TabIndex = 41;
			// 
			// btnShowWifi
			// 
			this.btnShowWifi.Location = new System.Drawing.Point(269, 62);
			this.btnShowWifi.Name = "btnShowWifi";
			this.btnShowWifi.Size = new System.Drawing.Size(25, 23);
			this.btnShowWifi.TabIndex = 69;
			this.btnShowWifi.Text = "...";
			this.btnShowWifi.UseVisualStyleBackColor = true;
			this.btnShowWifi.Visible = false;
			this.btnShowWifi.Click += new System.EventHandler(this.btnShowWifi_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(11, 47);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(31, 13);
			this.label3.TabIndex = 66;
			this.label3.Text = "Wi-Fi";
			this.label3.Visible = false;
			// 
			// tbWifi
			// 
			this.tbWifi.Location = new System.Drawing.Point(10, 63);
			this.tbWifi.Multiline = true;
			this.tbWifi.Name = "tbWifi";
			this.tbWifi.ReadOnly = true;
			this.tbWifi.Size = new System.Drawing.Size(236, 21);
			this.tbWifi.TabIndex = 67;
			this.tbWifi.Visible = false;
			// 
			// cbWifi
			// 
			this.cbWifi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbWifi.FormattingEnabled = true;
			this.cbWifi.Location = new System.Drawing.Point(10, 63);
			this.cbWifi.Name = "cbWifi";
			this.cbWifi.Size = new System.Drawing.Size(257, 21);
			this.cbWifi.TabIndex = 68;
			this.cbWifi.Visible = false;
			this.cbWifi.SelectedIndexChanged += new System.EventHandler(this.cbWifi_SelectedIndexChanged);
			// 
			// chbUploadBeforeSleep
			// 
			this.chbUploadBeforeSleep.AutoSize = true;
			this.chbUploadBeforeSleep.Location = new System.Drawing.Point(10, 216);
			this.chbUploadBeforeSleep.Name = "chbUploadBeforeSleep";
			this.chbUploadBeforeSleep.Size = new System.Drawing.Size(162, 17);
			this.chbUploadBeforeSleep.TabIndex = 47;
			this.chbUploadBeforeSleep.Text = "Upload All Files Before Sleep";
			this.chbUploadBeforeSleep.UseVisualStyleBackColor = true;
			// 
			// btnShowFtp
			// 
			this.btnShowFtp.Location = new System.Drawing.Point(269, 78);
			this.btnShowFtp.Name = "btnShowFtp";
			this.btnShowFtp.Size = new System.Drawing.Size(25, 23);
			this.btnShowFtp.TabIndex = 46;
			this.btnShowFtp.Text = "...";
			this.btnShowFtp.UseVisualStyleBackColor = true;
			this.btnShowFtp.Click += new System.EventHandler(this.btnShowFtp_Click);
			// 
			// btnShowMobile
			// 
			this.btnShowMobile.Location = new System.Drawing.Point(269, 21);
			this.btnShowMobile.Name = "btnShowMobile";
			this.btnShowMobile.Size = new System.Drawing.Size(25, 23);
			this.btnShowMobile.TabIndex = 45;
			this.btnShowMobile.Text = "...";
			this.btnShowMobile.UseVisualStyleBackColor = true;
			this.btnShowMobile.Click += new System.EventHandler(this.btnShowMobile_Click);
			// 
			// chbResume
			// 
			this.chbResume.AutoSize = true;
			this.chbResume.Location = new System.Drawing.Point(10, 216);
			this.chbResume.Name = "chbResume";
			this.chbResume.Size = new System.Drawing.Size(102, 17);
			this.chbResume.TabIndex = 44;
			this.chbResume.Text = "Resume Upload";
			this.chbResume.UseVisualStyleBackColor = true;
			this.chbResume.Visible = false;
			// 
			// tbFtp
			// 
			this.tbFtp.Location = new System.Drawing.Point(10, 79);
			this.tbFtp.Multiline = true;
			this.tbFtp.Name = "tbFtp";
			this.tbFtp.ReadOnly = true;
			this.tbFtp.Size = new System.Drawing.Size(236, 21);
			this.tbFtp.TabIndex = 43;
			// 
			// tbLabel
			// 
			this.tbLabel.Location = new System.Drawing.Point(10, 22);
			this.tbLabel.Multiline = true;
			this.tbLabel.Name = "tbLabel";
			this.tbLabel.ReadOnly = true;
			this.tbLabel.Size = new System.Drawing.Size(236, 21);
			this.tbLabel.TabIndex = 42;
			// 
			// cbMobile
			// 
			this.cbMobile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMobile.FormattingEnabled = true;
			this.cbMobile.Location = new System.Drawing.Point(10, 22);
			this.cbMobile.Name = "cbMobile";
			this.cbMobile.Size = new System.Drawing.Size(257, 21);
			this.cbMobile.TabIndex = 40;
			this.cbMobile.SelectedIndexChanged += new System.EventHandler(this.cbMobile_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 13);
			this.label2.TabIndex = 41;
			this.label2.Text = "Mobile";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(7, 109);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(123, 13);
			this.label16.TabIndex = 36;
			this.label16.Text = "Check Config Time (sec)";
			// 
			// tbFirmwareTime
			// 
			this.tbFirmwareTime.Location = new System.Drawing.Point(10, 169);
			this.tbFirmwareTime.Name = "tbFirmwareTime";
			this.tbFirmwareTime.Size = new System.Drawing.Size(100, 20);
			this.tbFirmwareTime.TabIndex = 35;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(7, 153);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(135, 13);
			this.label15.TabIndex = 34;
			this.label15.Text = "Check Firmware Time (sec)";
			// 
			// tbStatusTime
			// 
			this.tbStatusTime.Location = new System.Drawing.Point(183, 125);
			this.tbStatusTime.Name = "tbStatusTime";
			this.tbStatusTime.Size = new System.Drawing.Size(103, 20);
			this.tbStatusTime.TabIndex = 33;
			// 
			// chbAutoUpdate
			// 
			this.chbAutoUpdate.AutoSize = true;
			this.chbAutoUpdate.Location = new System.Drawing.Point(10, 198);
			this.chbAutoUpdate.Name = "chbAutoUpdate";
			this.chbAutoUpdate.Size = new System.Drawing.Size(156, 17);
			this.chbAutoUpdate.TabIndex = 31;
			this.chbAutoUpdate.Text = "Automatic Firmware Update";
			this.chbAutoUpdate.UseVisualStyleBackColor = true;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(180, 109);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(117, 13);
			this.label14.TabIndex = 32;
			this.label14.Text = "Send Status Time (sec)";
			// 
			// tbCheckConfig
			// 
			this.tbCheckConfig.Location = new System.Drawing.Point(10, 125);
			this.tbCheckConfig.Name = "tbCheckConfig";
			this.tbCheckConfig.Size = new System.Drawing.Size(100, 20);
			this.tbCheckConfig.TabIndex = 37;
			// 
			// cbFtp
			// 
			this.cbFtp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFtp.FormattingEnabled = true;
			this.cbFtp.Location = new System.Drawing.Point(10, 79);
			this.cbFtp.Name = "cbFtp";
			this.cbFtp.Size = new System.Drawing.Size(257, 21);
			this.cbFtp.TabIndex = 38;
			this.cbFtp.SelectedIndexChanged += new System.EventHandler(this.cbFtp_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 65);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(27, 13);
			this.label1.TabIndex = 39;
			this.label1.Text = "FTP";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(214, 275);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Visible = false;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// FormFTPPopup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(304, 308);
			this.Controls.Add(this.gradientPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormFTPPopup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "FormFTPPopup";
			this.Deactivate += new System.EventHandler(this.FormFTPPopup_Deactivate);
			((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
			this.gradientPanel1.ResumeLayout(false);
			this.gradientPanel1.PerformLayout();
			this.pnlSettings.ResumeLayout(false);
			this.pnlSettings.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.TextBox tbCheckConfig;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox tbFirmwareTime;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox tbStatusTime;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.CheckBox chbAutoUpdate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbFtp;
		private System.Windows.Forms.CheckBox chbEnableFtp;
		private System.Windows.Forms.Panel pnlSettings;
		private System.Windows.Forms.ComboBox cbMobile;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbLabel;
		private System.Windows.Forms.TextBox tbFtp;
		private System.Windows.Forms.CheckBox chbResume;
		private System.Windows.Forms.Button btnShowFtp;
		private System.Windows.Forms.Button btnShowMobile;
		private System.Windows.Forms.CheckBox chbUploadBeforeSleep;
		private System.Windows.Forms.Button btnShowWifi;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbWifi;
		private System.Windows.Forms.ComboBox cbWifi;
	}
}
