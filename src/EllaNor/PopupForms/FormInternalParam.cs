/*
 * A borderless popup that configures the internal parameters of the current bus, which is cast to
 * CustomBus. Load restores the controls from the first InternalParam, if one exists. OK validates
 * the rate and both hex IDs, then calls AddInternalParams. It then sets on each InternalParam the
 * chosen CAN output, consecutive Tx and Rx IDs, and the sampling rate of its parameters. The ID
 * boxes accept only hex digits, and their "0x" prefix is restored after each key release. Losing
 * focus closes the form without applying anything.
 */
using System;
using System.Windows.Forms;
using EllaNor.Objects;

namespace EllaNor.PopupForms
{
    public class FormInternalParam : Form
    {
        private System.ComponentModel.IContainer components = null;

        public FormInternalParam()
        {
            InitializeComponent();

            // Default output is CAN 0; Load overrides this when internal params already exist.
            cbOutput.SelectedIndex = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The empty check runs first so Convert.ToInt32 never sees "". tbRate is hidden, so
            // its text comes from the designer value or from Load.
            if (tbRate.Text == "" || Convert.ToInt32(tbRate.Text) == 0)
            {
                // The warning image path and the message are shown against the offending box, and
                // the method returns before the bus is touched.
                var pi = new ErrorLabel(Globals.ApplicationDir + "Warning.png");
                pi.ShowError("Rate must be > 0", tbRate);
                return;
            }
            else if (Globals.HexToIntDef(tbRxID.Text, 0) == 0)
            {
                var pi = new ErrorLabel(Globals.ApplicationDir + "Warning.png");
                pi.ShowError("Please Enter Rx CAN Message ID", tbRxID);
                return;
            }
            else if (Globals.HexToIntDef(tbTxID.Text, 0) == 0)
            {
                var pi = new ErrorLabel(Globals.ApplicationDir + "Warning.png");
                pi.ShowError("Please Enter Tx CAN Message ID", tbTxID);
                return;
            }

            // Add objects to internal bus
            (Globals.CurrentBus as EllaNor.Busses.CustomBus).AddInternalParams();

            for (int i = 0; i < (Globals.CurrentBus as EllaNor.Busses.CustomBus).InternalParams.Count; i++)
            {
                InternalParam obj = (Globals.CurrentBus as EllaNor.Busses.CustomBus).InternalParams[i];
                // The flags mirror the combo index, so exactly one of the four is true for index
                // 0..3.
                obj.Can0 = (cbOutput.SelectedIndex == 0);
                obj.Can1 = (cbOutput.SelectedIndex == 1);
                obj.Can2 = (cbOutput.SelectedIndex == 2);
                obj.Can3 = (cbOutput.SelectedIndex == 3);
                // IDs count up from the entered base by list position, e.g. Tx 0x201 and Rx 0x101
                // give 0x203 and 0x103 for i = 2.
                obj.CanID = Globals.HexToIntDef(tbTxID.Text, 0) + (uint)i;
                obj.InputCanID = Globals.HexToIntDef(tbRxID.Text, 0) + (uint)i;
                // Every parameter of every InternalParam receives the same rate.
                obj.Parameters.ForEach(x => x.SamplingRate = Convert.ToUInt16(tbRate.Text));
            }

            Globals.ShowSummary();
            Close();
        }

        private void FormInternalParam_Deactivate(object sender, EventArgs e)
        {
            Close();
        }

        private void tbCANId_TextChanged(object sender, EventArgs e)
        {

        }

        private void tbCANId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Back) //Allow Hexa Decimal Digit
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
                // Uppercasing makes a-f show as A-F. "x" is not a hex digit and cannot be typed;
                // the prefix is supplied by KeyUp instead.
                e.Handled = ((!Uri.IsHexDigit(e.KeyChar)));
            }
        }

        /// <summary>
        /// If the text does not start with "0x", the prefix is prepended and the caret moved to the
        /// end, e.g. clearing the box and typing "2" yields "0x2".
        /// </summary>
        private void tbCANId_KeyUp(object sender, KeyEventArgs e)
        {
            // Take care about "0x" prefix
            if ((sender as TextBox).Text.IndexOf("0x") != 0)
            {
                (sender as TextBox).Text = "0x" + (sender as TextBox).Text;
                (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
            }
        }

        private void FormInternalParam_Load(object sender, EventArgs e)
        {
            // restore from bus
            if ((Globals.CurrentBus as EllaNor.Busses.CustomBus).InternalParams.Count > 0)
            {
                // Only the first InternalParam is read, since OK gives every entry the same output
                // flags and ID bases. Flags are tested in order, and if none of Can0..Can2 is set,
                // CAN 3 is selected.
                var bus = (Globals.CurrentBus as EllaNor.Busses.CustomBus).InternalParams[0];
                if (bus.Can0) cbOutput.SelectedIndex = 0;
                else if (bus.Can1) cbOutput.SelectedIndex = 1;
                else if (bus.Can2) cbOutput.SelectedIndex = 2;
                else cbOutput.SelectedIndex = 3;
                tbRate.Text = bus.SamplingRate.ToString();
                // "X2" pads to at least two hex digits, e.g. 0x201 shows as "0x201" and 5 as
                // "0x05".
                tbTxID.Text = "0x" + bus.CanID.ToString("X2");
                tbRxID.Text = "0x" + bus.InputCanID.ToString("X2");
            }
        }

        private void tbRate_KeyPress(object sender, KeyPressEventArgs e)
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            label4 = new System.Windows.Forms.Label();
            tbTxID = new System.Windows.Forms.TextBox();
            cbOutput = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            tbRxID = new System.Windows.Forms.TextBox();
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
            gradientPanel1.Controls.Add(label4);
            gradientPanel1.Controls.Add(tbTxID);
            gradientPanel1.Controls.Add(cbOutput);
            gradientPanel1.Controls.Add(label3);
            gradientPanel1.Controls.Add(label2);
            gradientPanel1.Controls.Add(tbRxID);
            gradientPanel1.Controls.Add(tbRate);
            gradientPanel1.Controls.Add(label1);
            gradientPanel1.Controls.Add(btnOk);
            gradientPanel1.Dock = DockStyle.Fill;
            gradientPanel1.Location = new System.Drawing.Point(0, 0);
            gradientPanel1.Name = "gradientPanel1";
            gradientPanel1.Size = new System.Drawing.Size(259, 140);
            gradientPanel1.TabIndex = 5;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(135, 51);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(46, 13);
            label4.TabIndex = 12;
            label4.Text = "Tx Ident";
            // 
            // tbTxID
            // 
            tbTxID.Location = new System.Drawing.Point(135, 66);
            tbTxID.Name = "tbTxID";
            tbTxID.Size = new System.Drawing.Size(107, 20);
            tbTxID.TabIndex = 11;
            tbTxID.Text = "0x201";
            tbTxID.KeyPress += tbCANId_KeyPress;
            tbTxID.KeyUp += tbCANId_KeyUp;
            // 
            // cbOutput
            // 
            cbOutput.DropDownStyle = ComboBoxStyle.DropDownList;
            cbOutput.FormattingEnabled = true;
            cbOutput.Items.AddRange(new object[] { "CAN 0", "CAN 1", "CAN 2", "CAN 3" });
            cbOutput.Location = new System.Drawing.Point(11, 25);
            cbOutput.Name = "cbOutput";
            cbOutput.Size = new System.Drawing.Size(107, 21);
            cbOutput.TabIndex = 0;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(11, 9);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(60, 13);
            label3.TabIndex = 10;
            label3.Text = "Output Bus";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(11, 51);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(47, 13);
            label2.TabIndex = 9;
            label2.Text = "Rx Ident";
            // 
            // tbRxID
            // 
            tbRxID.Location = new System.Drawing.Point(11, 66);
            tbRxID.Name = "tbRxID";
            tbRxID.Size = new System.Drawing.Size(107, 20);
            tbRxID.TabIndex = 1;
            tbRxID.Text = "0x101";
            tbRxID.TextChanged += tbCANId_TextChanged;
            tbRxID.KeyPress += tbCANId_KeyPress;
            tbRxID.KeyUp += tbCANId_KeyUp;
            // 
            // tbRate
            // 
            tbRate.Location = new System.Drawing.Point(135, 26);
            tbRate.Name = "tbRate";
            tbRate.Size = new System.Drawing.Size(107, 20);
            tbRate.TabIndex = 2;
            tbRate.Text = "1000";
            tbRate.Visible = false;
            tbRate.KeyPress += tbRate_KeyPress;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(135, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(110, 13);
            label1.TabIndex = 7;
            label1.Text = "Sampling Rate (msec)";
            label1.Visible = false;
            // 
            // btnOk
            // 
            btnOk.Anchor =  AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new System.Drawing.Point(167, 104);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 3;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // FormInternalParam
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(259, 140);
            Controls.Add(gradientPanel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormInternalParam";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "FormInternalParam";
            Deactivate += FormInternalParam_Deactivate;
            Load += FormInternalParam_Load;
            ((System.ComponentModel.ISupportInitialize)gradientPanel1).EndInit();
            gradientPanel1.ResumeLayout(false);
            gradientPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private System.Windows.Forms.TextBox tbRate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox tbRxID;
        private System.Windows.Forms.ComboBox cbOutput;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbTxID;
    }
}
