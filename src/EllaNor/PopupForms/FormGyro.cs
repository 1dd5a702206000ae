/*
 * A borderless popup that edits the gyroscope held by the current bus, which is cast to
 * ChannelBus. The constructor reuses the bus's Gyroscope or creates and attaches a new one, so the
 * form always edits that shared object. Load copies its range and sampling rate into the controls.
 * OK writes them back, refreshes the summary and closes. Losing focus closes the form without
 * writing anything.
 */
using System;
using System.Windows.Forms;

namespace EllaNor.PopupForms
{
    public class FormGyro : Syncfusion.Windows.Forms.MetroForm
    {
        private EllaNor.Objects.Gyroscope Gyro;

        private System.ComponentModel.IContainer components = null;

        public FormGyro()
        {
            InitializeComponent();

            // This is only a starting value: Load replaces it whenever an item's text contains the
            // gyro's RangeHi.
            cbRange.SelectedIndex = 2; // 500 dps

            // Precondition: the current bus must be a ChannelBus, since the result of the cast is
            // dereferenced at once.
            var bus = EllaNor.Objects.Globals.CurrentBus as EllaNor.Busses.ChannelBus;
            // Attaching the new instance to the bus means later openings of this form find the
            // same settings.
            if (bus.Gyro == null)
            {
                Gyro = new EllaNor.Objects.Gyroscope();
                bus.Gyro = Gyro;
            }
            else
            {
                Gyro = bus.Gyro;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The key filter admits only digits, but empty text or a value above 65535 still fails
            // here; then focus returns to the box with its text selected, and nothing is written.
            if (!UInt16.TryParse(tbRate.Text, out ushort rate))
            {
                tbRate.Focus();
                tbRate.SelectAll();
                return;
            }
            Gyro.SamplingRate = rate;

            // Each index maps to a symmetric limit matching the item text, e.g. index 3 gives
            // -1000..1000; any other index leaves the range unchanged.
            if (cbRange.SelectedIndex == 0)
            {
                Gyro.RangeLow = -125;
                Gyro.RangeHi = 125;
            }
            else if (cbRange.SelectedIndex == 1)
            {
                Gyro.RangeLow = -250;
                Gyro.RangeHi = 250;
            }
            else if (cbRange.SelectedIndex == 2)
            {
                Gyro.RangeLow = -500;
                Gyro.RangeHi = 500;
            }
            else if (cbRange.SelectedIndex == 3)
            {
                Gyro.RangeLow = -1000;
                Gyro.RangeHi = 1000;
            }
            else if (cbRange.SelectedIndex == 4)
            {
                Gyro.RangeLow = -2000;
                Gyro.RangeHi = 2000;
            }

            EllaNor.Objects.Globals.ShowSummary();

            Close();
        }

        private void FormGyro_Load(object sender, EventArgs e)
        {
            foreach (var item in cbRange.Items)
            {
                // This is a substring match, and the first hit wins; e.g. RangeHi 500 skips "-125
                // +125 dps" and "-250 +250 dps" and selects "-500 +500 dps". With no hit, the
                // constructor's selection stays.
                if (item.ToString().Contains(Gyro.RangeHi.ToString()))
                {
                    cbRange.SelectedItem = item;
                    break;
                }
            }

            tbRate.Text = Gyro.SamplingRate.ToString();
        }

        private void tbRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace passes; any other key that is not a digit is swallowed.
            if (e.KeyChar != (char)Keys.Back)
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
                e.Handled = ((!Char.IsDigit(e.KeyChar)));
            }
        }

        private void FormGyro_Deactivate(object sender, EventArgs e)
        {
            Close();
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            label2 = new System.Windows.Forms.Label();
            cbRange = new System.Windows.Forms.ComboBox();
            tbRate = new System.Windows.Forms.TextBox();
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
            gradientPanel1.Controls.Add(label2);
            gradientPanel1.Controls.Add(cbRange);
            gradientPanel1.Controls.Add(tbRate);
            gradientPanel1.Controls.Add(label1);
            gradientPanel1.Controls.Add(btnOk);
            gradientPanel1.Dock = DockStyle.Fill;
            gradientPanel1.Location = new System.Drawing.Point(0, 0);
            gradientPanel1.Name = "gradientPanel1";
            gradientPanel1.Size = new System.Drawing.Size(272, 148);
            gradientPanel1.TabIndex = 4;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(11, 30);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(39, 13);
            label2.TabIndex = 10;
            label2.Text = "Range";
            // 
            // cbRange
            // 
            cbRange.DropDownStyle = ComboBoxStyle.DropDownList;
            cbRange.FormattingEnabled = true;
            cbRange.Items.AddRange(new object[] { "-125 +125 dps", "-250 +250 dps", "-500 +500 dps", "-1000 +1000 dps", "-2000 +2000 dps" });
            cbRange.Location = new System.Drawing.Point(11, 48);
            cbRange.Name = "cbRange";
            cbRange.Size = new System.Drawing.Size(121, 21);
            cbRange.TabIndex = 0;
            // 
            // tbRate
            // 
            tbRate.Location = new System.Drawing.Point(150, 48);
            tbRate.Name = "tbRate";
            tbRate.Size = new System.Drawing.Size(107, 20);
            tbRate.TabIndex = 1;
            tbRate.Text = "100";
            tbRate.KeyPress += tbRate_KeyPress;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(150, 30);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(110, 13);
            label1.TabIndex = 7;
            label1.Text = "Sampling Rate (msec)";
            // 
            // btnOk
            // 
            btnOk.Anchor =  AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new System.Drawing.Point(182, 115);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 2;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // FormGyro
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(272, 148);
            Controls.Add(gradientPanel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormGyro";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "FormGyro";
            Deactivate += FormGyro_Deactivate;
            Load += FormGyro_Load;
            ((System.ComponentModel.ISupportInitialize)gradientPanel1).EndInit();
            gradientPanel1.ResumeLayout(false);
            gradientPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbRange;
        private System.Windows.Forms.TextBox tbRate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOk;
    }
}
