/*
 * Binds the current bus's DigitalInList to the grid through one BindingSource, and the State
 * column chooses among the DigitalActiveState values. Edits change that list in place. Before a
 * delete, Globals.MainProject is asked whether the channel's PhysicalNumber is used in triggers.
 * Closing by OK or by lost focus commits pending edits, then calls Globals.ShowSummary.
 */
using System;
using System.Windows.Forms;
using EllaNor.Busses;
using EllaNor.Objects;
using RXD.Blocks;
using Syncfusion.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// Pop-up that edits the digital inputs of the current channel bus: one grid row a channel
    /// (input number, sampling rate in ms, active state). The grid edits the bus list directly;
    /// Add appends a channel and Delete removes the selected one, unless a trigger uses it. It
    /// closes when it loses focus.
    /// </summary>
    public class FormDigitalIn : MetroForm
    {
        private BindingSource channels = new BindingSource();

        public FormDigitalIn()
        {
            InitializeComponent();
            // The combo column gets its items before the grid is bound, so each row's State can
            // match an item when the rows first load.
            colState.DataSource = Enum.GetValues(typeof(DigitalActiveState));
            channels.DataSource = (Globals.CurrentBus as ChannelBus).DigitalInList;
            gridChannels.DataSource = channels;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            channels.AddNew();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // On an empty list there is no current item, so the pattern fails and the Count check
            // below decides; a channel used in triggers is kept and only the warning is shown.
            if (channels.Current is DigitalIn channel && Globals.MainProject.IsDigitalUsedInTriggers(true, channel.PhysicalNumber))
            {
                MessageBox.Show("Cannot delete. The digital channel is used for triggers.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (channels.Count > 0)
                channels.RemoveCurrent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormDigitalIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Deactivate also ends here through Close, so clicking outside the pop-up commits
            // edits just as OK does.
            gridChannels.EndEdit();
            channels.EndEdit();
            Globals.ShowSummary();
        }

        private void FormDigitalIn_Deactivate(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            gridChannels = new DataGridView();
            colNumber = new DataGridViewTextBoxColumn();
            colRate = new DataGridViewTextBoxColumn();
            colState = new DataGridViewComboBoxColumn();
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
            gridChannels.Columns.AddRange(new DataGridViewColumn[] { colNumber, colRate, colState });
            gridChannels.Location = new System.Drawing.Point(8, 8);
            gridChannels.Name = "gridChannels";
            gridChannels.RowHeadersWidth = 24;
            gridChannels.Size = new System.Drawing.Size(330, 150);
            // 
            // colNumber
            // 
            colNumber.DataPropertyName = "PhysicalNumber";
            colNumber.HeaderText = "Input";
            colNumber.Width = 80;
            // 
            // colRate
            // 
            colRate.DataPropertyName = "SamplingRate";
            colRate.HeaderText = "Rate (msec)";
            colRate.Width = 100;
            // 
            // colState
            // 
            colState.DataPropertyName = "State";
            colState.HeaderText = "Active State";
            colState.Width = 100;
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
            btnOk.Location = new System.Drawing.Point(263, 166);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.Text = "OK";
            btnOk.Click += btnOk_Click;
            // 
            // FormDigitalIn
            // 
            ClientSize = new System.Drawing.Size(346, 197);
            Controls.Add(gridChannels);
            Controls.Add(btnAdd);
            Controls.Add(btnDelete);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Digital Inputs";
            Deactivate += FormDigitalIn_Deactivate;
            FormClosing += FormDigitalIn_FormClosing;
            ((System.ComponentModel.ISupportInitialize)gridChannels).EndInit();
            ResumeLayout(false);
        }

        private DataGridView gridChannels;
        private DataGridViewTextBoxColumn colNumber;
        private DataGridViewTextBoxColumn colRate;
        private DataGridViewComboBoxColumn colState;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnOk;
    }
}
