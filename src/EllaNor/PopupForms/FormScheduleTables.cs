using EllaNor.Objects;
using FennoRel.FileObjects;
using Syncfusion.Windows.Forms;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// LIN Schedule Tables: the schedule table the LIN master sends (Project.LinTable), taken from
    /// the schedule tables of an LDF in the library or made of its frames, each slot sent Delay ms
    /// after the one before; OK keeps the table, an empty table keeps none.
    /// </summary>
    public class FormScheduleTables : MetroForm
    {
        private readonly ComboBox cbLdf = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cbTable = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
        private readonly ListBox lbFrames = new ListBox { Dock = DockStyle.Left, Width = 160 };
        private readonly DataGridView gridSlots = new DataGridView { Dock = DockStyle.Fill, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, AllowUserToAddRows = false, RowHeadersWidth = 24 };
        private readonly LdfTable table = new LdfTable { Name = "Table1" };

        public FormScheduleTables()
        {
            Text = "LIN Schedule Tables";
            Size = new Size(520, 320);
            if (Globals.MainProject.LinTable != null)
                ShowTable(Globals.MainProject.LinTable);
            cbLdf.Items.AddRange(Globals.MainProject.Library.LDFFiles.ToArray());
            cbLdf.SelectedIndexChanged += (s, e) =>
            {
                lbFrames.Items.Clear();
                lbFrames.Items.AddRange(((LDF)cbLdf.SelectedItem).Messages.ToArray());
                cbTable.Items.Clear();
                cbTable.Items.AddRange(((LDF)cbLdf.SelectedItem).ScheduleTables.ToArray());
            };
            cbTable.SelectionChangeCommitted += (s, e) => ShowTable((LdfTable)cbTable.SelectedItem);
            if (cbLdf.Items.Count > 0)
                cbLdf.SelectedIndex = 0;
            lbFrames.DoubleClick += btnAdd_Click;

            gridSlots.AutoGenerateColumns = false;
            gridSlots.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Frame", HeaderText = "Frame", ReadOnly = true });
            gridSlots.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FrameID", HeaderText = "ID", ReadOnly = true });
            gridSlots.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "DLC", HeaderText = "DLC", ReadOnly = true });
            gridSlots.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Delay", HeaderText = "Delay (ms)" });
            gridSlots.DataSource = new BindingSource { DataSource = table.Slots };
            gridSlots.DataError += (s, e) => e.Cancel = true;

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            Button btnOk = new Button { Text = "OK" };
            btnOk.Click += btnOk_Click;
            Button btnDelete = new Button { Text = "Delete" };
            btnDelete.Click += btnDelete_Click;
            Button btnAdd = new Button { Text = "Add" };
            btnAdd.Click += btnAdd_Click;
            pnlButtons.Controls.AddRange(new Control[] { btnOk, btnDelete, btnAdd });
            Controls.Add(gridSlots);
            Controls.Add(lbFrames);
            Controls.Add(cbTable);
            Controls.Add(cbLdf);
            Controls.Add(pnlButtons);
        }

        /// <summary>
        /// Shows a copy of the table's slots in place of the shown ones.
        /// </summary>
        private void ShowTable(LdfTable from)
        {
            table.Name = from.Name;
            table.Slots.Clear();
            table.Slots.AddRange(from.Slots.Select(x => new LdfSlot { Frame = x.Frame, FrameID = x.FrameID, Delay = x.Delay, DLC = x.DLC }));
            (gridSlots.DataSource as BindingSource)?.ResetBindings(false);
        }

        /// <summary>
        /// The chosen frame goes to the end of the table, 10 ms after the slot before it.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (lbFrames.SelectedItem is LdfMessage frame)
            {
                table.Slots.Add(new LdfSlot { Frame = frame.Name, FrameID = frame.ID, DLC = frame.DLC, Delay = 10 });
                ((BindingSource)gridSlots.DataSource).ResetBindings(false);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gridSlots.SelectedRows)
                table.Slots.Remove((LdfSlot)row.DataBoundItem);
            ((BindingSource)gridSlots.DataSource).ResetBindings(false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            gridSlots.EndEdit();
            Globals.MainProject.LinTable = table.SlotCount > 0 ? table : null;
            Globals.ProjectSaved = false;
            Globals.ShowSummary();
            Close();
        }
    }
}
