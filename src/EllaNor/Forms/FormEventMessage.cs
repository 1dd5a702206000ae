using EllaNor.Busses;
using EllaNor.Objects;
using FennoRel.FileObjects;
using Syncfusion.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Event Messages: the UDS requests of the CAN bus that is Globals.CurrentBus when the form is
    /// made. The requests sent once go first, then the ones sent in a loop; each waits for the
    /// answer on its response ID. Each grid row is one message; an edited cell is written to it.
    /// </summary>
    public class FormEventMessage : MetroForm
    {
        private readonly DataGridView gridSingle;
        private readonly DataGridView gridRepeat;

        public FormEventMessage()
        {
            CANBus bus = Globals.CurrentBus as CANBus;
            Text = "Event Messages " + bus.Name;
            Size = new Size(620, 360);
            // Docked last, so it fills what the top grid leaves.
            gridRepeat = AddGrid("Sent in a loop", bus.RepeatEventMsgs, DockStyle.Fill);
            gridSingle = AddGrid("Sent once", bus.SingleEventMsgs, DockStyle.Top);
        }

        /// <summary>
        /// A grid of the messages, under its caption and the buttons that add and delete messages.
        /// </summary>
        private DataGridView AddGrid(string caption, List<OutputMessage> messages, DockStyle dock)
        {
            DataGridView grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                AllowUserToAddRows = false,
                EditMode = DataGridViewEditMode.EditOnEnter,
                RowHeadersWidth = 24
            };
            grid.Columns.Add("ID", "ID");
            grid.Columns.Add("RxID", "Response ID");
            DataGridViewComboBoxColumn type = new DataGridViewComboBoxColumn { HeaderText = "Type" };
            for (DBCMessageType t = DBCMessageType.Standard; t <= DBCMessageType.CanFDExtended; t++)
            {
                type.Items.Add(DbcHelper.ToDisplayName(t));
            }
            grid.Columns.Add(type);
            grid.Columns.Add("DLC", "DLC");
            grid.Columns.Add("Data", "Data");
            grid.Columns["Data"].FillWeight = 250;
            grid.Columns.Add("Delay", "Delay (ms)");
            grid.CellValidating += (s, e) => SetValue(messages[e.RowIndex], e.ColumnIndex, e.FormattedValue?.ToString() ?? "");
            grid.CellEndEdit += (s, e) => ShowRow(grid, e.RowIndex, messages[e.RowIndex]);

            Button btnAdd = new Button { Text = "Add" };
            btnAdd.Click += (s, e) =>
            {
                messages.Add(new OutputMessage());
                ShowRows(grid, messages);
                Globals.ShowSummary();
            };
            Button btnDelete = new Button { Text = "Delete" };
            btnDelete.Click += (s, e) =>
            {
                if (grid.CurrentRow != null)
                    messages.RemoveAt(grid.CurrentRow.Index);
                ShowRows(grid, messages);
                Globals.ShowSummary();
            };
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            top.Controls.AddRange(new Control[] { new Label { Text = caption, Width = 120, TextAlign = ContentAlignment.MiddleLeft }, btnAdd, btnDelete });
            Panel panel = new Panel { Dock = dock, Height = 160 };
            panel.Controls.Add(grid);
            panel.Controls.Add(top);
            Controls.Add(panel);
            ShowRows(grid, messages);
            return grid;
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
