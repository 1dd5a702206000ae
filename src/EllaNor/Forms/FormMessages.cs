/*
 * Edits the list of periodic CAN output messages held by the project's first CustomBus, showing
 * them in an unbound grid whose row i always stands for Messages[i]. LoadData and LoadDataRow copy
 * each message into its row by hand. CellParsing and CellValidating write the user's edits
 * straight back into the same message objects, and CellFormatting turns stored values into display
 * text. Messages can form chains: a child row follows its parent, and the parent's Linked flag and
 * NextOutputID (the child's UID) point to it. The link, unlink, move and delete handlers keep
 * those pointers in step with the row order. A side panel links the predefined RTC and TimeStamp
 * signals to one message, and the main grid and toolbar stay disabled while it is open.
 */
using EllaNor.Busses;
using EllaNor.Objects;
using RXD.Blocks;
using RXD.Objects;
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    public partial class FormMessages : MetroForm
    {
        /// <summary>
        /// The same list object as the bus's CanMessages, not a copy, so every edit made here
        /// changes the project directly; it is reassigned on every load.
        /// </summary>
        private List<FennoRel.FileObjects.OutputMessage> Messages;
        /// <summary>
        /// Template signals filled by CreateParamList; rows in the signal panel are matched to
        /// these by name.
        /// </summary>
        private List<object> PredefinedParams { get; set;} = new List<object>();
        private DataGridViewComboBoxCell.ObjectCollection colDlcItems;

        private IContainer components;

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.DataGridView gridMessages;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStripEx1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton btnDelete;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewHexColumn dataGridViewHexColumn1;
        private ToolStripButton btnLink;
        private ToolStripButton btnUp;
        private ToolStripButton btnDown;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private ImageList imageList1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnUnlink;
        private ToolStripSeparator toolStripSeparator1;
        private OpenFileDialog openFileDialog1;
        private ToolStripSeparator toolStripSeparator3;
        private SaveFileDialog saveFileDialog1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem loadCSVToolStripMenuItem;
        private ToolStripMenuItem loadFromCloudToolStripMenuItem;
        private ToolStripButton toolStripButton3;
        private Panel pnlAdvanced;
        private DataGridView gridSignals;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewComboBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private BindingSource bs = new BindingSource();
        private Panel pnlSide;
        private Button btnAdd;
        private Button btnDel;
        private Panel pnlButtons;
        private Button btnOk;
        private Button btnCancel;
        private Panel pnlCaption;
        private Label lblCaption;
        private DataGridViewTextBoxColumn colIdent;
        private DataGridViewTextBoxColumn ColTxIdent;
        private DataGridViewImageColumn colLinked;
        private DataGridViewTextBoxColumn colPeriod;
        private DataGridViewTextBoxColumn colDelay;
        private DataGridViewCheckBoxColumn colCan0;
        private DataGridViewCheckBoxColumn colCan1;
        private DataGridViewCheckBoxColumn colCAN2;
        private DataGridViewCheckBoxColumn colCAN3;
        private DataGridViewComboBoxColumn colType;
        private DataGridViewCheckBoxColumn colBRS;
        private DataGridViewCheckBoxColumn colLogTx;
        private DataGridViewComboBoxColumn colDLC;
        private DataGridViewHexColumn colData;
        private DataGridViewImageColumn colAdvanced;

        public FormMessages()
        {
            // Sorting is turned off for every column because a sorted grid would no longer line up
            // row i with Messages[i], and the chains depend on row order.
            InitializeComponent();

            foreach (DataGridViewColumn dgCol in gridMessages.Columns)
            {
                dgCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            FennoRel.Helpers.DalnonoThemeHelper.ThemeUpdate(this);

            // DoubleBuffered is a protected property of DataGridView, so it can only be switched
            // on from outside through reflection; this reduces flicker when many rows repaint.
            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null, gridMessages, new object[] { true });

            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            CreateParamList();

            InitGrid();
            LoadData();
        }

        /// <summary>
        /// The grid has no data source: columns keep their designer order, and values are written
        /// by LoadDataRow rather than bound.
        /// </summary>
        private void InitGrid()
        {
            gridMessages.AutoGenerateColumns = false;

            colDlcItems = (gridMessages.Columns["colDLC"] as DataGridViewComboBoxColumn).Items;

            DataGridViewComboBoxColumn colT = (gridMessages.Columns["colType"] as DataGridViewComboBoxColumn);
            // The Clear is needed because InitGrid runs again after each CSV load, and without it
            // the type names would be added twice. The loop covers every enum value from Standard
            // to CanFDExtended, so it relies on those values being contiguous.
            colT.Items.Clear();

            for (FennoRel.FileObjects.DBCMessageType type = FennoRel.FileObjects.DBCMessageType.Standard; type <= FennoRel.FileObjects.DBCMessageType.CanFDExtended; type++)
            {
                colT.Items.Add(FennoRel.FileObjects.DbcHelper.ToDisplayName(type));
            }

            gridMessages.ColumnHeadersHeight = 24;
            gridMessages.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
        }

        private void LoadData()
        {
            // Requires the project to have at least one CustomBus; the first one found owns the
            // messages shown.
            CustomBus customBus = Globals.MainProject.Busses.OfType<CustomBus>().FirstOrDefault();
            Messages = customBus.CanMessages;
            // Setting RowCount adds or drops blank rows to match the list, and LoadDataRow then
            // overwrites every cell. This lets the move handlers call LoadData again to redraw the
            // whole order.
            gridMessages.RowCount = Messages.Count;
            for (int i = 0; i < Messages.Count; i++)
            {
                LoadDataRow(i);
            }

        }

        /// <summary>
        /// Rebuilds one row from Messages[row]. A child row shows its Delay and hides its Period
        /// and CAN checkboxes. A stand-alone or parent row shows its Period and checkboxes and
        /// leaves Delay blank and read-only.
        /// </summary>
        private void LoadDataRow(int row)
        {
            gridMessages.Rows[row].Cells[colIdent.Index].Value = Messages[row].CanID;
            gridMessages.Rows[row].Cells[colType.Index].Value = Messages[row].CanType;
            gridMessages.Rows[row].Cells[colBRS.Index].Value = Messages[row].BRS;

            // A column's cells all start with the column's cell type, and a checkbox cell cannot
            // hold an empty string, so a child row gets a plain text cell that can show "". A
            // parent row gets a checkbox cell back, which matters when LoadData reuses a row after
            // a move or unlink.
            SetCell(row, colCan0.Index, Messages[row].IsChild ? new DataGridViewTextBoxCell() : (DataGridViewCell)new DataGridViewCheckBoxCell());
            gridMessages.Rows[row].Cells[colCan0.Index].ReadOnly = Messages[row].IsChild ? true : false;
            SetCell(row, colCan1.Index, Messages[row].IsChild ? new DataGridViewTextBoxCell() : (DataGridViewCell)new DataGridViewCheckBoxCell());
            gridMessages.Rows[row].Cells[colCan1.Index].ReadOnly = Messages[row].IsChild ? true : false;
            SetCell(row, colCAN2.Index, Messages[row].IsChild ? new DataGridViewTextBoxCell() : (DataGridViewCell)new DataGridViewCheckBoxCell());
            gridMessages.Rows[row].Cells[colCAN2.Index].ReadOnly = Messages[row].IsChild ? true : false;
            SetCell(row, colCAN3.Index, Messages[row].IsChild ? new DataGridViewTextBoxCell() : (DataGridViewCell)new DataGridViewCheckBoxCell());
            gridMessages.Rows[row].Cells[colCAN3.Index].ReadOnly = Messages[row].IsChild ? true : false;

            gridMessages.Rows[row].Cells[colCan0.Index].Value = Messages[row].IsChild ? "" : Messages[row].Can0;
            gridMessages.Rows[row].Cells[colCan1.Index].Value = Messages[row].IsChild ? "" : Messages[row].Can1;
            gridMessages.Rows[row].Cells[colCAN2.Index].Value = Messages[row].IsChild ? "" : Messages[row].Can2;
            gridMessages.Rows[row].Cells[colCAN3.Index].Value = Messages[row].IsChild ? "" : Messages[row].Can3;

            gridMessages.Rows[row].Cells[colPeriod.Index].Value = Messages[row].IsChild ? "" : Messages[row].Period;
            // Only children carry a delay; after a link, btnLink_Click sets it to 1.
            gridMessages.Rows[row].Cells[colDelay.Index].Value = Messages[row].IsChild ? Messages[row].Delay : "";

            // Show the standard DLC textbox
            gridMessages.Rows[row].Cells[colDLC.Index].Value = Messages[row].strDLC;

            gridMessages.Rows[row].Cells[colData.Index].Value = Messages[row].strData;

            gridMessages.Rows[row].Cells[colPeriod.Index].ReadOnly = Messages[row].IsChild ? true : false;
            gridMessages.Rows[row].Cells[colDelay.Index].ReadOnly = Messages[row].IsChild ? false : true;
            // The Linked column shows an image only for child rows, which need an image cell;
            // other rows get a text cell holding an empty string.
            SetCell(row, colLinked.Index, Messages[row].IsChild ? new DataGridViewImageCell() : new DataGridViewTextBoxCell());

            gridMessages.Rows[row].Cells[colLinked.Index].Value = Messages[row].IsChild ? imageList1.Images[0] : string.Empty;

            gridMessages.Rows[row].Cells[colLogTx.Index].Value = Messages[row].LogTx;

            // if there are parameters linked, then do not allow a change to the data
            gridMessages.Rows[row].Cells[colData.Index].ReadOnly = Messages[row].LinkedParameters.Count > 0;
            // The gray colors mark a data cell that is locked because signals fill the payload;
            // btnOk_Click repeats these three lines when the linked signals change.
            gridMessages.Rows[row].Cells[colData.Index].Style.BackColor = Messages[row].LinkedParameters.Count > 0 ? Color.Gray : Color.White;
            gridMessages.Rows[row].Cells[colData.Index].Style.ForeColor = Messages[row].LinkedParameters.Count > 0 ? Color.LightGray : Color.Black;
        }

        /// <summary>
        /// Puts the cell in the row at the column. Mono inserts it before the old cell instead of
        /// replacing it, so the old one is then removed.
        /// </summary>
        private void SetCell(int row, int column, DataGridViewCell cell)
        {
            // On .NET, assigning to Cells[column] replaces the cell, so the count stays equal to
            // ColumnCount and nothing is removed.
            gridMessages.Rows[row].Cells[column] = cell;
            if (gridMessages.Rows[row].Cells.Count > gridMessages.ColumnCount)
                gridMessages.Rows[row].Cells.RemoveAt(column + 1);
        }

        #region Input events
        /// <summary>
        /// Runs when an edited cell is committed, turning typed text into the value stored in the
        /// cell and in the message. Only the two identifier columns and the four CAN checkbox
        /// columns are handled here.
        /// </summary>
        private void gridMessages_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView view = sender as DataGridView;

            if (view.Columns[e.ColumnIndex].Name.Equals(colIdent.Name) || view.Columns[e.ColumnIndex].Name.Equals(ColTxIdent.Name))
            {
                if (e != null && e.Value != null)
                {
                    FennoRel.FileObjects.OutputMessage m = Messages[e.RowIndex];
                    try
                    {
                        FennoRel.FileObjects.DBCMessageType type = m.CanMsgType;
                        // The text is read as hexadecimal whether or not it carries the "0x"
                        // prefix: "0x1A" and "1A" both give 26.
                        uint uid = Convert.ToUInt32(e.Value.ToString().Replace("0x", ""), 16);
                        uint parsedValu = uid;
                        // The value is clamped rather than rejected: standard frames allow 11 bits
                        // (0x7FF) and extended frames 29 bits (0x1FFFFFFF). For example, typing
                        // "800" on a standard message gives 0x800 = 2048, which is stored as 2047
                        // (0x7FF).
                        switch (type)
                        {
                            case FennoRel.FileObjects.DBCMessageType.Standard:
                            case FennoRel.FileObjects.DBCMessageType.CanFDStandard:
                                parsedValu = Math.Min(parsedValu, (uint)0x7FF);
                                break;
                            default:
                                parsedValu = Math.Min(parsedValu, (uint)0x1FFFFFFF);
                                break;
                        }

                        e.Value = parsedValu;
                        e.ParsingApplied = true;
                        m.CanID = parsedValu;
                    }
                    catch (Exception)
                    {
                        // Convert.ToUInt32 throws on text that is not hex or is too large for 32
                        // bits; the cell then gets the message's current CanID back, so nothing
                        // changes.
                        e.Value = m.CanID;   // Return back to old value.
                        e.ParsingApplied = true;
                        MessageBox.Show("Invalid format");
                    }

                }
            }
            else if (e.ColumnIndex >= colCan0.Index && e.ColumnIndex <= colCAN3.Index)
            {
                if (e != null && e.Value != null)
                {
                    FennoRel.FileObjects.OutputMessage m = Messages[e.RowIndex];

                    if (e.ColumnIndex == colCan0.Index)
                    {
                        // For a checkbox cell the parsed value is a bool, which this cast expects.
                        m.Can0 = (bool)e.Value;
                    }
                    else if (e.ColumnIndex == colCan1.Index)
                    {
                        m.Can1 = (bool)e.Value;
                    }
                    else if (e.ColumnIndex == colCAN2.Index)
                    {
                        m.Can2 = (bool)e.Value;
                    }
                    else
                    {
                        m.Can3 = (bool)e.Value;
                    }
                }
            }
        }

        private void gridMessages_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancelling and not throwing stops the grid's default error dialog, for example when
            // a DLC value is not in a cell's current item list after CellFormatting has swapped
            // that list.
            e.Cancel = true;
            e.ThrowException = false;
        }

        /// <summary>
        /// Called for every cell the grid paints. Besides turning values into text, it also keeps
        /// per-row state in step with the message type: BRS editability, the DLC item list and the
        /// row height.
        /// </summary>
        private void gridMessages_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.Value == null)
            {
                return;
            }

            DataGridView view = sender as DataGridView;
            FennoRel.FileObjects.OutputMessage m = Messages[e.RowIndex];
            FennoRel.FileObjects.DBCMessageType type = m.CanMsgType;
            try
            {
                if (view.Columns[e.ColumnIndex].Name.Equals(colIdent.Name))
                {
                    // The cell holds the identifier as a number, so TryParse succeeds and the
                    // number is shown as hex: 0x7FF on a standard message shows as "0x7FF" with
                    // format X3, and 0x18FF on an extended one shows as "0x000018FF" with format
                    // X8. Text that is already formatted fails TryParse and is shown as it is.
                    if (long.TryParse(e.Value.ToString(), out long iid))
                    {
                        e.Value = $"0x{iid.ToString(type == FennoRel.FileObjects.DBCMessageType.Standard || type == FennoRel.FileObjects.DBCMessageType.CanFDStandard ? "X3" : "X8")}";
                        e.FormattingApplied = true;
                    }
                }
                else if (view.Columns[e.ColumnIndex].Name.Equals(ColTxIdent.Name))
                {
                    if (e.Value.ToString() != "" && Messages.Count > e.RowIndex)
                    {
                        if (long.TryParse(e.Value.ToString(), out long iid))
                        {
                            e.Value = $"0x{iid.ToString(type == FennoRel.FileObjects.DBCMessageType.Standard || type == FennoRel.FileObjects.DBCMessageType.CanFDStandard ? "X3" : "X8")}";
                            e.FormattingApplied = true;
                        }
                    }
                }
                else if (e.ColumnIndex == colPeriod.Index)
                {
                    // If the cell holds non-numeric text (CellValidating kept the old Period
                    // because the conversion threw), the stored period is shown in its place.
                    if (e.Value.ToString() != "" && Messages.Count > e.RowIndex && (long.TryParse(e.Value.ToString(), out long period)) == false)
                    {
                        e.Value = Messages[e.RowIndex].Period.ToString();
                        e.FormattingApplied = true;
                    }

                }
                else if (e.ColumnIndex == colDelay.Index)
                {
                    if ((long.TryParse(e.Value.ToString(), out long delay)) == false && e.Value.ToString() != "" && Messages.Count > e.RowIndex)
                    {
                        e.Value = Messages[e.RowIndex].Delay.ToString();
                        e.FormattingApplied = true;
                    }
                }
                else if (view.Columns[e.ColumnIndex].Name.Equals(colBRS.Name))
                {
                    // BRS can only be set on CAN FD types. For classic frames the cell is made
                    // read-only, and the huge padding pushes the checkbox outside the visible cell
                    // area so it is not drawn.
                    if (type == FennoRel.FileObjects.DBCMessageType.CanFDStandard || type == FennoRel.FileObjects.DBCMessageType.CanFDExtended)
                    {
                        view.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                        e.CellStyle.Padding = new Padding(0, 0, 0, 0);
                    }
                    else
                    {
                        view.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
                        e.CellStyle.Padding = new Padding(10000, 10000, 0, 0);
                    }
                }
                else if (view.Columns[e.ColumnIndex].Name.Equals(colDLC.Name))
                {
                    DataGridViewComboBoxCell cell = view.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewComboBoxCell;

                    // Each DLC cell has its own item list. The code tells which list a cell holds
                    // by comparing its item count with TraceCan.DlcFDList.Count, and switches to
                    // the FD list or back to "0" through "8" when the message type changes.
                    if (type == FennoRel.FileObjects.DBCMessageType.CanFDStandard || type == FennoRel.FileObjects.DBCMessageType.CanFDExtended)
                    {
                        if (cell.Items.Count != TraceCan.DlcFDList.Count)
                        {
                            cell.Items.Clear();
                            foreach (byte b in TraceCan.DlcFDList)
                                cell.Items.Add(b.ToString());
                        }
                    }
                    else
                    {
                        if (cell.Items.Count == TraceCan.DlcFDList.Count)
                        {
                            // When a message goes back to a classic type, a DLC whose position in
                            // DlcFDList is past 8 cannot be offered by the new list, so the DLC is
                            // reduced to "8".
                            int oldDLCEntry = TraceCan.DlcFDList.IndexOf(m.DLC);
                            cell.Items.Clear();
                            for (int i = 0; i < 9; i++)
                                cell.Items.Add(i.ToString());

                            if (oldDLCEntry > 8)
                                m.strDLC = "8";
                        }

                    }
                }

                // The row height is one 14-pixel line for every 8 data bytes, rounded up, plus 8
                // pixels. DLC 8 gives 14*1+8 = 22, DLC 64 gives 14*8+8 = 120, and DLC 0 gives 8,
                // which is then raised to the template row height.
                int h = 14 * ((m.DLC + 7) / 8) + 8;
                if (view.Rows[e.RowIndex].Height != h)
                {
                    view.Rows[e.RowIndex].Height = Math.Max(view.RowTemplate.Height, h);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs before the user leaves an edited cell and copies the formatted (display) value into
        /// the message for each editable column. Unlike CellParsing, it never cancels, so the user
        /// can always leave the cell.
        /// </summary>
        private void gridMessages_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex < 0 || e == null || e.FormattedValue == null)
            {
                return;
            }

            FennoRel.FileObjects.OutputMessage m = Messages[e.RowIndex];

            if (e.ColumnIndex == colData.Index)
            {
                m.strData = e.FormattedValue as string;

                // Now update the grid, as converting the Data back to the right format using hex
                gridMessages.Rows[e.RowIndex].Cells[colData.Index].Value = m.strData;
            }
            else if (e.ColumnIndex == colType.Index)
            {
                // The type is stored from its display name, and the next CellFormatting pass for
                // BRS and DLC follows the new type.
                m.CanType = e.FormattedValue.ToString();
            }
            else if (e.ColumnIndex == colIdent.Index && Type.GetType("Mono.Runtime") != null && e.FormattedValue.ToString() != m.CanID.ToString())
            {
                // Mono raises no CellParsing: a typed identifier is parsed here (a cell only passed
                // through gives the number back unformatted), and shown as a number again once the
                // grid has stored the text.
                gridMessages_CellParsing(gridMessages, new DataGridViewCellParsingEventArgs(e.RowIndex, e.ColumnIndex, e.FormattedValue, typeof(uint), null));
                BeginInvoke(new Action(() => gridMessages.Rows[e.RowIndex].Cells[colIdent.Index].Value = m.CanID));
            }
            else if (e.ColumnIndex == colBRS.Index)
            {
                // Checkbox formatted values arrive as bools, whose text is "True" or "False", so a
                // string compare gives the state.
                m.BRS = e.FormattedValue.ToString() =="True";
            }
            else if (e.ColumnIndex == colCan0.Index)
            {
                m.Can0 = e.FormattedValue.ToString() == "True";
            }
            else if (e.ColumnIndex == colCan1.Index)
            {  
                m.Can1 = e.FormattedValue.ToString() == "True";
            }
            else if (e.ColumnIndex == colCAN2.Index)
            {
                m.Can2 = e.FormattedValue.ToString() == "True";
            }
            else if (e.ColumnIndex == colCAN3.Index)
            {
                m.Can3 = e.FormattedValue.ToString() == "True";
            }
            else if (e.ColumnIndex == colLogTx.Index)
            {
                m.LogTx = e.FormattedValue.ToString() == "True";
            }
            else if (e.ColumnIndex == colPeriod.Index)
            {
                if (e.FormattedValue.ToString() != "")
                {
                    // Text that is not a number, or is too large for a uint, throws inside
                    // Convert.ToUInt32 and is ignored. The old Period stays, and CellFormatting
                    // then shows it again. Delay below works the same way.
                    try
                    {
                        m.Period = Convert.ToUInt32(e.FormattedValue.ToString());
                    }
                    catch(Exception ex)
                    {

                    }
                }
            }
            else if (e.ColumnIndex == colDelay.Index)
            {
                if(e.FormattedValue.ToString() != "")
                {
                    try
                    {
                        m.Delay = Convert.ToUInt32(e.FormattedValue.ToString());
                    }
                    catch (Exception ex) { }
                }

            }
            else if (e.ColumnIndex == colDLC.Index)
            {
                // The DLC combo offers only numbers, so ToByte takes the chosen item directly.
                m.DLC = Convert.ToByte(e.FormattedValue.ToString());
                m.strData = m.strData;      // This forces the padding.

                // Now update the grid, as converting the Data back to the right format using hex
                gridMessages.Rows[e.RowIndex].Cells[colData.Index].Value = m.strData;
            }

        }
        #endregion

        #region Tool strip buttons
        /// <summary>
        /// Checkbox and combo cells are committed as soon as they change, not when the cell is
        /// left. A click therefore reaches CellParsing, and through it the message, straight away.
        /// </summary>
        private void gridMessages_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DataGridView d = sender as DataGridView;
            if (d.CurrentCell is DataGridViewCheckBoxCell || d.CurrentCell is DataGridViewComboBoxCell)
            {
                d.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Form.Validate validates the active control, which pushes any edit still open in the grid
        /// through the validating events into its message. An empty grid has nothing to commit.
        /// </summary>
        public void CommitState()
        {
            if (gridMessages.RowCount == 0)
            {
                return;
            }

            Validate();
        }

        /// <summary>
        /// Adds an output message
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Committing first makes sure a pending edit reaches its message before rows are
            // added.
            CommitState();
            // A new UID is one more than the largest in use, or 1 for an empty list. For example,
            // UIDs 1, 4 and 2 give 5. The ushort cast wraps, so a largest UID of 65535 gives 0.
            FennoRel.FileObjects.OutputMessage m = new FennoRel.FileObjects.OutputMessage()
            {
                UID = (ushort)(Messages.Count == 0 ? 1 : Messages.Max(x => (int)x.UID) + 1),
            };
            
            Messages.Add(m);

            // Rows.Add appends a row at the end, so its index equals the index of the message just
            // appended.
            int row = gridMessages.Rows.Add();
            LoadDataRow(row);

            EllaNor.Objects.Globals.ShowSummary();
        }

        /// <summary>
        /// Deletes an output message
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to permanently remove selected messages?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // MultiSelect is off, so this loop removes at most one row.
            foreach (DataGridViewRow row in gridMessages.SelectedRows)
            {
                // If the message heads a chain, its child is unlinked first: it becomes
                // stand-alone with Period 100, and the rest of the chain stays attached to it.
                if (Messages[row.Index].NextOutputID > 0 && Messages.Count > row.Index )
                {
                    UnlinkMsg(row.Index+1);  
                }
                // A deleted child's parent no longer points to it.
                if (Messages[row.Index].IsChild && row.Index > 0)
                {
                    Messages[row.Index - 1].NextOutputID = 0;
                    Messages[row.Index - 1].Linked = false;
                }
                // Messages and grid rows are removed at the same index, which keeps them in step.
                // The grid row goes first: Mono formats and selects the remaining rows as it
                // removes one, and each must still find its message.
                int index = row.Index;
                gridMessages.Rows.RemoveAt(index);
                Messages.RemoveAt(index);
            }
            // The buttons follow the row now current, read from the messages that remain.
            gridMessages_SelectionChanged(gridMessages, EventArgs.Empty);

            EllaNor.Objects.Globals.ShowSummary();
        }

        /// <summary>
        /// Moves the selected message up and reaches if possible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // Validate pushes a pending cell edit into its message before the list is reordered
            // and the grid reloaded.
            if (gridMessages.SelectedRows != null && gridMessages.CurrentRow.Index > 0)
            {
                base.Validate();
                int idxToMove = gridMessages.CurrentRow.Index;
                int startingPoint = idxToMove - 1;

                // A stand-alone message jumps over a whole chain: the code walks up to the nearest
                // non-child row and inserts there. For example, with a parent at 0, its child at 1
                // and the selected message at 2, it moves to 0 and the chain becomes rows 1 and 2.
                if (Messages[idxToMove].IsChild == false && Messages[idxToMove].Linked == false)
                {
                    for (int i = idxToMove - 1; i >= 0; i--)
                    {
                        if (Messages[i].IsChild == false)
                        {
                            startingPoint = i;
                            break;
                        }
                    }
                }
                FennoRel.FileObjects.OutputMessage m = Messages[idxToMove];
                Messages.RemoveAt(idxToMove);
                Messages.Insert(startingPoint, m);
                // A child only moves within its own chain (EnableDisableButtons allows it only
                // below another child). The rows from its new parent through the row below it are
                // then relinked so each NextOutputID follows the new order.
                if (m.IsChild)
                {
                    RelinkRows(startingPoint - 1, startingPoint + 1);
                }

                gridMessages.ClearSelection();

                // LoadData refills every row from the reordered list, because SetCell and the
                // read-only flags differ between child and parent rows.
                LoadData();

                // Show selection
                gridMessages.CurrentCell = gridMessages.Rows[startingPoint].Cells[0];

                // Update things
                EnableDisableButtons(startingPoint);
            }
        }

        /// <summary>
        /// Moves the selected message down and reaches if possible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Same as moving up, but downwards. A chain head cannot be moved because its button
            // stays disabled.
            if (gridMessages.SelectedRows != null && gridMessages.CurrentRow.Index < gridMessages.RowCount - 1)
            {
                base.Validate();
                int idxToMove = gridMessages.CurrentRow.Index;

                int startingPoint = idxToMove + 1;

                // A stand-alone message moves one row down past a stand-alone one, or to the end
                // of the next chain, at the first child whose NextOutputID is 0, or else to the
                // last position.
                if (Messages[idxToMove].IsChild == false && Messages[idxToMove].Linked == false)
                {
                    // startingPoint is an index into the list after the selected message is
                    // removed, so inserting at i places the message just after what was row i. For
                    // example, with a stand-alone at 0, a head at 1, a child at 2 that points on,
                    // and a last child at 3, i reaches 3 and the message lands after row 3.
                    for (int i = idxToMove + 2; i < Messages.Count && Messages[idxToMove + 1].Linked; i++)
                    {
                        if (Messages[i].IsChild == true && Messages[i].NextOutputID == 0)
                        {
                            startingPoint = i;
                            break;
                        }

                        startingPoint = Messages.Count - 1;
                    }
                }
                FennoRel.FileObjects.OutputMessage m = Messages[idxToMove];
                Messages.RemoveAt(idxToMove);
                Messages.Insert(startingPoint, m);
                if (m.IsChild)
                {
                    // For example, with a head at 3 and children at 4 and 5, moving row 4 down
                    // gives startingPoint 5 and the order 3, 5, 4. Relinking rows 3 to 5 then
                    // points 3 to 5 and 5 to 4.
                    RelinkRows(startingPoint - 2, startingPoint);
                }

                LoadData();

                // Show selection
                gridMessages.CurrentCell = gridMessages.Rows[startingPoint].Cells[0];

                // Update things
                EnableDisableButtons(startingPoint);
            }
        }
        #endregion

        #region Grid codes control
        /// <summary>
        /// Also called directly after a delete, so the buttons match the row that became current.
        /// </summary>
        private void gridMessages_SelectionChanged(object sender, EventArgs e)
        {
            if (gridMessages.RowCount == 0)
            {
                btnUnlink.Enabled = btnDelete.Enabled = btnLink.Enabled = btnDown.Enabled = btnUp.Enabled = false;
                return;
            }

            EnableDisableButtons(gridMessages.CurrentRow.Index);
        }

        /// <summary>
        /// The Link button is enabled for a non-child row below the first row, and links it to the
        /// row above. Up and Down are enabled for stand-alone rows that are not at that end of the
        /// list, and for children whose neighbour in that direction is also a child. A chain head
        /// never moves. Unlink is enabled only on children.
        /// </summary>
        private void EnableDisableButtons(int row)
        {
            bool canMoveUp = false;
            bool canMoveDown = false;

            if (Messages.Count < 2)
            {
                btnLink.Enabled = false;
            }

            // No selection, everything off
            if (gridMessages.CurrentRow == null || Messages.Count == 0)
            {
                btnUp.Enabled = btnDown.Enabled  = btnLink.Enabled = btnUnlink.Enabled = btnDelete.Enabled = false;
                return;
            }
            else
            {
                if(Messages.Count > 1)
                {
                    btnLink.Enabled = Messages[row].IsChild == false && gridMessages.CurrentRow.Index > 0;
                }

                if (Messages.Count > 0)
                {
                    btnDelete.Enabled = true;
                }

            }

            if (gridMessages.CurrentRow != null && gridMessages.SelectedRows.Count > 0)
            {
                if (Messages[row].NextOutputID == 0 && Messages[row].IsChild == false && row > 0)
                {
                    canMoveUp = true;
                }

                // The row > 1 test and the child row above keep a first child from moving above
                // its head.
                if (Messages[row].IsChild == true && row > 1 && Messages[row-1].IsChild == true)
                {
                    canMoveUp = true;
                }
            }

            if (gridMessages.CurrentRow != null && gridMessages.SelectedRows.Count > 0)
            {
                if (Messages[row].NextOutputID == 0 && Messages[row].IsChild == false && row < (Messages.Count - 1) )
                {
                    canMoveDown = true;
                }

                if (Messages[row].IsChild == true && row < gridMessages.RowCount - 1  && Messages[row + 1].IsChild == true)
                {
                    canMoveDown = true;
                }
            }

            btnUp.Enabled = canMoveUp;
            btnDown.Enabled = canMoveDown;
            btnUnlink.Enabled = Messages[row].IsChild;
        }
        #endregion

        #region Link and unlink code
        /// <summary>
        /// Links two messages
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLink_Click(object sender, EventArgs e)
        {

            // Makes the current row a child of the row above. The row above may itself be a child,
            // which makes the chain longer. Only the child row is reloaded, because a parent row's
            // cells do not depend on Linked or NextOutputID.
            int idx = gridMessages.CurrentRow.Index;
            Messages[idx].IsChild = true;
            Messages[idx].Delay = 1;
            Messages[idx].Period = 0;
            Messages[idx - 1].Linked = true;
            Messages[idx - 1].NextOutputID = Messages[idx].UID;
            LoadDataRow(idx);
            EnableDisableButtons(idx);
        }

        /// <summary>
        /// Unlink a message
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnlink_Click(object sender, EventArgs e)
        {
            int idx = gridMessages.CurrentRow.Index;
            UnlinkMsg(idx);
        }

        /// <summary>
        /// Expects idx to be at least 1, since it clears the pointer held by the row above. The
        /// message gets a default Period of 100 and no delay.
        /// </summary>
        private void UnlinkMsg(int idx)
        {
            if (Messages.Count > idx)
            {
                Messages[idx].IsChild = false;
                Messages[idx].Delay = 0;
                Messages[idx].Period = 100;
                Messages[idx - 1].NextOutputID = 0;
                Messages[idx - 1].Linked = false;
                LoadDataRow(idx);
                EnableDisableButtons(idx);
            }

        }

        /// <summary>
        /// Sets the next ID and linked flag of rows from..to to match the row order.
        /// </summary>
        private void RelinkRows(int from, int to)
        {
            // The range is clamped at 0 and at the list end, so callers can pass startingPoint - 1
            // or - 2 near the top. Each row points to the following row's UID when that row is a
            // child, and to 0 otherwise.
            for (int i = Math.Max(from, 0); i <= to && i < Messages.Count; i++)
            {
                bool hasChild = i + 1 < Messages.Count && Messages[i + 1].IsChild;
                Messages[i].NextOutputID = hasChild ? Messages[i + 1].UID : (ushort)0;
                Messages[i].Linked = hasChild;
            }
        }
        #endregion

        private void gridMessages_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking a CAN checkbox changes which buses the message goes out on, so the summary
            // is refreshed after the click.
            if (e.ColumnIndex >= colCan0.Index && e.ColumnIndex <= colCAN3.Index)
            {
                Globals.ShowSummary();
            }
        }

        #region File ops
        /// <summary>
        /// Load a CSV file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {
            // The file is downloaded to a fixed name in the temp folder, replacing any earlier
            // copy. The download blocks the form until it ends, and any failure stops the load
            // before the CSV is read.
            string tmpFile = Path.Combine(FennoRel.Helpers.PathHelper.TempPath, "DiagnosticMessages.csv");

            try
            {
                string location = @"https://downloads.vendor.example/ReXdesk/DiagnosticMessages.csv";
                using (WebClient wc = new WebClient())
                    wc.DownloadFile(location, tmpFile);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error loading Diagnostic messages: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LoadMessagesFromCsv(tmpFile);

        }
        /// <summary>
        /// Loads CSV messages from a file
        /// </summary>
        /// <param name="csvFile"></param>
        private void LoadMessagesFromCsv(string csvFile)
        {
            try
            {
                // The bus list is fetched again, so Messages is the bus's current list when the
                // CSV helper fills it.
                CustomBus customBus = Globals.MainProject.Busses.OfType<CustomBus>().FirstOrDefault();
                Messages = customBus.CanMessages;

                FennoRel.FileObjects.OutputMessageListHelper.LoadFromCsv(Messages, csvFile);
            }
            catch (Exception ex)
            {
                // On a parse error the grid is not refreshed and keeps showing the rows it had.
                System.Windows.Forms.MessageBox.Show("Error parsing csv ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Update the grid.
            InitGrid();
            // InitGrid rebuilds the type list and LoadData resizes and refills the rows from the
            // loaded list.
            LoadData();
        }

        /// <summary>
        /// Loads CSV messages into the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click_2(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                LoadMessagesFromCsv(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Saved the current messages to a file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Save the current messages to a CSV file
                FennoRel.FileObjects.OutputMessageListHelper.SaveToCsv(this.Messages, saveFileDialog1.FileName);
            }
        }
        #endregion

        #region Sig param editing
        private void gridMessages_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking the last (advanced) column opens the signal panel for that row. The click
            // also makes it the current row, which btnOk_Click later uses to find the message.
            if (e.RowIndex >= 0 && e.ColumnIndex == colAdvanced.Index)
            {
                gridSignals.Rows.Clear();

                Animation.Animate(pnlAdvanced, Animation.Effect.Slide, 150, Animation.AnimationDirection.RightToLeftIn);

                // We do not allow the gridview to be edited while the sig params are being edited.
                gridMessages.Enabled = false;
                toolStripEx1.Enabled = false;

                foreach (var linkedParam in Messages[e.RowIndex].LinkedParameters)
                {
                    // Only linked parameters whose name matches a predefined template are listed.
                    // Each row shows the name, start bit and bit count of the parameter's first
                    // signal.
                    if (linkedParam is InternalParam)
                    {
                        if (PredefinedParams.Where(x => x is InternalParam).Any(y => (y as InternalParam).Name == (linkedParam as InternalParam).Name))
                        {
                            int rowIdx = gridSignals.Rows.Add();
                            gridSignals.Rows[rowIdx].Cells[1].Value = (linkedParam as InternalParam).Name;
                            gridSignals.Rows[rowIdx].Cells[2].Value = (linkedParam as InternalParam).Parameters[0].StartBit;
                            gridSignals.Rows[rowIdx].Cells[3].Value = (linkedParam as InternalParam).Parameters[0].BitCount;
                        }
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without OK leaves the message's linked parameters as they were.
            pnlAdvanced.Visible = false;
            gridMessages.Enabled = true;
            toolStripEx1.Enabled = true;
        }

        /// <summary>
        /// Replaces the message's linked parameters with one per panel row whose name matches a
        /// template; rows with no name match nothing and are dropped.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int row = gridMessages.CurrentRow.Index;
            FennoRel.FileObjects.OutputMessage msg = Messages[row];

            msg.LinkedParameters.Clear();

            foreach (DataGridViewRow r in gridSignals.Rows)
            {
                foreach (var param in PredefinedParams)
                {
                    if (param is InternalParam)
                    {
                        if ((param as InternalParam).Name == (string)r.Cells[1].Value)
                        {
                            try
                            {
                                // A start bit that does not parse becomes 0, because TryParse sets
                                // its out value to 0 on failure. The value is written into the
                                // shared template first and then copied below.
                                ushort.TryParse((r.Cells[2].Value.ToString()), out var startingPoint);

                                (param as InternalParam).Parameters[0].StartBit = startingPoint;
                            }
                            catch (Exception)
                            {
                                throw;
                            }

                            // Each message gets its own copy of the predefined signal, so
                            // messages that link the same signal keep their own start bits.
                            InternalSignal signal = (param as InternalParam).Parameters[0];
                            InternalParam linked = new InternalParam((param as InternalParam).Name);
                            linked.Parameters.Add(new InternalSignal(signal.Name, signal.StartBit, signal.BitCount, signal.ValueType, signal.ParamType));
                            msg.LinkedParameters.Add(linked);

                            // Linking any signal turns on Log Tx for the message.
                            msg.LogTx = true;
                        }
                    }
                }
            }

            // if there are parameters linked, then do not allow a change to the data
            gridMessages.Rows[row].Cells[colData.Index].ReadOnly = Messages[row].LinkedParameters.Count > 0;
            gridMessages.Rows[row].Cells[colData.Index].Style.BackColor = Messages[row].LinkedParameters.Count > 0 ? Color.Gray : Color.White;
            gridMessages.Rows[row].Cells[colData.Index].Style.ForeColor = Messages[row].LinkedParameters.Count > 0 ? Color.LightGray : Color.Black;


            pnlAdvanced.Visible = false;
            gridMessages.Enabled = true;
            toolStripEx1.Enabled = true;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
                // With no row selected, the first row is removed.
                if (gridSignals.RowCount > 0 && gridSignals.SelectedRows != null)
                {
                    if (gridSignals.SelectedRows.Count == 0)
                    {
                        gridSignals.Rows.RemoveAt(0);
                    }
                    else
                    {
                        gridSignals.Rows.RemoveAt(gridSignals.SelectedRows[0].Index);
                    }
                }
            
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The new row starts blank; choosing a signal name in it fills the bit count and start
            // bit through gridSignals_CurrentCellDirtyStateChanged.
            gridSignals.Rows.Add();
        }

        private void CreateParamList()
        {
            // The two template names match the items of the panel's Signal combo, which is how
            // panel rows find their template. RTC starts at bit 32 and TimeStamp at bit 0, each 32
            // bits wide.
            InternalParam ifRtc = new InternalParam("RTC");
            ifRtc.Parameters.Add(new InternalSignal("RTC", 32, 32,
                            BinInternalParameter.Value_Type.TYPE_UINT32, BinInternalParameter.Parameter_Type.RTCLOW32BITS));
            PredefinedParams.Add(ifRtc);

            InternalParam ifTimestamp = new InternalParam("TimeStamp");
            ifTimestamp.Parameters.Add(new InternalSignal("TimeStamp", 0, 32,
                            BinInternalParameter.Value_Type.TYPE_UINT32, BinInternalParameter.Parameter_Type.CPUTIMESTAMPLOW32BITS));
            PredefinedParams.Add(ifTimestamp);
        }

        private void gridSignals_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Only a change that leaves a signal name in the current cell matches a template. The
            // bit count comes from that template. The start bit is 0 on the first row, and on
            // later rows it is the previous row's bit count: for example, TimeStamp on row 0 (32
            // bits) then RTC on row 1 gives RTC a start bit of 32.
            if(gridSignals.IsCurrentCellDirty)
            {
                int rowIdx = gridSignals.CurrentCell.RowIndex;

                foreach (var param in PredefinedParams)
                {
                    if (param is InternalParam)
                    {
                        if ((param as InternalParam).Name == (string)gridSignals.CurrentCell.EditedFormattedValue)
                        {
                            gridSignals[3, rowIdx].Value =(param as InternalParam).Parameters[0].BitCount;

                            if (rowIdx == 0)
                            {
                                gridSignals[2, rowIdx].Value = 0;
                            }
                            else
                            {
                            gridSignals[2, rowIdx].Value = gridSignals[3, rowIdx - 1].Value;
                            }
                        }
                    }
                }
            }
        }

        private void toolStripButton2_Click_3(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
