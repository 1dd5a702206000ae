/*
 * Shows the log size in whole megabytes while SDCard.MaxLogSize holds bytes, converting through MB
 * in both directions.
 */
using System;
using System.Windows.Forms;
using EllaNor.Objects;
using Syncfusion.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// Pop-up that edits the internal storage settings (SDCard): the size (MB) and time (sec)
    /// after which a new log file is started, and whether logging is on from power-up. It closes
    /// when it loses focus, and only OK writes.
    /// </summary>
    public class FormSDCard : MetroForm
    {
        private const uint MB = 1024 * 1024;

        public FormSDCard()
        {
            InitializeComponent();
            // Integer division drops any remainder: 1572864 bytes (1.5 MB) shows as 1, and OK
            // would then store 1048576.
            numLogSize.Value = SDCard.MaxLogSize / MB;
            numLogTime.Value = SDCard.MaxLogTime;
            chbInitialEnable.Checked = SDCard.InitialEnableState;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // numLogSize is capped at uint.MaxValue / MB = 4095, so the product is at most
            // 4293918720 and fits in a uint.
            SDCard.MaxLogSize = (uint)numLogSize.Value * MB;
            SDCard.MaxLogTime = (uint)numLogTime.Value;
            SDCard.InitialEnableState = chbInitialEnable.Checked;
            Close();
        }

        private void FormSDCard_Deactivate(object sender, EventArgs e)
        {
            // Closing here skips btnOk_Click, so values changed since opening are not saved.
            Close();
        }

        private void InitializeComponent()
        {
            gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            label1 = new Label();
            numLogSize = new NumericUpDown();
            label2 = new Label();
            numLogTime = new NumericUpDown();
            chbInitialEnable = new CheckBox();
            btnOk = new Button();
            gradientPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // gradientPanel1
            // 
            gradientPanel1.BorderColor = System.Drawing.Color.MediumTurquoise;
            gradientPanel1.BorderStyle = BorderStyle.FixedSingle;
            gradientPanel1.Controls.Add(label1);
            gradientPanel1.Controls.Add(numLogSize);
            gradientPanel1.Controls.Add(label2);
            gradientPanel1.Controls.Add(numLogTime);
            gradientPanel1.Controls.Add(chbInitialEnable);
            gradientPanel1.Controls.Add(btnOk);
            gradientPanel1.Dock = DockStyle.Fill;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(11, 30);
            label1.Text = "Max Log Size (MB)";
            // 
            // numLogSize
            // 
            numLogSize.Location = new System.Drawing.Point(11, 48);
            numLogSize.Maximum = uint.MaxValue / MB;
            numLogSize.Name = "numLogSize";
            numLogSize.Size = new System.Drawing.Size(121, 20);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(150, 30);
            label2.Text = "Max Log Time (sec)";
            // 
            // numLogTime
            // 
            numLogTime.Location = new System.Drawing.Point(150, 48);
            numLogTime.Maximum = uint.MaxValue;
            numLogTime.Name = "numLogTime";
            numLogTime.Size = new System.Drawing.Size(107, 20);
            // 
            // chbInitialEnable
            // 
            chbInitialEnable.AutoSize = true;
            chbInitialEnable.Location = new System.Drawing.Point(11, 82);
            chbInitialEnable.Name = "chbInitialEnable";
            chbInitialEnable.Text = "Logging enabled at power-up";
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(182, 115);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.Text = "OK";
            btnOk.Click += btnOk_Click;
            // 
            // FormSDCard
            // 
            ClientSize = new System.Drawing.Size(272, 148);
            Controls.Add(gradientPanel1);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Internal Storage";
            Deactivate += FormSDCard_Deactivate;
            gradientPanel1.ResumeLayout(false);
            gradientPanel1.PerformLayout();
            ResumeLayout(false);
        }

        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private Label label1;
        private NumericUpDown numLogSize;
        private Label label2;
        private NumericUpDown numLogTime;
        private CheckBox chbInitialEnable;
        private Button btnOk;
    }
}
