/*
 * Edits SDCard.PartitionSpeedList, the downsampling time of up to three backup partitions, in a
 * borderless popup. Load copies the stored list into the partition count and combo boxes. Changing
 * the count enables one row of boxes per partition. OK checks the boxes in use, rebuilds the list
 * from them, turns partitions on, refreshes the summary and closes. Losing focus closes the form
 * without saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EllaNor.Objects;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace EllaNor.PopupForms
{
    public class FormPartition : MetroForm
    {
        private IContainer components;

        private GradientPanel gradientPanel1;

        private Label label2;

        private Button btnOk;

        private Label label1;

        private Label label3;

        private ComboBox cbDown3;

        private ComboBox cbDown2;

        private ComboBox cbDown1;

        private Label lblDown3;

        private Label lblDown2;

        private Label lblDown1;

        private Label label7;

        private NumericUpDown numPartitions;

        public FormPartition()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A box in use left empty or holding non-digits keeps the window open and the saved
            // list as it was.
            if (new[] { cbDown1, cbDown2, cbDown3 }.Take((int)numPartitions.Value).Any(cb => !uint.TryParse(cb.Text, out _)))
                return;
            // The list is rebuilt from scratch, so any entries beyond the chosen count are
            // dropped.
            SDCard.PartitionSpeedList.Clear();
            if (numPartitions.Value > 0m)
            {
                // Combo text is in seconds and is stored times 1000, so "10" becomes 10000.
                SDCard.PartitionSpeedList.Add(Convert.ToUInt32(cbDown1.Text) * 1000u);
            }
            if (numPartitions.Value > 1m)
            {
                SDCard.PartitionSpeedList.Add(Convert.ToUInt32(cbDown2.Text) * 1000u);
            }
            if (numPartitions.Value > 2m)
            {
                SDCard.PartitionSpeedList.Add(Convert.ToUInt32(cbDown3.Text) * 1000u);
            }
            // Set even when the count is 0, leaving partitions on with an empty list.
            SDCard.UsePartitions = true;
            Globals.ShowSummary();
            Close();
        }

        private void tbDownRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace always passes; any other key is kept only if it is a digit.
            if (e.KeyChar != '\b')
            {
                e.Handled = !char.IsDigit(e.KeyChar);
            }
        }

        private void FormPartition_Load(object sender, EventArgs e)
        {
            // Setting a different value raises ValueChanged, which enables the matching rows
            // before the boxes are filled.
            numPartitions.Value = SDCard.PartitionSpeedList.Count;
            if (SDCard.PartitionSpeedList.Count > 0)
            {
                // Integer division turns stored milliseconds back into seconds: 10000 shows "10",
                // but 1500 shows "1" and is saved again as 1000.
                cbDown1.Text = (SDCard.PartitionSpeedList[0] / 1000u).ToString();
            }
            if (SDCard.PartitionSpeedList.Count > 1)
            {
                cbDown2.Text = (SDCard.PartitionSpeedList[1] / 1000u).ToString();
            }
            if (SDCard.PartitionSpeedList.Count > 2)
            {
                cbDown3.Text = (SDCard.PartitionSpeedList[2] / 1000u).ToString();
            }
        }

        private void FormPartition_Deactivate(object sender, EventArgs e)
        {
            // Clicking outside the popup discards unsaved edits.
            Close();
        }

        private void numPartitions_ValueChanged(object sender, EventArgs e)
        {
            // Row n is enabled when the count is at least n, so a count of 2 enables rows 1 and 2.
            lblDown1.Enabled = (cbDown1.Enabled = (numPartitions.Value > 0m));
            lblDown2.Enabled = (cbDown2.Enabled = (numPartitions.Value > 1m));
            lblDown3.Enabled = (cbDown3.Enabled = (numPartitions.Value > 2m));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The decimal bits {3,0,0,0} give numPartitions a maximum of 3, matching the three rows.
        /// </summary>
        private void InitializeComponent()
        {
            gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            label7 = new System.Windows.Forms.Label();
            numPartitions = new System.Windows.Forms.NumericUpDown();
            lblDown3 = new System.Windows.Forms.Label();
            lblDown2 = new System.Windows.Forms.Label();
            lblDown1 = new System.Windows.Forms.Label();
            cbDown3 = new System.Windows.Forms.ComboBox();
            cbDown2 = new System.Windows.Forms.ComboBox();
            cbDown1 = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(gradientPanel1)).BeginInit();
            gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numPartitions)).BeginInit();
            SuspendLayout();
            gradientPanel1.BackColor = System.Drawing.Color.Transparent;
            gradientPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            gradientPanel1.BorderColor = System.Drawing.Color.MediumTurquoise;
            gradientPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            gradientPanel1.Controls.Add(label7);
            gradientPanel1.Controls.Add(numPartitions);
            gradientPanel1.Controls.Add(lblDown3);
            gradientPanel1.Controls.Add(lblDown2);
            gradientPanel1.Controls.Add(lblDown1);
            gradientPanel1.Controls.Add(cbDown3);
            gradientPanel1.Controls.Add(cbDown2);
            gradientPanel1.Controls.Add(cbDown1);
            gradientPanel1.Controls.Add(label3);
            gradientPanel1.Controls.Add(label1);
            gradientPanel1.Controls.Add(label2);
            gradientPanel1.Controls.Add(btnOk);
            gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            gradientPanel1.Location = new System.Drawing.Point(0, 0);
            gradientPanel1.Name = "gradientPanel1";
            gradientPanel1.Size = new System.Drawing.Size(313, 231);
            gradientPanel1.TabIndex = 1;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(10, 73);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(144, 13);
            label7.TabIndex = 25;
            label7.Text = "Number Of Backup Partitions";
            numPartitions.Location = new System.Drawing.Point(174, 66);
            int[] bits = { 3, 0, 0, 0 };
            numPartitions.Maximum = new decimal(bits);
            numPartitions.Name = "numPartitions";
            numPartitions.Size = new System.Drawing.Size(52, 20);
            numPartitions.TabIndex = 24;
            numPartitions.ValueChanged += new System.EventHandler(numPartitions_ValueChanged);
            lblDown3.AutoSize = true;
            lblDown3.Enabled = false;
            lblDown3.Location = new System.Drawing.Point(10, 162);
            lblDown3.Name = "lblDown3";
            lblDown3.Size = new System.Drawing.Size(94, 13);
            lblDown3.TabIndex = 23;
            lblDown3.Text = "Backup Partition 3";
            lblDown2.AutoSize = true;
            lblDown2.Enabled = false;
            lblDown2.Location = new System.Drawing.Point(10, 139);
            lblDown2.Name = "lblDown2";
            lblDown2.Size = new System.Drawing.Size(94, 13);
            lblDown2.TabIndex = 22;
            lblDown2.Text = "Backup Partition 2";
            lblDown1.AutoSize = true;
            lblDown1.Location = new System.Drawing.Point(10, 116);
            lblDown1.Name = "lblDown1";
            lblDown1.Size = new System.Drawing.Size(94, 13);
            lblDown1.TabIndex = 21;
            lblDown1.Text = "Backup Partition 1";
            cbDown3.Enabled = false;
            cbDown3.FormattingEnabled = true;
            cbDown3.Items.AddRange(new object[]
            {
                "1",
                "2",
                "5",
                "10",
                "30",
                "60"
            });
            cbDown3.Location = new System.Drawing.Point(172, 159);
            cbDown3.Name = "cbDown3";
            cbDown3.Size = new System.Drawing.Size(126, 21);
            cbDown3.TabIndex = 20;
            cbDown3.Text = "10";
            cbDown2.Enabled = false;
            cbDown2.FormattingEnabled = true;
            cbDown2.Items.AddRange(new object[]
            {
                "1",
                "2",
                "5",
                "10",
                "30",
                "60"
            });
            cbDown2.Location = new System.Drawing.Point(172, 136);
            cbDown2.Name = "cbDown2";
            cbDown2.Size = new System.Drawing.Size(126, 21);
            cbDown2.TabIndex = 18;
            cbDown2.Text = "1";
            cbDown1.FormattingEnabled = true;
            cbDown1.Items.AddRange(new object[]
            {
                "1",
                "2",
                "5",
                "10",
                "30",
                "60"
            });
            cbDown1.Location = new System.Drawing.Point(172, 113);
            cbDown1.Name = "cbDown1";
            cbDown1.Size = new System.Drawing.Size(126, 21);
            cbDown1.TabIndex = 16;
            cbDown1.Text = "0";
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(12, 34);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(150, 26);
            label3.TabIndex = 14;
            label3.Text = "Downsampling is applied \r\nonly to Log All";
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(277, 13);
            label1.TabIndex = 12;
            label1.Text = "Create SD Card Partition to log CAN data at slower speed";
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(171, 97);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(128, 13);
            label2.TabIndex = 10;
            label2.Text = "Downsampling Time (sec)";
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.Location = new System.Drawing.Point(225, 195);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 8;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(btnOk_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(313, 231);
            base.Controls.Add(gradientPanel1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.Name = "FormPartition";
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "FormPartition";
            base.Deactivate += new System.EventHandler(FormPartition_Deactivate);
            base.Load += new System.EventHandler(FormPartition_Load);
            ((System.ComponentModel.ISupportInitialize)(gradientPanel1)).EndInit();
            gradientPanel1.ResumeLayout(false);
            gradientPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numPartitions)).EndInit();
            ResumeLayout(false);
        }
    }
}
