/*
 * Shows a DBC's messages in gridMsg on the left and their signals in gridDBC, and lets the user
 * mark which ones to log. Each grid row's Tag holds its DbcMessage or DbcItem, and check-box
 * actions write the Log flag straight back to those objects. dbcBlock must be assigned before
 * ShowDBCInGrid or OpenDBCFile runs. LastGrid records which grid last took focus, and the
 * Check/Uncheck Selected buttons act on that grid.
 */
using System;
using System.Windows.Forms;
using EllaNor.Blocks;
using FennoRel.FileObjects;
using FennoRel.Helpers;

namespace EllaNor.Forms
{
    public partial class FormImportDBC : Syncfusion.Windows.Forms.MetroForm
    {

        public FormImportDBC()
        {
            InitializeComponent();
            DalnonoThemeHelper.ThemeUpdate(this);
        }

        /// <summary>
        /// Source of the messages and signals; it is read by ShowDBCInGrid and must not be null by
        /// then.
        /// </summary>
        public DbcBlock dbcBlock;
        /// <summary>
        /// Stays null until a grid is entered; while null or gridDBC, the check buttons act on
        /// signal rows.
        /// </summary>
        EllaNor.Objects.NorvaBex LastGrid = null;

        /// <summary>
        /// Count and MsgCount index the row just added, so the rows line up only when both grids
        /// start empty.
        /// </summary>
        public void ShowDBCInGrid ()
        {
            // lets populate the grid...
            int Count = 0;
            int MsgCount = 0;

            foreach (DbcMessage dbcMsg in dbcBlock.Dbc.Messages)
            {
                // add the message to the Message grid
                gridMsg.Rows.Add();
                gridMsg.Rows[MsgCount].Tag = dbcMsg;
                gridMsg.Rows[MsgCount].Cells["LogMsg"].Value = dbcMsg.Log;
                // "X2" gives upper-case hex of at least two digits: CANID 5 shows as "0x05" and
                // 419 as "0x1A3".
                gridMsg.Rows[MsgCount].Cells["MsgIdent"].Value = "0x" + dbcMsg.CANID.ToString("X2");
                gridMsg.Rows[MsgCount].Cells["MsgName"].Value = dbcMsg.Name;
                MsgCount++;

                foreach (DbcItem dbcItem in dbcMsg.Items)
                {
                    // add the signal to the signal grid
                    gridDBC.Rows.Add();
                    gridDBC.Rows[Count].Tag = dbcItem;
                    gridDBC.Rows[Count].Cells["Log"].Value = dbcItem.Log;
                    gridDBC.Rows[Count].Cells["Label"].Value = dbcItem.Name;
                    gridDBC.Rows[Count].Cells["Units"].Value = dbcItem.Units;
                    gridDBC.Rows[Count].Cells["Ident"].Value = "0x" + dbcMsg.CANID.ToString("X2");
                    gridDBC.Rows[Count].Cells["Message"].Value = dbcMsg.Name;
                    // The parent message kept on this cell is what SelectAllMsgSignals matches
                    // against.
                    gridDBC.Rows[Count].Cells["Message"].Tag = dbcMsg;
                    gridDBC.Rows[Count].Cells["Transmitter"].Value = dbcMsg.Transmitter;
                    gridDBC.Rows[Count].Cells["DataType"].Value = dbcItem.Type;
                    gridDBC.Rows[Count].Cells["StartBit"].Value = dbcItem.StartBit;
                    gridDBC.Rows[Count].Cells["BitCount"].Value = dbcItem.BitCount;
                    // Formula conversions show CoeffB as Factor and CoeffC as Offset; any other
                    // type shows 1 and 0.
                    if (dbcItem.Conversion.Type == ConversionType.Formula ||
                        dbcItem.Conversion.Type == ConversionType.FormulaAndTableNumeric ||
                        dbcItem.Conversion.Type == ConversionType.FormulaAndTableVerbal)
                    {
                        // it's a formula of some type...
                        gridDBC.Rows[Count].Cells["Factor"].Value = dbcItem.Conversion.Formula.CoeffB;
                        gridDBC.Rows[Count].Cells["Offset"].Value = dbcItem.Conversion.Formula.CoeffC;

                    }
                    else
                    {
                        gridDBC.Rows[Count].Cells["Factor"].Value = 1;
                        gridDBC.Rows[Count].Cells["Offset"].Value = 0;
                    }
                    Count++;

                }
            }
        }

        /// <summary>
        /// Fills the grids from the DBC already held in dbcBlock, so that must be set first.
        /// </summary>
        public void OpenDBCFile(string fileName)
        {
            ShowDBCInGrid();
        }

        private void toolStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            // Searches the signal grid only, for the text in tbFind.
            EllaNor.Objects.Globals.GridFindNext(gridDBC, tbFind.Text);
        }

        private void tbFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the find box runs the same search as the Find button.
            if (e.KeyChar == '\r')
            {  // enter key pressed...
                EllaNor.Objects.Globals.GridFindNext(gridDBC, tbFind.Text);
            }

        }

        /// <summary>
        /// The button checks on click, so Checked already holds the new state; the splitter is
        /// hidden with the list.
        /// </summary>
        private void btnShowHideMsgs_Click(object sender, EventArgs e)
        {
            gridMsg.Visible = btnShowHideMsgs.Checked;
            splitter1.Visible = btnShowHideMsgs.Checked;
        }

        private void gridMsg_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Space toggles the row's Log box from any column but the first; the cast expects a
            // bool, which ShowDBCInGrid puts there from dbcMsg.Log.
            if (e.KeyChar == ' ' && gridMsg.RowCount > 0 && gridMsg.CurrentCell.ColumnIndex > 0)
            {
                DataGridViewCheckBoxCell CBox = gridMsg.CurrentRow.Cells[0] as DataGridViewCheckBoxCell;

                if ((bool)CBox.Value)
                {
                    CBox.Value = false;
                }
                else
                {
                    CBox.Value = true;
                }

                // The new state is carried to every signal of the message.
                SelectAllMsgSignals(gridMsg.CurrentRow.Tag as DbcMessage, (bool)CBox.Value);
            }
        }

        private void gridDBC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ' && gridDBC.RowCount > 0 && gridDBC.CurrentCell.ColumnIndex > 0)
            {
                DataGridViewCheckBoxCell CBox = gridDBC.CurrentRow.Cells[0] as DataGridViewCheckBoxCell;

                if ((bool)CBox.Value)
                {
                    CBox.Value = false;
                }
                else
                {
                    CBox.Value = true;
                }

                // Writes the new state to the current row's DbcItem.
                SelectSignal((bool)CBox.Value);
            }
        }

        /// <summary>
        /// Compares rows by EqualProps on the Message cell's Tag, not by reference, and updates
        /// both each DbcItem's Log and its check cell.
        /// </summary>
        void SelectAllMsgSignals(DbcMessage msg, bool DoSelect)
        {
            // this will select all the signals in teh grid that belong to a specific message...
            foreach (DataGridViewRow Row in gridDBC.Rows)
            {
                // Set inside the loop, so msg.Log changes only when gridDBC has at least one row.
                msg.Log = DoSelect;
                // select all signals that belong to msg
                if (Row.Cells["Message"].Tag != null && (Row.Cells["Message"].Tag as DbcMessage).EqualProps (msg))
                {
                    (Row.Tag as DbcItem).Log = DoSelect;
                    Row.Cells["Log"].Value = DoSelect;
                }
            }
        }

        void SelectSignal(bool DoSelect)
        {
            (gridDBC.CurrentRow.Tag as DbcItem).Log = DoSelect;
        }

        private void gridMsg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // this is to select all signals in this message
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // Column 0 is the check box and RowIndex -1 is the header row; the negated
                // EditedFormattedValue is passed as the new state for all the message's signals.
                SelectAllMsgSignals(gridMsg.CurrentRow.Tag as DbcMessage, !(bool)gridMsg.CurrentCell.EditedFormattedValue);
            }
        }

        private void btnCheckSelected_Click(object sender, EventArgs e)
        {
            // Acts on the grid that last had focus: selected messages together with all their
            // signals, or else the selected signal rows.
            if (LastGrid == gridMsg)
            {
                // we are checking all signals in the selected messages...
                foreach (DataGridViewRow Row in gridMsg.SelectedRows)
                {
                    (Row.Tag as DbcMessage).Log = true;
                    Row.Cells["LogMsg"].Value = true;
                    SelectAllMsgSignals(Row.Tag as DbcMessage, true);
                }
            }
            else
            {
                foreach (DataGridViewRow Row in gridDBC.SelectedRows)
                {
                    (Row.Tag as DbcItem).Log = true;
                    Row.Cells["Log"].Value = true;
                }
            }
        }

        private void btnUnCheckSelected_Click(object sender, EventArgs e)
        {
            // Mirrors btnCheckSelected_Click, clearing the flags instead of setting them.
            if (LastGrid == gridMsg)
            {
                // we are unchecking all signals in the selected messages...
                foreach (DataGridViewRow Row in gridMsg.SelectedRows)
                {
                    (Row.Tag as DbcMessage).Log = false;
                    Row.Cells["LogMsg"].Value = false;
                    SelectAllMsgSignals(Row.Tag as DbcMessage, false);
                }
            }
            else
            {
                foreach (DataGridViewRow Row in gridDBC.SelectedRows)
                {
                    (Row.Tag as DbcItem).Log = false;
                    Row.Cells["Log"].Value = false;
                }
            }
        }

        private void gridMsg_Enter(object sender, EventArgs e)
        {
            // Makes the check buttons act on messages.
            LastGrid = gridMsg;
        }

        private void gridDBC_Enter(object sender, EventArgs e)
        {
            // Makes the check buttons act on signals.
            LastGrid = gridDBC;
        }

        private void btnViewSelected_Click(object sender, EventArgs e)
        {
            // this will show only the eevents selected, or all events in the log list...
            btnViewSelected.Checked = !btnViewSelected.Checked;
            // The button does not check on click, so the code toggles it. The filter is taken
            // once, when the button is clicked: rows whose Log box is later changed keep their
            // visibility until it is clicked again.
            if (btnViewSelected.Checked)
            {
                // hide the rows that are not selected for logging...
                foreach (DataGridViewRow Row in gridDBC.Rows)
                {
                    // The cast expects the bool that ShowDBCInGrid placed in every Log cell.
                    if (!(bool)Row.Cells["Log"].Value)
                    {
                        Row.Visible = false;
                    }
                }
            }
            else
            {
                // show all rows...
                foreach (DataGridViewRow Row in gridDBC.Rows)
                {
                    if (!Row.Visible)
                    {
                        Row.Visible = true;
                    }
                }
            }
        }

        private void gridDBC_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Sets the item's Log to the negation of the check cell's Value as read at the click;
            // this handler does not change the cell itself.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0 && gridDBC.CurrentRow != null)
            {
                (gridDBC.CurrentRow.Tag as DbcItem).Log = !(bool)(gridDBC.CurrentRow.Cells[0] as DataGridViewCheckBoxCell).Value;
            }
        }
    }
}
