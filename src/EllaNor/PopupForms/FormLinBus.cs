/*
 * A borderless popup that edits a LinBus passed in through the public linBus field. Load copies
 * the bit rate, protocol version, time base, jitter and master flag into the controls. OK parses
 * them back into the same object and closes. Losing focus closes the form without writing.
 */
using System;
using System.Windows.Forms;
using EllaNor.Busses;

namespace EllaNor.PopupForms
{
    public class FormLinBus : Form
    {
        /// <summary>
        /// Must be assigned before the form loads, because Load and OK both dereference it.
        /// </summary>
        public LinBus linBus;

        private System.ComponentModel.IContainer components = null;

        public FormLinBus()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // One variable is reused for all three fields. TryParse sets it to 0 on failure, so an
            // empty field or a five-digit value above 65535 stores 0 rather than keeping the old
            // value.
            ushort bitrate;
            ushort.TryParse(tbBaudrate.Text, out bitrate);
            linBus.BitRate = bitrate;
            ushort.TryParse(tbTimebase.Text, out bitrate);
            linBus.TimeBase = bitrate;
            ushort.TryParse(tbTimeJitter.Text, out bitrate);
            linBus.TimeJitter = bitrate;
            // The combo index is the stored version: 0 is "1.3" and 1 is "2.0"; Load applies the
            // inverse mapping.
            linBus.ProtocolVersion = (byte)cbProtVersion.SelectedIndex;
            // The checkbox is disabled in the designer, so its state is the one Load copied in.
            if (chbMasterMode.Checked)
            {
                linBus.MasterMode = 1; // master
            }
            else
            {
                linBus.MasterMode = 0; // slave
            }
            Close();
        }

        private void FormLinBus_Load(object sender, EventArgs e)
        {
            tbBaudrate.Text = linBus.BitRate.ToString();
            // ProtocolVersion must be 0 or 1 to match a combo item.
            cbProtVersion.SelectedIndex = linBus.ProtocolVersion;
            tbTimebase.Text = linBus.TimeBase.ToString();
            tbTimeJitter.Text = linBus.TimeJitter.ToString();
            chbMasterMode.Checked = (linBus.MasterMode == 1) ? true : false;
        }

        private void FormLinBus_Deactivate(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by the baud rate, time base and jitter boxes. Backspace passes; any other key
        /// that is not a digit is swallowed.
        /// </summary>
        private void tbBaudrate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Back)
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
                e.Handled = ((!Char.IsDigit(e.KeyChar)));
            }
        }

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
            gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            chbMasterMode = new System.Windows.Forms.CheckBox();
            tbTimeJitter = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            tbTimebase = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            tbBaudrate = new System.Windows.Forms.TextBox();
            cbProtVersion = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)gradientPanel1).BeginInit();
            gradientPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // gradientPanel1
            // 
            gradientPanel1.BackColor = System.Drawing.Color.Transparent;
            gradientPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            gradientPanel1.BorderColor = System.Drawing.Color.MediumTurquoise;
            gradientPanel1.BorderStyle = BorderStyle.FixedSingle;
            gradientPanel1.Controls.Add(chbMasterMode);
            gradientPanel1.Controls.Add(tbTimeJitter);
            gradientPanel1.Controls.Add(label4);
            gradientPanel1.Controls.Add(tbTimebase);
            gradientPanel1.Controls.Add(label3);
            gradientPanel1.Controls.Add(tbBaudrate);
            gradientPanel1.Controls.Add(cbProtVersion);
            gradientPanel1.Controls.Add(label2);
            gradientPanel1.Controls.Add(label1);
            gradientPanel1.Controls.Add(btnOk);
            gradientPanel1.Dock = DockStyle.Fill;
            gradientPanel1.Location = new System.Drawing.Point(0, 0);
            gradientPanel1.Name = "gradientPanel1";
            gradientPanel1.Size = new System.Drawing.Size(260, 176);
            gradientPanel1.TabIndex = 6;
            // 
            // chbMasterMode
            // 
            chbMasterMode.AutoSize = true;
            chbMasterMode.Enabled = false;
            chbMasterMode.Location = new System.Drawing.Point(20, 120);
            chbMasterMode.Name = "chbMasterMode";
            chbMasterMode.Size = new System.Drawing.Size(88, 17);
            chbMasterMode.TabIndex = 16;
            chbMasterMode.Text = "Master Mode";
            chbMasterMode.UseVisualStyleBackColor = true;
            // 
            // tbTimeJitter
            // 
            tbTimeJitter.Location = new System.Drawing.Point(136, 80);
            tbTimeJitter.MaxLength = 5;
            tbTimeJitter.Name = "tbTimeJitter";
            tbTimeJitter.Size = new System.Drawing.Size(100, 20);
            tbTimeJitter.TabIndex = 15;
            tbTimeJitter.KeyPress += tbBaudrate_KeyPress;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(133, 64);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(77, 13);
            label4.TabIndex = 14;
            label4.Text = "Time Jitter (ms)";
            // 
            // tbTimebase
            // 
            tbTimebase.Location = new System.Drawing.Point(17, 80);
            tbTimebase.MaxLength = 5;
            tbTimebase.Name = "tbTimebase";
            tbTimebase.Size = new System.Drawing.Size(100, 20);
            tbTimebase.TabIndex = 13;
            tbTimebase.KeyPress += tbBaudrate_KeyPress;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(14, 64);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(79, 13);
            label3.TabIndex = 12;
            label3.Text = "Time Base (ms)";
            // 
            // tbBaudrate
            // 
            tbBaudrate.Location = new System.Drawing.Point(136, 32);
            tbBaudrate.MaxLength = 5;
            tbBaudrate.Name = "tbBaudrate";
            tbBaudrate.Size = new System.Drawing.Size(100, 20);
            tbBaudrate.TabIndex = 11;
            tbBaudrate.KeyPress += tbBaudrate_KeyPress;
            // 
            // cbProtVersion
            // 
            cbProtVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            cbProtVersion.FormattingEnabled = true;
            cbProtVersion.Items.AddRange(new object[] { "1.3", "2.0" });
            cbProtVersion.Location = new System.Drawing.Point(17, 32);
            cbProtVersion.Name = "cbProtVersion";
            cbProtVersion.Size = new System.Drawing.Size(95, 21);
            cbProtVersion.TabIndex = 10;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(14, 16);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(84, 13);
            label2.TabIndex = 9;
            label2.Text = "Protocol Version";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(133, 16);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(80, 13);
            label1.TabIndex = 7;
            label1.Text = "Baudrate (bit/s)";
            // 
            // btnOk
            // 
            btnOk.Anchor =  AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(170, 143);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 2;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // FormLinBus
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(260, 176);
            Controls.Add(gradientPanel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormLinBus";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "FormLinBus";
            Deactivate += FormLinBus_Deactivate;
            Load += FormLinBus_Load;
            ((System.ComponentModel.ISupportInitialize)gradientPanel1).EndInit();
            gradientPanel1.ResumeLayout(false);
            gradientPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox tbBaudrate;
        public System.Windows.Forms.ComboBox cbProtVersion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbTimebase;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbTimeJitter;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chbMasterMode;
    }
}
