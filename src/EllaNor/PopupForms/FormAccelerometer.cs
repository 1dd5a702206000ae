/*
 * Edits the current channel bus's accelerometer in a borderless pop-up. The constructor creates
 * the accelerometer if it is missing and loads its range and rate. OK writes them back and
 * refreshes the summary, and losing focus closes the form without saving.
 */
using System;
using System.Windows.Forms;
using EllaNor.Busses;
using EllaNor.Objects;
using Syncfusion.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// Pop-up that edits the accelerometer of the current channel bus, as FormGyro does the
    /// gyroscope. It closes when it loses focus, and only OK writes the range and rate.
    /// </summary>
    public class FormAccelerometer : MetroForm
    {
        // The ranges of cbRange, in g, in item order.
        private static readonly int[] Ranges = { 2, 4, 8, 16 };

        private Accelerometer Accel;

        public FormAccelerometer()
        {
            InitializeComponent();

            var bus = Globals.CurrentBus as ChannelBus;
            if (bus.Accel == null)
            {
                bus.AddAccelerometer();
            }
            Accel = bus.Accel;
            // A RangeHi not in Ranges gives index -1 and falls back to 2 g; RangeHi 8 selects
            // index 2.
            cbRange.SelectedIndex = Math.Max(0, Array.IndexOf(Ranges, Accel.RangeHi));
            // A stored rate of 0 is raised to 1, since a Value below Minimum throws.
            numRate.Value = Math.Max(numRate.Minimum, Accel.SamplingRate);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Accel.SamplingRate = (ushort)numRate.Value;
            Accel.RangeHi = Ranges[cbRange.SelectedIndex];
            // The range is symmetric, so 8 g becomes -8 to +8.
            Accel.RangeLow = -Accel.RangeHi;
            Globals.ShowSummary();
            Close();
        }

        private void FormAccelerometer_Deactivate(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            label1 = new Label();
            cbRange = new ComboBox();
            label2 = new Label();
            numRate = new NumericUpDown();
            btnOk = new Button();
            gradientPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // gradientPanel1
            // 
            gradientPanel1.BorderColor = System.Drawing.Color.MediumTurquoise;
            gradientPanel1.BorderStyle = BorderStyle.FixedSingle;
            gradientPanel1.Controls.Add(label1);
            gradientPanel1.Controls.Add(cbRange);
            gradientPanel1.Controls.Add(label2);
            gradientPanel1.Controls.Add(numRate);
            gradientPanel1.Controls.Add(btnOk);
            gradientPanel1.Dock = DockStyle.Fill;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(11, 30);
            label1.Text = "Range";
            // 
            // cbRange
            // 
            cbRange.DropDownStyle = ComboBoxStyle.DropDownList;
            cbRange.Items.AddRange(new object[] { "-2 +2 g", "-4 +4 g", "-8 +8 g", "-16 +16 g" });
            cbRange.Location = new System.Drawing.Point(11, 48);
            cbRange.Name = "cbRange";
            cbRange.Size = new System.Drawing.Size(121, 21);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(150, 30);
            label2.Text = "Sampling Rate (msec)";
            // 
            // numRate
            // 
            numRate.Location = new System.Drawing.Point(150, 48);
            numRate.Maximum = ushort.MaxValue;
            numRate.Minimum = 1;
            numRate.Name = "numRate";
            numRate.Size = new System.Drawing.Size(107, 20);
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(182, 115);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.Text = "OK";
            btnOk.Click += btnOk_Click;
            // 
            // FormAccelerometer
            // 
            ClientSize = new System.Drawing.Size(272, 148);
            Controls.Add(gradientPanel1);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Accelerometer";
            Deactivate += FormAccelerometer_Deactivate;
            gradientPanel1.ResumeLayout(false);
            gradientPanel1.PerformLayout();
            ResumeLayout(false);
        }

        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private Label label1;
        private ComboBox cbRange;
        private Label label2;
        private NumericUpDown numRate;
        private Button btnOk;
    }
}
