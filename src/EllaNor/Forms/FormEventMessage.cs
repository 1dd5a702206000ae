using EllaNor.Busses;
using EllaNor.Objects;
using FennoRel.FileObjects;
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Event Messages: the UDS requests of the CAN bus that is Globals.CurrentBus when the form is
    /// made. The requests sent once go first, then the ones sent in a loop; each waits for the
    /// answer on its response ID. Each grid row is one message; an edited cell is written to it.
    /// </summary>
    public partial class FormEventMessage : MetroForm
    {
        // The bus's messages shown in gridSingle and gridRepeat.
        private readonly List<OutputMessage> singleMsgs, repeatMsgs;

        public FormEventMessage()
        {
            InitializeComponent();
            CANBus bus = Globals.CurrentBus as CANBus;
            Text = "Event Messages " + bus.Name;
            singleMsgs = bus.SingleEventMsgs;
            repeatMsgs = bus.RepeatEventMsgs;
            for (DBCMessageType t = DBCMessageType.Standard; t <= DBCMessageType.CanFDExtended; t++)
            {
                colSingleType.Items.Add(DbcHelper.ToDisplayName(t));
                colRepeatType.Items.Add(DbcHelper.ToDisplayName(t));
            }
            ShowRows(gridRepeat, repeatMsgs);
            ShowRows(gridSingle, singleMsgs);
        }

        private List<OutputMessage> Messages(object grid)
        {
            return grid == gridSingle ? singleMsgs : repeatMsgs;
        }

        private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            SetValue(Messages(sender)[e.RowIndex], e.ColumnIndex, e.FormattedValue?.ToString() ?? "");
        }

        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ShowRow((DataGridView)sender, e.RowIndex, Messages(sender)[e.RowIndex]);
        }

        private void btnAddSingle_Click(object sender, EventArgs e)
        {
            AddMessage(gridSingle, singleMsgs);
        }

        private void btnDeleteSingle_Click(object sender, EventArgs e)
        {
            DeleteMessage(gridSingle, singleMsgs);
        }

        private void btnAddRepeat_Click(object sender, EventArgs e)
        {
            AddMessage(gridRepeat, repeatMsgs);
        }

        private void btnDeleteRepeat_Click(object sender, EventArgs e)
        {
            DeleteMessage(gridRepeat, repeatMsgs);
        }

        private static void AddMessage(DataGridView grid, List<OutputMessage> messages)
        {
            messages.Add(new OutputMessage());
            ShowRows(grid, messages);
            Globals.ShowSummary();
        }

        private static void DeleteMessage(DataGridView grid, List<OutputMessage> messages)
        {
            if (grid.CurrentRow != null)
                messages.RemoveAt(grid.CurrentRow.Index);
            ShowRows(grid, messages);
            Globals.ShowSummary();
        }

        private static void ShowRows(DataGridView grid, List<OutputMessage> messages)
        {
            grid.Rows.Clear();
            foreach (OutputMessage m in messages)
                ShowRow(grid, grid.Rows.Add(), m);
        }

        /// <summary>
        /// IDs show in hex: 0x7E0.
        /// </summary>
        private static void ShowRow(DataGridView grid, int row, OutputMessage m)
        {
            grid.Rows[row].SetValues("0x" + m.CanID.ToString("X3"), "0x" + m.RxIdent.ToString("X3"), m.CanType, m.strDLC, m.strData, m.Delay.ToString());
        }

        /// <summary>
        /// IDs are hex, with or without "0x"; a new DLC pads or cuts the data to its length. Text
        /// that is no number leaves the value as it was.
        /// </summary>
        private static void SetValue(OutputMessage m, int column, string text)
        {
            if (column == 0)
                m.CanID = Globals.HexToIntDef(text, m.CanID);
            else if (column == 1)
                m.RxIdent = Globals.HexToIntDef(text, m.RxIdent);
            else if (column == 2)
                m.CanType = text;
            else if (column == 3)
            {
                m.strDLC = text;
                // The data set again is padded or cut to the new length.
                m.strData = m.strData;
            }
            else if (column == 4)
                m.strData = text;
            else if (column == 5 && uint.TryParse(text, out uint delay))
                m.Delay = delay;
        }

        /// <summary>
        /// Ends the edit in progress, so it is in the messages before they are saved or sent.
        /// </summary>
        public void CommitState()
        {
            gridSingle.EndEdit();
            gridRepeat.EndEdit();
        }
    }
}
