/*
 * Lets the user split a storage area into one to four partitions and returns their sizes as whole
 * percentages. UpdateGrid builds one row per partition and fills an equal split, with any
 * remainder going to the last row; it runs at construction and on every count change.
 * CellFormatting only changes how the size cells look. On OK the edited sizes are checked and
 * copied into PartitionSizes before the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;

using FennoRel.Helpers;

namespace EllaNor.Forms
{
    public class FormPartitions : MetroForm
    {
        /// <summary>
        /// Filled only by btnOK_Click, one byte per row in row order, and read by the caller after
        /// the dialog returns OK.
        /// </summary>
        public byte[] PartitionSizes;

        private IContainer components;
        private NumericUpDown numPartitions;
        private Label label5;
        private DataGridView gridPartitions;
        private Button btnCancel;
        private Button btnOK;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colSize;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        public FormPartitions()
        {
            InitializeComponent();

            DalnonoThemeHelper.ThemeUpdate(this);

            // Fills the grid for the designer default of four partitions, since ValueChanged has
            // not fired yet.
            UpdateGrid();
        }

        private void numPartitions_ValueChanged(object sender, EventArgs e)
        {
            UpdateGrid();
        }

        private void UpdateGrid()
        {
            gridPartitions.RowCount = (int)numPartitions.Value;
            
            //  Calculate partition sizes

            int size = 0;
            for (int i = 0; i < numPartitions.Value; i++)
            {
                gridPartitions.Rows[i].Cells[0].Value = FormLoggerSD.PartitionName[i];

                // Every row but the last gets the integer share, and the last takes what is left
                // so the total is exactly 100; for 3 partitions that gives 33, 33 and 100 - 66 =
                // 34.
                var s = ((i == numPartitions.Value - 1) ? (100 - size) : 100 / (int)numPartitions.Value);
                gridPartitions.Rows[i].Cells[1].Value = s.ToString();
                size += s;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            PartitionSizes = new byte[gridPartitions.RowCount];

            //  Extract partition sizes

            for (int i = 0; i < gridPartitions.RowCount; i++)
            {
                // A cell that does not parse as an integer is skipped and keeps the array default
                // of 0.
                if (int.TryParse((string)gridPartitions.Rows[i].Cells[1].Value, out int n))
                {
                    // Values outside 0..100 are refused so the cast to byte keeps the value whole.
                    if (n < 0 || n > 100)
                    {
                        MessageBox.Show("Partition size must be between 0 and 100%!");
                        return;
                    }
                    PartitionSizes[i] = (byte)n;
                }
            }

            // Each value is at most 100 but up to four may add up to 400, so the total is checked
            // separately and the dialog stays open on failure.
            if (PartitionSizes.Sum(x => x) > 100)
            {
                MessageBox.Show("Total size cannot exceed 100%!");
                return;
            }

            // Setting DialogResult closes a modal form with OK; it is reached only when every
            // check has passed.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void gridPartitions_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if(e.RowIndex < 0 || e.Value == null)
            {
                return;
            }

            var grid = sender as DataGridView;

            //  Format partition size
        
            if(grid.Columns[e.ColumnIndex].Name.Equals("colSize") && long.TryParse(e.Value.ToString(), out long size))
            {
                // Clamps only the shown text to 10..100; the stored cell value, which btnOK_Click
                // parses, is not changed, so a stored 5 shows as "10 %".
                size = Math.Min(100, Math.Max(10, size));

                e.Value = size.ToString() + " %";
                e.FormattingApplied = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle sizeStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle sizeStyle2 = new DataGridViewCellStyle();
            this.numPartitions = new NumericUpDown();
            this.label5 = new Label();
            this.gridPartitions = new DataGridView();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.colSize = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.numPartitions)).BeginInit();
            ((ISupportInitialize)(this.gridPartitions)).BeginInit();
            this.SuspendLayout();
            // 
            // numPartitions
            // 
            this.numPartitions.Location = new Point(68, 7);
            this.numPartitions.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numPartitions.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPartitions.Name = "numPartitions";
            this.numPartitions.Size = new Size(52, 20);
            this.numPartitions.TabIndex = 1;
            this.numPartitions.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.numPartitions.ValueChanged += new EventHandler(this.numPartitions_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 9);
            this.label5.Name = "label5";
            this.label5.Size = new Size(50, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Partitions";
            // 
            // gridPartitions
            // 
            this.gridPartitions.AllowUserToAddRows = false;
            this.gridPartitions.AllowUserToDeleteRows = false;
            this.gridPartitions.AllowUserToResizeRows = false;
            this.gridPartitions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridPartitions.BackgroundColor = Color.White;
            this.gridPartitions.BorderStyle = BorderStyle.None;
            this.gridPartitions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPartitions.Columns.AddRange(new DataGridViewColumn[] { this.colName, this.colSize });
            this.gridPartitions.EditMode = DataGridViewEditMode.EditOnEnter;
            this.gridPartitions.Location = new Point(12, 33);
            this.gridPartitions.Name = "gridPartitions";
            this.gridPartitions.RowHeadersVisible = false;
            this.gridPartitions.RowTemplate.Height = 21;
            this.gridPartitions.Size = new Size(313, 118);
            this.gridPartitions.TabIndex = 3;
            this.gridPartitions.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gridPartitions_CellFormatting);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(250, 157);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(169, 157);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "Partition";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            sizeStyle1.Format = "00 %";
            sizeStyle1.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = sizeStyle1;
            this.dataGridViewTextBoxColumn2.HeaderText = "Size (%)";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // colName
            // 
            this.colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "Partition";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colSize
            // 
            this.colSize.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            sizeStyle2.Format = "00 %";
            sizeStyle2.NullValue = null;
            this.colSize.DefaultCellStyle = sizeStyle2;
            this.colSize.HeaderText = "Size (%)";
            this.colSize.Name = "colSize";
            // 
            // FormPartitions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(337, 192);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gridPartitions);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numPartitions);
            this.Name = "FormPartitions";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Partitions";
            ((ISupportInitialize)(this.numPartitions)).EndInit();
            ((ISupportInitialize)(this.gridPartitions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
