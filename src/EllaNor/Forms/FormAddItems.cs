using A2lParserLib;
using EllaNor.Objects;
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Add Items: the measurements of an A2L file, a checked line each. OpenFile adds the file to
    /// the project's library, as a DBC block does with its file. OK closes the form with the
    /// checked measurements in SelectedItems.
    /// </summary>
    public class FormAddItems : MetroForm
    {
        public List<A2lMeasurement> SelectedItems { get; } = new List<A2lMeasurement>();

        public A2lParser A2l { get; private set; }

        public FormAddItems()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the measurements of 1 to 4 bytes: an XCP data frame on CAN holds up to 7 bytes
        /// after its identifier byte, and ODT entries are 1, 2 or 4 bytes long.
        /// </summary>
        public void OpenFile(string fileName)
        {
            A2l = Globals.MainProject.Library.OpenA2LFile(fileName);
            Text = "Add Items - " + A2l;
            lstItems.Items.Clear();
            foreach (A2lMeasurement measurement in A2l.Measurements.Where(m => m.Size > 0 && m.Size <= 4))
                lstItems.Items.Add(measurement);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            SelectedItems.Clear();
            SelectedItems.AddRange(lstItems.CheckedItems.Cast<A2lMeasurement>());
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            lstItems = new CheckedListBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lstItems
            // 
            lstItems.CheckOnClick = true;
            lstItems.Location = new System.Drawing.Point(8, 8);
            lstItems.Name = "lstItems";
            lstItems.Size = new System.Drawing.Size(400, 260);
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(252, 276);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.Text = "OK";
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(333, 276);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // FormAddItems
            // 
            ClientSize = new System.Drawing.Size(416, 307);
            Controls.Add(lstItems);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add Items";
            ResumeLayout(false);
        }

        private CheckedListBox lstItems;
        private Button btnOk;
        private Button btnCancel;
    }
}
