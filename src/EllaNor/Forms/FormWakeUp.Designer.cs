namespace EllaNor.Forms
{
    partial class FormWakeUp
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
            this.chbWakeOnAlarm = new System.Windows.Forms.CheckBox();
            this.chbWakeOnCan0 = new System.Windows.Forms.CheckBox();
            this.chbWakeOnCan1 = new System.Windows.Forms.CheckBox();
            this.chbWakeOnMove = new System.Windows.Forms.CheckBox();
            this.dtpAlarm = new System.Windows.Forms.DateTimePicker();
            this.lblAlarm = new System.Windows.Forms.Label();
            this.tbTimeOut = new System.Windows.Forms.TextBox();
            this.lblTimeOut = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.cbSleep = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbEveryDay = new System.Windows.Forms.RadioButton();
            this.rbWakeOnce = new System.Windows.Forms.RadioButton();
            this.rbAfterSleep = new System.Windows.Forms.RadioButton();
            this.tbPeriod = new System.Windows.Forms.TextBox();
            this.dtpAlarmOnce = new System.Windows.Forms.DateTimePicker();
            this.lblAlarmOnce = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbWakeOnAlarm
            // 
            this.chbWakeOnAlarm.AutoSize = true;
            this.chbWakeOnAlarm.Location = new System.Drawing.Point(19, 125);
            this.chbWakeOnAlarm.Name = "chbWakeOnAlarm";
            this.chbWakeOnAlarm.Size = new System.Drawing.Size(118, 17);
            this.chbWakeOnAlarm.TabIndex = 0;
            this.chbWakeOnAlarm.Text = "Wake Up On Alarm";
            this.chbWakeOnAlarm.UseVisualStyleBackColor = true;
            this.chbWakeOnAlarm.CheckedChanged += new System.EventHandler(this.chbWakeOnAlarm_CheckedChanged);
            this.chbWakeOnAlarm.Click += new System.EventHandler(this.chbWakeOnCan0_Click);
            // 
            // chbWakeOnCan0
            // 
            this.chbWakeOnCan0.AutoSize = true;
            this.chbWakeOnCan0.Location = new System.Drawing.Point(19, 79);
            this.chbWakeOnCan0.Name = "chbWakeOnCan0";
            this.chbWakeOnCan0.Size = new System.Drawing.Size(123, 17);
            this.chbWakeOnCan0.TabIndex = 1;
            this.chbWakeOnCan0.Text = "Wake Up On CAN 0";
            this.chbWakeOnCan0.UseVisualStyleBackColor = true;
            this.chbWakeOnCan0.Click += new System.EventHandler(this.chbWakeOnCan0_Click);
            // 
            // chbWakeOnCan1
            // 
            this.chbWakeOnCan1.AutoSize = true;
            this.chbWakeOnCan1.Location = new System.Drawing.Point(19, 102);
            this.chbWakeOnCan1.Name = "chbWakeOnCan1";
            this.chbWakeOnCan1.Size = new System.Drawing.Size(123, 17);
            this.chbWakeOnCan1.TabIndex = 2;
            this.chbWakeOnCan1.Text = "Wake Up On CAN 1";
            this.chbWakeOnCan1.UseVisualStyleBackColor = true;
            this.chbWakeOnCan1.Click += new System.EventHandler(this.chbWakeOnCan0_Click);
            // 
            // chbWakeOnMove
            // 
            this.chbWakeOnMove.AutoSize = true;
            this.chbWakeOnMove.Location = new System.Drawing.Point(164, 102);
            this.chbWakeOnMove.Name = "chbWakeOnMove";
            this.chbWakeOnMove.Size = new System.Drawing.Size(142, 17);
            this.chbWakeOnMove.TabIndex = 3;
            this.chbWakeOnMove.Text = "Wake Up On Movement";
            this.chbWakeOnMove.UseVisualStyleBackColor = true;
            this.chbWakeOnMove.Click += new System.EventHandler(this.chbWakeOnCan0_Click);
            // 
            // dtpAlarm
            // 
            this.dtpAlarm.Checked = false;
            this.dtpAlarm.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpAlarm.Location = new System.Drawing.Point(208, 158);
            this.dtpAlarm.Name = "dtpAlarm";
            this.dtpAlarm.ShowUpDown = true;
            this.dtpAlarm.Size = new System.Drawing.Size(114, 20);
            this.dtpAlarm.TabIndex = 4;
            this.dtpAlarm.Visible = false;
            this.dtpAlarm.ValueChanged += new System.EventHandler(this.dtpAlarm_ValueChanged);
            // 
            // lblAlarm
            // 
            this.lblAlarm.AutoSize = true;
            this.lblAlarm.Location = new System.Drawing.Point(205, 142);
            this.lblAlarm.Name = "lblAlarm";
            this.lblAlarm.Size = new System.Drawing.Size(59, 13);
            this.lblAlarm.TabIndex = 5;
            this.lblAlarm.Text = "Alarm Time";
            this.lblAlarm.Visible = false;
            // 
            // tbTimeOut
            // 
            this.tbTimeOut.Location = new System.Drawing.Point(208, 40);
            this.tbTimeOut.Name = "tbTimeOut";
            this.tbTimeOut.Size = new System.Drawing.Size(114, 20);
            this.tbTimeOut.TabIndex = 6;
            this.tbTimeOut.Text = "2";
            this.tbTimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTimeOut_KeyPress);
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.AutoSize = true;
            this.lblTimeOut.Location = new System.Drawing.Point(205, 9);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Size = new System.Drawing.Size(101, 26);
            this.lblTimeOut.TabIndex = 7;
            this.lblTimeOut.Text = "Sleep after no CAN \r\nactivity for (minutes)";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(272, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(54, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(204, 275);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(58, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Visible = false;
            // 
            // cbSleep
            // 
            this.cbSleep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSleep.FormattingEnabled = true;
            this.cbSleep.Items.AddRange(new object[] {
            "No Sleep",
            "Deep Sleep",
            "Normal Sleep"});
            this.cbSleep.Location = new System.Drawing.Point(19, 40);
            this.cbSleep.Name = "cbSleep";
            this.cbSleep.Size = new System.Drawing.Size(121, 21);
            this.cbSleep.TabIndex = 11;
            this.cbSleep.SelectedIndexChanged += new System.EventHandler(this.cbSleep_SelectedIndexChanged);
            this.cbSleep.SelectedValueChanged += new System.EventHandler(this.cbSleep_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Sleep mode";
            // 
            // rbEveryDay
            // 
            this.rbEveryDay.AutoSize = true;
            this.rbEveryDay.CausesValidation = false;
            this.rbEveryDay.Checked = true;
            this.rbEveryDay.Location = new System.Drawing.Point(31, 166);
            this.rbEveryDay.Name = "rbEveryDay";
            this.rbEveryDay.Size = new System.Drawing.Size(118, 17);
            this.rbEveryDay.TabIndex = 13;
            this.rbEveryDay.TabStop = true;
            this.rbEveryDay.Text = "Wake up every day";
            this.rbEveryDay.UseVisualStyleBackColor = true;
            this.rbEveryDay.Visible = false;
            this.rbEveryDay.CheckedChanged += new System.EventHandler(this.rbEveryDay_CheckedChanged);
            // 
            // rbWakeOnce
            // 
            this.rbWakeOnce.AutoSize = true;
            this.rbWakeOnce.CausesValidation = false;
            this.rbWakeOnce.Location = new System.Drawing.Point(31, 147);
            this.rbWakeOnce.Name = "rbWakeOnce";
            this.rbWakeOnce.Size = new System.Drawing.Size(96, 17);
            this.rbWakeOnce.TabIndex = 14;
            this.rbWakeOnce.Text = "Wake up once";
            this.rbWakeOnce.UseVisualStyleBackColor = true;
            this.rbWakeOnce.Visible = false;
            this.rbWakeOnce.CheckedChanged += new System.EventHandler(this.rbWakeOnce_CheckedChanged);
            // 
            // rbAfterSleep
            // 
            this.rbAfterSleep.AutoSize = true;
            this.rbAfterSleep.CausesValidation = false;
            this.rbAfterSleep.Location = new System.Drawing.Point(31, 185);
            this.rbAfterSleep.Name = "rbAfterSleep";
            this.rbAfterSleep.Size = new System.Drawing.Size(160, 17);
            this.rbAfterSleep.TabIndex = 15;
            this.rbAfterSleep.Text = "Wake up minutes after sleep";
            this.rbAfterSleep.UseVisualStyleBackColor = true;
            this.rbAfterSleep.Visible = false;
            this.rbAfterSleep.CheckedChanged += new System.EventHandler(this.rbAfterSleep_CheckedChanged);
            // 
            // tbPeriod
            // 
            this.tbPeriod.Location = new System.Drawing.Point(208, 182);
            this.tbPeriod.Name = "tbPeriod";
            this.tbPeriod.Size = new System.Drawing.Size(114, 20);
            this.tbPeriod.TabIndex = 16;
            this.tbPeriod.Visible = false;
            this.tbPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPeriod_KeyPress);
            // 
            // dtpAlarmOnce
            // 
            this.dtpAlarmOnce.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtpAlarmOnce.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAlarmOnce.Location = new System.Drawing.Point(180, 143);
            this.dtpAlarmOnce.Name = "dtpAlarmOnce";
            this.dtpAlarmOnce.Size = new System.Drawing.Size(142, 20);
            this.dtpAlarmOnce.TabIndex = 17;
            this.dtpAlarmOnce.Visible = false;
            this.dtpAlarmOnce.ValueChanged += new System.EventHandler(this.dtpAlarmOnce_ValueChanged);
            // 
            // lblAlarmOnce
            // 
            this.lblAlarmOnce.AutoSize = true;
            this.lblAlarmOnce.Location = new System.Drawing.Point(177, 127);
            this.lblAlarmOnce.Name = "lblAlarmOnce";
            this.lblAlarmOnce.Size = new System.Drawing.Size(106, 13);
            this.lblAlarmOnce.TabIndex = 18;
            this.lblAlarmOnce.Text = "Alarm Date and Time";
            this.lblAlarmOnce.Visible = false;
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(205, 166);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(44, 13);
            this.lblPeriod.TabIndex = 19;
            this.lblPeriod.Text = "Minutes";
            this.lblPeriod.Visible = false;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackColor = System.Drawing.Color.Transparent;
            this.gradientPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.gradientPanel1.BorderColor = System.Drawing.Color.MediumTurquoise;
            this.gradientPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gradientPanel1.Controls.Add(this.lblPeriod);
            this.gradientPanel1.Controls.Add(this.lblAlarmOnce);
            this.gradientPanel1.Controls.Add(this.dtpAlarmOnce);
            this.gradientPanel1.Controls.Add(this.tbPeriod);
            this.gradientPanel1.Controls.Add(this.rbAfterSleep);
            this.gradientPanel1.Controls.Add(this.rbWakeOnce);
            this.gradientPanel1.Controls.Add(this.rbEveryDay);
            this.gradientPanel1.Controls.Add(this.label1);
            this.gradientPanel1.Controls.Add(this.cbSleep);
            this.gradientPanel1.Controls.Add(this.btnCancel);
            this.gradientPanel1.Controls.Add(this.btnOk);
            this.gradientPanel1.Controls.Add(this.lblTimeOut);
            this.gradientPanel1.Controls.Add(this.tbTimeOut);
            this.gradientPanel1.Controls.Add(this.lblAlarm);
            this.gradientPanel1.Controls.Add(this.dtpAlarm);
            this.gradientPanel1.Controls.Add(this.chbWakeOnMove);
            this.gradientPanel1.Controls.Add(this.chbWakeOnCan1);
            this.gradientPanel1.Controls.Add(this.chbWakeOnCan0);
            this.gradientPanel1.Controls.Add(this.chbWakeOnAlarm);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(338, 200);
            this.gradientPanel1.TabIndex = 20;
            // 
            // FormWakeUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionBarColor = System.Drawing.Color.LightSeaGreen;
            this.CaptionButtonColor = System.Drawing.Color.White;
            this.CaptionForeColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(338, 200);
            this.Controls.Add(this.gradientPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MetroColor = System.Drawing.Color.LightSeaGreen;
            this.Name = "FormWakeUp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Sleep/Wake Up Options";
            this.Deactivate += new System.EventHandler(this.FormWakeUp_Deactivate);
            this.Load += new System.EventHandler(this.FormWakeUp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblAlarm;
        private System.Windows.Forms.Label lblTimeOut;
        public System.Windows.Forms.CheckBox chbWakeOnAlarm;
        public System.Windows.Forms.CheckBox chbWakeOnCan0;
        public System.Windows.Forms.CheckBox chbWakeOnCan1;
        public System.Windows.Forms.CheckBox chbWakeOnMove;
        public System.Windows.Forms.DateTimePicker dtpAlarm;
        public System.Windows.Forms.TextBox tbTimeOut;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbSleep;
        private System.Windows.Forms.RadioButton rbEveryDay;
        private System.Windows.Forms.RadioButton rbWakeOnce;
        private System.Windows.Forms.RadioButton rbAfterSleep;
        private System.Windows.Forms.TextBox tbPeriod;
        public System.Windows.Forms.DateTimePicker dtpAlarmOnce;
        private System.Windows.Forms.Label lblAlarmOnce;
        private System.Windows.Forms.Label lblPeriod;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
    }
}
