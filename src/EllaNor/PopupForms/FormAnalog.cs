/*
 * Binds the current bus's ADCList to the grid through one BindingSource, so cell edits, Add and
 * Delete all change that list in place and nothing is copied back later. Closing by OK or by lost
 * focus commits pending edits, then calls Globals.ShowSummary.
 */
using System;
using System.Windows.Forms;
using EllaNor.Busses;
using EllaNor.Objects;
using Syncfusion.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// Pop-up that edits the analogue inputs of the current channel bus: one grid row a channel
    /// (input number, rate in ms, and the scaling ParA and ParB of the logged value). The grid
    /// edits the bus list directly; Add appends a channel and Delete removes the selected one.
    /// It closes when it loses focus.
    /// </summary>
    public class FormAnalog : MetroForm
    {
        private BindingSource channels = new BindingSource();

        public FormAnalog()
        {
            InitializeComponent();
            // Globals.CurrentBus must be a ChannelBus here; any other bus makes the cast null, and
            // reading ADCList then throws.
            channels.DataSource = (Globals.CurrentBus as ChannelBus).ADCList;
            gridChannels.DataSource = channels;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            channels.AddNew();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // RemoveCurrent throws when there is no current item, so an empty list is skipped.
            if (channels.Count > 0)
                channels.RemoveCurrent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormAnalog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The grid ends first so a half-typed cell reaches its row object before the
            // BindingSource commits a row begun by AddNew.
            gridChannels.EndEdit();
            channels.EndEdit();
            Globals.ShowSummary();
        }

        private void FormAnalog_Deactivate(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            gridChannels = new DataGridView();
            colNumber = new DataGridViewTextBoxColumn();
            colRate = new DataGridViewTextBoxColumn();
            colParA = new DataGridViewTextBoxColumn();
            colParB = new DataGridViewTextBoxColumn();
            btnAdd = new Button();
            btnDelete = new Button();
            btnOk = new Button();
            ((System.ComponentModel.ISupportInitialize)gridChannels).BeginInit();
            SuspendLayout();
            // 
            // gridChannels
            // 
            gridChannels.AllowUserToAddRows = false;
            gridChannels.AllowUserToDeleteRows = false;
            gridChannels.AutoGenerateColumns = false;
            gridChannels.Columns.AddRange(new DataGridViewColumn[] { colNumber, colRate, colParA, colParB });
            gridChannels.Location = new System.Drawing.Point(8, 8);
            gridChannels.Name = "gridChannels";
            gridChannels.RowHeadersWidth = 24;
            gridChannels.Size = new System.Drawing.Size(410, 150);
            // 
            // colNumber
            // 
            colNumber.DataPropertyName = "PhysicalNumber";
            colNumber.HeaderText = "Input";
            colNumber.Width = 80;
            // 
            // colRate
            // 
            colRate.DataPropertyName = "Rate";
            colRate.HeaderText = "Rate (msec)";
            colRate.Width = 100;
            // 
            // colParA
            // 
            colParA.DataPropertyName = "ParA";
            colParA.HeaderText = "ParA";
            colParA.Width = 80;
            // 
            // colParB
            // 
            colParB.DataPropertyName = "ParB";
            colParB.HeaderText = "ParB";
            colParB.Width = 80;
            // 
            // btnAdd
            // 
            btnAdd.Location = new System.Drawing.Point(8, 166);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(75, 23);
            btnAdd.Text = "Add";
            btnAdd.Click += btnAdd_Click;
            // 
            // btnDelete
            // 
            btnDelete.Location = new System.Drawing.Point(89, 166);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(75, 23);
            btnDelete.Text = "Delete";
            btnDelete.Click += btnDelete_Click;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(343, 166);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.Text = "OK";
            btnOk.Click += btnOk_Click;
            // 
            // FormAnalog
            // 
            ClientSize = new System.Drawing.Size(426, 197);
            Controls.Add(gridChannels);
            Controls.Add(btnAdd);
            Controls.Add(btnDelete);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Analogue Inputs";
            Deactivate += FormAnalog_Deactivate;
            FormClosing += FormAnalog_FormClosing;
            ((System.ComponentModel.ISupportInitialize)gridChannels).EndInit();
            ResumeLayout(false);
        }

        private DataGridView gridChannels;
        private DataGridViewTextBoxColumn colNumber;
        private DataGridViewTextBoxColumn colRate;
        private DataGridViewTextBoxColumn colParA;
        private DataGridViewTextBoxColumn colParB;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnOk;
    }
}
