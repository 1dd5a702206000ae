namespace EllaNor.PopupForms
{
    partial class FormCANBusAdvanced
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
            this.lBaudRatePrescaler = new System.Windows.Forms.Label();
            this.lFDSpeedErr = new System.Windows.Forms.Label();
            this.cbCurrFDSpeed = new System.Windows.Forms.ComboBox();
            this.lCANFDBitRate = new System.Windows.Forms.Label();
            this.tbCurrCANFDSpeed = new System.Windows.Forms.TextBox();
            this.lCurrCANFDSpeed = new System.Windows.Forms.Label();
            this.lCANSpeedErr = new System.Windows.Forms.Label();
            this.cbCurrCANSpeed = new System.Windows.Forms.ComboBox();
            this.lCANBitRate = new System.Windows.Forms.Label();
            this.tbCurrCANSpeed = new System.Windows.Forms.TextBox();
            this.lCurrCANSpeed = new System.Windows.Forms.Label();
            this.lFDTitle = new System.Windows.Forms.Label();
            this.lCANTitle = new System.Windows.Forms.Label();
            this.lFDSJW = new System.Windows.Forms.Label();
            this.cbFDSJW = new System.Windows.Forms.ComboBox();
            this.lCANSJW = new System.Windows.Forms.Label();
            this.cbCANSJW = new System.Windows.Forms.ComboBox();
            this.lFDSeg2 = new System.Windows.Forms.Label();
            this.lFDSeg1 = new System.Windows.Forms.Label();
            this.tbFDSamplePoint = new System.Windows.Forms.TrackBar();
            this.lFDSamplingPoint = new System.Windows.Forms.Label();
            this.lFDSpeed = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lCANSamplingPoint = new System.Windows.Forms.Label();
            this.tbCANSamplePoint = new System.Windows.Forms.TrackBar();
            this.lCANSeg2 = new System.Windows.Forms.Label();
            this.lCANSeg1 = new System.Windows.Forms.Label();
            this.lCANSpeed = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFDSamplePoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCANSamplePoint)).BeginInit();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gradientPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.gradientPanel1.BorderColor = System.Drawing.Color.DarkTurquoise;
            this.gradientPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gradientPanel1.Controls.Add(this.lBaudRatePrescaler);
            this.gradientPanel1.Controls.Add(this.lFDSpeedErr);
            this.gradientPanel1.Controls.Add(this.cbCurrFDSpeed);
            this.gradientPanel1.Controls.Add(this.lCANFDBitRate);
            this.gradientPanel1.Controls.Add(this.tbCurrCANFDSpeed);
            this.gradientPanel1.Controls.Add(this.lCurrCANFDSpeed);
            this.gradientPanel1.Controls.Add(this.lCANSpeedErr);
            this.gradientPanel1.Controls.Add(this.cbCurrCANSpeed);
            this.gradientPanel1.Controls.Add(this.lCANBitRate);
            this.gradientPanel1.Controls.Add(this.tbCurrCANSpeed);
            this.gradientPanel1.Controls.Add(this.lCurrCANSpeed);
            this.gradientPanel1.Controls.Add(this.lFDTitle);
            this.gradientPanel1.Controls.Add(this.lCANTitle);
            this.gradientPanel1.Controls.Add(this.lFDSJW);
            this.gradientPanel1.Controls.Add(this.cbFDSJW);
            this.gradientPanel1.Controls.Add(this.lCANSJW);
            this.gradientPanel1.Controls.Add(this.cbCANSJW);
            this.gradientPanel1.Controls.Add(this.lFDSeg2);
            this.gradientPanel1.Controls.Add(this.lFDSeg1);
            this.gradientPanel1.Controls.Add(this.tbFDSamplePoint);
            this.gradientPanel1.Controls.Add(this.lFDSamplingPoint);
            this.gradientPanel1.Controls.Add(this.lFDSpeed);
            this.gradientPanel1.Controls.Add(this.btnCancel);
            this.gradientPanel1.Controls.Add(this.lCANSamplingPoint);
            this.gradientPanel1.Controls.Add(this.tbCANSamplePoint);
            this.gradientPanel1.Controls.Add(this.lCANSeg2);
            this.gradientPanel1.Controls.Add(this.lCANSeg1);
            this.gradientPanel1.Controls.Add(this.lCANSpeed);
            this.gradientPanel1.Controls.Add(this.btnOk);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(256, 412);
            this.gradientPanel1.TabIndex = 10;
            // 
            // lBaudRatePrescaler
            // 
            this.lBaudRatePrescaler.AutoSize = true;
            this.lBaudRatePrescaler.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lBaudRatePrescaler.Location = new System.Drawing.Point(182, 87);
            this.lBaudRatePrescaler.Name = "lBaudRatePrescaler";
            this.lBaudRatePrescaler.Size = new System.Drawing.Size(29, 13);
            this.lBaudRatePrescaler.TabIndex = 44;
            this.lBaudRatePrescaler.Text = "BRP";
            // 
            // lFDSpeedErr
            // 
            this.lFDSpeedErr.AutoSize = true;
            this.lFDSpeedErr.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lFDSpeedErr.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.lFDSpeedErr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lFDSpeedErr.Location = new System.Drawing.Point(188, 249);
            this.lFDSpeedErr.Name = "lFDSpeedErr";
            this.lFDSpeedErr.Size = new System.Drawing.Size(32, 13);
            this.lFDSpeedErr.TabIndex = 43;
            this.lFDSpeedErr.Text = "Err.  :";
            this.lFDSpeedErr.UseWaitCursor = true;
            // 
            // cbCurrFDSpeed
            // 
            this.cbCurrFDSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCurrFDSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrFDSpeed.DropDownWidth = 150;
            this.cbCurrFDSpeed.FormattingEnabled = true;
            this.cbCurrFDSpeed.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cbCurrFDSpeed.Location = new System.Drawing.Point(88, 245);
            this.cbCurrFDSpeed.Name = "cbCurrFDSpeed";
            this.cbCurrFDSpeed.Size = new System.Drawing.Size(94, 21);
            this.cbCurrFDSpeed.TabIndex = 42;
            this.cbCurrFDSpeed.SelectedIndexChanged += new System.EventHandler(this.cbCurrCANSpeed_SelectedIndexChanged);
            // 
            // lCANFDBitRate
            // 
            this.lCANFDBitRate.AutoSize = true;
            this.lCANFDBitRate.Location = new System.Drawing.Point(200, 195);
            this.lCANFDBitRate.Name = "lCANFDBitRate";
            this.lCANFDBitRate.Size = new System.Drawing.Size(28, 13);
            this.lCANFDBitRate.TabIndex = 41;
            this.lCANFDBitRate.Text = "bit/s";
            // 
            // tbCurrCANFDSpeed
            // 
            this.tbCurrCANFDSpeed.Location = new System.Drawing.Point(127, 191);
            this.tbCurrCANFDSpeed.Name = "tbCurrCANFDSpeed";
            this.tbCurrCANFDSpeed.Size = new System.Drawing.Size(67, 20);
            this.tbCurrCANFDSpeed.TabIndex = 40;
            this.tbCurrCANFDSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCurrCANSpeed_KeyPress);
            this.tbCurrCANFDSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbCurrCANSpeed_KeyUp);
            // 
            // lCurrCANFDSpeed
            // 
            this.lCurrCANFDSpeed.AutoSize = true;
            this.lCurrCANFDSpeed.Location = new System.Drawing.Point(11, 195);
            this.lCurrCANFDSpeed.Name = "lCurrCANFDSpeed";
            this.lCurrCANFDSpeed.Size = new System.Drawing.Size(117, 13);
            this.lCurrCANFDSpeed.TabIndex = 39;
            this.lCurrCANFDSpeed.Text = "Current CAN FD Speed";
            // 
            // lCANSpeedErr
            // 
            this.lCANSpeedErr.AutoSize = true;
            this.lCANSpeedErr.Location = new System.Drawing.Point(182, 66);
            this.lCANSpeedErr.Name = "lCANSpeedErr";
            this.lCANSpeedErr.Size = new System.Drawing.Size(37, 13);
            this.lCANSpeedErr.TabIndex = 38;
            this.lCANSpeedErr.Text = "error  :";
            // 
            // cbCurrCANSpeed
            // 
            this.cbCurrCANSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCurrCANSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrCANSpeed.DropDownWidth = 150;
            this.cbCurrCANSpeed.FormattingEnabled = true;
            this.cbCurrCANSpeed.IntegralHeight = false;
            this.cbCurrCANSpeed.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cbCurrCANSpeed.Location = new System.Drawing.Point(82, 62);
            this.cbCurrCANSpeed.Name = "cbCurrCANSpeed";
            this.cbCurrCANSpeed.Size = new System.Drawing.Size(94, 21);
            this.cbCurrCANSpeed.TabIndex = 37;
            this.cbCurrCANSpeed.SelectedIndexChanged += new System.EventHandler(this.cbCurrCANSpeed_SelectedIndexChanged);
            // 
            // lCANBitRate
            // 
            this.lCANBitRate.AutoSize = true;
            this.lCANBitRate.Location = new System.Drawing.Point(200, 12);
            this.lCANBitRate.Name = "lCANBitRate";
            this.lCANBitRate.Size = new System.Drawing.Size(28, 13);
            this.lCANBitRate.TabIndex = 36;
            this.lCANBitRate.Text = "bit/s";
            // 
            // tbCurrCANSpeed
            // 
            this.tbCurrCANSpeed.Location = new System.Drawing.Point(127, 8);
            this.tbCurrCANSpeed.Name = "tbCurrCANSpeed";
            this.tbCurrCANSpeed.Size = new System.Drawing.Size(67, 20);
            this.tbCurrCANSpeed.TabIndex = 35;
            this.tbCurrCANSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCurrCANSpeed_KeyPress);
            this.tbCurrCANSpeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbCurrCANSpeed_KeyUp);
            this.tbCurrCANSpeed.Validating += new System.ComponentModel.CancelEventHandler(this.tbCurrCANSpeed_Validating);
            // 
            // lCurrCANSpeed
            // 
            this.lCurrCANSpeed.AutoSize = true;
            this.lCurrCANSpeed.Location = new System.Drawing.Point(11, 12);
            this.lCurrCANSpeed.Name = "lCurrCANSpeed";
            this.lCurrCANSpeed.Size = new System.Drawing.Size(100, 13);
            this.lCurrCANSpeed.TabIndex = 34;
            this.lCurrCANSpeed.Text = "Current CAN Speed";
            // 
            // lFDTitle
            // 
            this.lFDTitle.AutoSize = true;
            this.lFDTitle.Location = new System.Drawing.Point(8, 228);
            this.lFDTitle.Name = "lFDTitle";
            this.lFDTitle.Size = new System.Drawing.Size(119, 13);
            this.lFDTitle.TabIndex = 33;
            this.lFDTitle.Text = "Data Phase Parameters";
            // 
            // lCANTitle
            // 
            this.lCANTitle.AutoSize = true;
            this.lCANTitle.Location = new System.Drawing.Point(8, 45);
            this.lCANTitle.Name = "lCANTitle";
            this.lCANTitle.Size = new System.Drawing.Size(81, 13);
            this.lCANTitle.TabIndex = 32;
            this.lCANTitle.Text = "Bus Parameters";
            // 
            // lFDSJW
            // 
            this.lFDSJW.AutoSize = true;
            this.lFDSJW.Location = new System.Drawing.Point(164, 335);
            this.lFDSJW.Name = "lFDSJW";
            this.lFDSJW.Size = new System.Drawing.Size(30, 13);
            this.lFDSJW.TabIndex = 31;
            this.lFDSJW.Text = "SJW";
            // 
            // cbFDSJW
            // 
            this.cbFDSJW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFDSJW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFDSJW.FormattingEnabled = true;
            this.cbFDSJW.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cbFDSJW.Location = new System.Drawing.Point(198, 331);
            this.cbFDSJW.Name = "cbFDSJW";
            this.cbFDSJW.Size = new System.Drawing.Size(45, 21);
            this.cbFDSJW.TabIndex = 30;
            this.cbFDSJW.SelectedIndexChanged += new System.EventHandler(this.cbSJW_SelectedIndexChanged);
            // 
            // lCANSJW
            // 
            this.lCANSJW.AutoSize = true;
            this.lCANSJW.Location = new System.Drawing.Point(164, 151);
            this.lCANSJW.Name = "lCANSJW";
            this.lCANSJW.Size = new System.Drawing.Size(30, 13);
            this.lCANSJW.TabIndex = 29;
            this.lCANSJW.Text = "SJW";
            // 
            // cbCANSJW
            // 
            this.cbCANSJW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCANSJW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCANSJW.FormattingEnabled = true;
            this.cbCANSJW.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cbCANSJW.Location = new System.Drawing.Point(198, 147);
            this.cbCANSJW.Name = "cbCANSJW";
            this.cbCANSJW.Size = new System.Drawing.Size(45, 21);
            this.cbCANSJW.TabIndex = 28;
            this.cbCANSJW.SelectedIndexChanged += new System.EventHandler(this.cbSJW_SelectedIndexChanged);
            // 
            // lFDSeg2
            // 
            this.lFDSeg2.AutoSize = true;
            this.lFDSeg2.Location = new System.Drawing.Point(88, 335);
            this.lFDSeg2.Name = "lFDSeg2";
            this.lFDSeg2.Size = new System.Drawing.Size(39, 13);
            this.lFDSeg2.TabIndex = 27;
            this.lFDSeg2.Text = "TSeg2";
            // 
            // lFDSeg1
            // 
            this.lFDSeg1.AutoSize = true;
            this.lFDSeg1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lFDSeg1.Location = new System.Drawing.Point(8, 335);
            this.lFDSeg1.Name = "lFDSeg1";
            this.lFDSeg1.Size = new System.Drawing.Size(39, 13);
            this.lFDSeg1.TabIndex = 26;
            this.lFDSeg1.Text = "TSeg1";
            // 
            // tbFDSamplePoint
            // 
            this.tbFDSamplePoint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbFDSamplePoint.Location = new System.Drawing.Point(8, 292);
            this.tbFDSamplePoint.Name = "tbFDSamplePoint";
            this.tbFDSamplePoint.Size = new System.Drawing.Size(234, 45);
            this.tbFDSamplePoint.TabIndex = 25;
            this.tbFDSamplePoint.Scroll += new System.EventHandler(this.tbarSamplePoint_Scroll);
            // 
            // lFDSamplingPoint
            // 
            this.lFDSamplingPoint.AutoSize = true;
            this.lFDSamplingPoint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lFDSamplingPoint.Location = new System.Drawing.Point(8, 270);
            this.lFDSamplingPoint.Name = "lFDSamplingPoint";
            this.lFDSamplingPoint.Size = new System.Drawing.Size(76, 13);
            this.lFDSamplingPoint.TabIndex = 24;
            this.lFDSamplingPoint.Text = "Sampling point";
            this.lFDSamplingPoint.UseMnemonic = false;
            // 
            // lFDSpeed
            // 
            this.lFDSpeed.AutoSize = true;
            this.lFDSpeed.Location = new System.Drawing.Point(8, 249);
            this.lFDSpeed.Name = "lFDSpeed";
            this.lFDSpeed.Size = new System.Drawing.Size(63, 13);
            this.lFDSpeed.TabIndex = 23;
            this.lFDSpeed.Text = "CAN Speed";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(84, 376);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lCANSamplingPoint
            // 
            this.lCANSamplingPoint.AutoSize = true;
            this.lCANSamplingPoint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lCANSamplingPoint.Location = new System.Drawing.Point(8, 87);
            this.lCANSamplingPoint.Name = "lCANSamplingPoint";
            this.lCANSamplingPoint.Size = new System.Drawing.Size(76, 13);
            this.lCANSamplingPoint.TabIndex = 21;
            this.lCANSamplingPoint.Text = "Sampling point";
            this.lCANSamplingPoint.UseMnemonic = false;
            // 
            // tbCANSamplePoint
            // 
            this.tbCANSamplePoint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbCANSamplePoint.Location = new System.Drawing.Point(8, 108);
            this.tbCANSamplePoint.Name = "tbCANSamplePoint";
            this.tbCANSamplePoint.Size = new System.Drawing.Size(234, 45);
            this.tbCANSamplePoint.TabIndex = 20;
            this.tbCANSamplePoint.Scroll += new System.EventHandler(this.tbarSamplePoint_Scroll);
            // 
            // lCANSeg2
            // 
            this.lCANSeg2.AutoSize = true;
            this.lCANSeg2.Location = new System.Drawing.Point(88, 151);
            this.lCANSeg2.Name = "lCANSeg2";
            this.lCANSeg2.Size = new System.Drawing.Size(39, 13);
            this.lCANSeg2.TabIndex = 12;
            this.lCANSeg2.Text = "TSeg2";
            // 
            // lCANSeg1
            // 
            this.lCANSeg1.AutoSize = true;
            this.lCANSeg1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lCANSeg1.Location = new System.Drawing.Point(8, 151);
            this.lCANSeg1.Name = "lCANSeg1";
            this.lCANSeg1.Size = new System.Drawing.Size(39, 13);
            this.lCANSeg1.TabIndex = 10;
            this.lCANSeg1.Text = "TSeg1";
            // 
            // lCANSpeed
            // 
            this.lCANSpeed.AutoSize = true;
            this.lCANSpeed.Location = new System.Drawing.Point(8, 66);
            this.lCANSpeed.Name = "lCANSpeed";
            this.lCANSpeed.Size = new System.Drawing.Size(63, 13);
            this.lCANSpeed.TabIndex = 2;
            this.lCANSpeed.Text = "CAN Speed";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(169, 376);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormCANBusAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 412);
            this.Controls.Add(this.gradientPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormCANBusAdvanced";
            this.ShowInTaskbar = false;
            this.Text = "FormCANBusAdvanced";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.FormCANBusAdvanced_Deactivate);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCANBusAdvanced_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFDSamplePoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCANSamplePoint)).EndInit();
            this.ResumeLayout(false);

        }

        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private System.Windows.Forms.Label lCANSpeed;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lCANSeg2;
        private System.Windows.Forms.Label lCANSeg1;
        private System.Windows.Forms.TrackBar tbCANSamplePoint;
        private System.Windows.Forms.Label lCANSamplingPoint;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TrackBar tbFDSamplePoint;
        private System.Windows.Forms.Label lFDSamplingPoint;
        private System.Windows.Forms.Label lFDSpeed;
        private System.Windows.Forms.Label lFDSeg2;
        private System.Windows.Forms.Label lFDSeg1;
        public System.Windows.Forms.ComboBox cbCANSJW;
        private System.Windows.Forms.Label lCANSJW;
        private System.Windows.Forms.Label lFDSJW;
        public System.Windows.Forms.ComboBox cbFDSJW;
        private System.Windows.Forms.Label lCANTitle;
        private System.Windows.Forms.Label lFDTitle;
        private System.Windows.Forms.Label lCurrCANSpeed;
        private System.Windows.Forms.Label lCANBitRate;
        private System.Windows.Forms.TextBox tbCurrCANSpeed;
        public System.Windows.Forms.ComboBox cbCurrCANSpeed;
        private System.Windows.Forms.Label lCANSpeedErr;
        private System.Windows.Forms.Label lCANFDBitRate;
        private System.Windows.Forms.TextBox tbCurrCANFDSpeed;
        private System.Windows.Forms.Label lCurrCANFDSpeed;
        private System.Windows.Forms.Label lFDSpeedErr;
        public System.Windows.Forms.ComboBox cbCurrFDSpeed;
        private System.Windows.Forms.Label lBaudRatePrescaler;
    }
}
