using EllaNor.Objects;
using FennoRel.FileObjects;
using Syncfusion.Windows.Forms;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// LIN Schedule Tables: the schedule table the LIN master sends (Project.LinTable), taken from
    /// the schedule tables of an LDF in the library or made of its frames, each slot sent Delay ms
    /// after the one before; OK keeps the table, an empty table keeps none.
    /// </summary>
    public partial class FormScheduleTables : MetroForm
    {
        private readonly LdfTable table = new LdfTable { Name = "Table1" };

        public FormScheduleTables()
        {
            InitializeComponent();
            if (Globals.MainProject.LinTable != null)
                ShowTable(Globals.MainProject.LinTable);
            cbLdf.Items.AddRange(Globals.MainProject.Library.LDFFiles.ToArray());
            if (cbLdf.Items.Count > 0)
                cbLdf.SelectedIndex = 0;

            gridSlots.AutoGenerateColumns = false;
            gridSlots.DataSource = new BindingSource { DataSource = table.Slots };
        }

        private void cbLdf_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbFrames.Items.Clear();
            lbFrames.Items.AddRange(((LDF)cbLdf.SelectedItem).Messages.ToArray());
            cbTable.Items.Clear();
            cbTable.Items.AddRange(((LDF)cbLdf.SelectedItem).ScheduleTables.ToArray());
        }

        private void cbTable_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ShowTable((LdfTable)cbTable.SelectedItem);
        }

        private void gridSlots_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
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
            foreach (LdfSlot slot in gridSlots.SelectedRows.Cast<DataGridViewRow>().Select(r => (LdfSlot)r.DataBoundItem).ToList())
                table.Slots.Remove(slot);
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
