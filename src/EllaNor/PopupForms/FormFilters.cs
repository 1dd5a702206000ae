/*
 * Edits the current CAN bus's filter list. The constructor binds one BindingSource to the bus's
 * FilterList, and Load attaches it to both grids and applies the bus's hardware or software mode
 * through SetFilterType. The same entry panel serves adding and editing: btnAdd.Text ("Add" or
 * "OK") selects the mode and SelectedFilter holds the filter being edited. The form width grows as
 * side panels open: grid width plus the button strip, the entry panel, or the entry panel plus the
 * DBC library. OK rebuilds the bus list from the visible grid's rows and closes.
 */
using FennoRel.Helpers;
using EllaNor.Busses;
using EllaNor.Forms;
using EllaNor.Objects;
using FennoRel.FileObjects;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace EllaNor.PopupForms {
    public partial class FormFilters : Syncfusion.Windows.Forms.MetroForm {
        BindingSource binding;

        public ErrorLabel ErrorMsg { get; private set; }

        public FormDbcLibrary FrmDBCLibrary { get; private set; }
        private DataGridView GridFilters { get; set; }
        /// <summary>
        /// Base width of the grid area that the panel layouts add their own widths to.
        /// </summary>
        private int GridWidth = 265;
        private TextBox LastIDBox;
        /// <summary>
        /// Filter loaded by Edit, changed in place by btnAdd_Click in "OK" mode and matched by the
        /// duplicate check in ValidateFilter.
        /// </summary>
        private CANFilter SelectedFilter;

        public FormFilters() {
            InitializeComponent();
            DalnonoThemeHelper.ThemeUpdate(this);
            binding = new BindingSource();
            // Precondition: the current bus must be a CANBus, or the as-cast yields null and the
            // member access throws.
            binding.DataSource = (Globals.CurrentBus as CANBus).FilterList;
            Width = (GridWidth + pnlSide.Width);
            LastIDBox = tbFromID;
        }

        private void FormFilters_Deactivate(object sender, EventArgs e) {
            // FrmDBCLibrary is assigned in Load via LoadLibrary; the popup stays open while the
            // library's import button reports Selected.
            if (!FrmDBCLibrary.btnImportDBC.Selected) Close();
        }

        private void btnOk_Click(object sender, EventArgs e) {
            var busFilters = (Globals.CurrentBus as CANBus).FilterList;
            var filters = new List<CANFilter>();
            if (rbHwFilters.Checked) {
                // Hardware cells are read by index: 1 Accept, 2 Extended, 3 the ID, which may be
                // hex text or a number. A hardware filter covers one ID, so IDLow and IDHigh get
                // the same value.
                foreach (DataGridViewRow row in gridHwFilters.Rows) {
                    if (row.Cells[1].Value != null) {
                        filters.Add(new CANFilter() {
                            Active = true,
                            IDLow = row.Cells[3].Value is string ? Globals.HexToIntDef(row.Cells[3].Value.ToString(), 0u) : Convert.ToUInt32(row.Cells[3].Value),
                            IDHigh = row.Cells[3].Value is string ? Globals.HexToIntDef(row.Cells[3].Value.ToString(), 0u) : Convert.ToUInt32(row.Cells[3].Value),
                            Index = (uint) row.Index,
                            Stop = false,
                            Accept = (bool)row.Cells[1].Value,
                            Extended = (bool)row.Cells[2].Value
                        });
                    }
                }
            } else {
                foreach (DataGridViewRow row in gridSwFilters.Rows) {
                    // Software rows need both ID cells, which hold the hex text written by
                    // LoadFilters.
                    if (row.Cells[colLowIdent.Name].Value != null && row.Cells[colHighIdent.Name].Value != null) {
                        filters.Add(new CANFilter() {
                            Active = true,
                            IDLow = Globals.HexToIntDef(row.Cells[colLowIdent.Name].Value.ToString(), 0u),
                            IDHigh = Globals.HexToIntDef(row.Cells[colHighIdent.Name].Value.ToString(), 0u),
                            Index = (uint) row.Index,
                            Stop = false,
                        });
                    }
                }
            }
            // The list is cleared and refilled rather than replaced, so the BindingSource keeps
            // pointing at the same object. Indexes become row positions 0..n-1.
            busFilters.Clear();
            foreach (var filter in filters) busFilters.Add(filter);
            Close();
        }

        private void btnNew_Click(object sender, EventArgs e) {
            btnAdd.Text = "Add";
            ShowPanelNewFilter();
        }

        private void button2_Click(object sender, EventArgs e) {
            if (GridFilters.RowCount > 0) {
                // ToList takes the selected filters before any removal, so changing the bound list
                // doesn't disturb the selection being read. Remaining filters keep their old Index
                // values.
                foreach (CANFilter filter in GridFilters.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as CANFilter).ToList()) {
                    (Globals.CurrentBus as CANBus).FilterList.Remove(filter);
                }
                LoadFilters();
            }
            Globals.ShowSummary();
        }

        private void FormFilters_Load(object sender, EventArgs e) {
            // AutoGenerateColumns is off so only the designer columns appear; both grids share one
            // binding.
            binding.ResetBindings(true);
            gridSwFilters.AutoGenerateColumns = false;
            gridSwFilters.DataSource = binding;
            gridHwFilters.AutoGenerateColumns = false;
            gridHwFilters.DataSource = binding;
            pnlLibrary.Visible = false;
            LoadFilters();
            pnlFilterType.Visible = false;
            // With no filters yet, the entry panel opens straight away.
            if(gridSwFilters.Rows.Count == 0 && gridHwFilters.Rows.Count == 0) {
                ShowPanelNewFilter();
            }
            
            if (!pnlFilterType.Visible) {
                SetFilterType((Globals.CurrentBus as CANBus).UseHwFilters);
            } else {
                Width = 265;
                Height = 165;
            }
            // ErrorMsg is created here, so ValidateFilter depends on Load having run.
            ErrorMsg = new ErrorLabel(Globals.ApplicationDir + "Warning.png");
            LoadLibrary();
        }

        private void LoadFilters() {
            // The From and To columns have no DataPropertyName, so after each rebind their text is
            // written by hand. "X2" pads to at least two digits: 5 gives "0x05", 0x123 gives
            // "0x123".
            binding.ResetBindings(false);
            foreach (DataGridViewRow row in gridSwFilters.Rows) {
                if (row.DataBoundItem is CANFilter) {
                    row.Cells[colLowIdent.Name].Value = "0x" + ((row.DataBoundItem as CANFilter).IDLow).ToString("X2");
                    row.Cells[colHighIdent.Name].Value = "0x" + ((row.DataBoundItem as CANFilter).IDHigh).ToString("X2");
                }
            }
        }

        private void tbFromID_KeyPress(object sender, KeyPressEventArgs e) {
            // Backspace (8) passes untouched; other keys are uppercased and dropped unless they
            // are hex digits, so typing 'x' is blocked and the prefix comes from KeyUp.
            if (e.KeyChar != 8) {
                e.KeyChar = char.ToUpper(e.KeyChar);
                e.Handled = !Uri.IsHexDigit(e.KeyChar);
            }
        }

        private void tbFromID_KeyUp(object sender, KeyEventArgs e) {
            // After any key release, text not starting with "0x" gets the prefix and the caret
            // moves to the end: typing "a" ends as "0xA", and clearing the box leaves "0x".
            if ((sender as TextBox).Text.IndexOf("0x") != 0) {
                (sender as TextBox).Text = "0x" + (sender as TextBox).Text;
                (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            HidePanels();
        }

        private void HidePanels() {
            pnlNewFilter.Hide();
            pnlLibrary.Hide();
            // Returns to the grid-only layout with the button strip.
            Width = GridWidth + pnlSide.Width;
        }

        private void ShowPanelNewFilter() {
            Width = (GridWidth + pnlNewFilter.Width);
            pnlNewFilter.Show();
        }
        
        private void LoadLibrary() {
            MultiColumnTreeView treeLib;
            // Hosts the library inside pnlLibrary at message level and returns its tree so
            // selections can fill the ID boxes.
            FrmDBCLibrary = (FormDbcLibrary)FormDbcLibrary.InitInstance(pnlLibrary, LibraryColumns.Tree, LibraryTreeLevel.Message, false, out treeLib);
            FrmDBCLibrary.LoadLibrary();
            treeLib.AfterSelect += TreeLib_AfterSelect;
        }

        private void TreeLib_AfterSelect(object sender, EventArgs e) {
            // Level-2 nodes carry a DbcMessage in TagObject. Both boxes get its CANID, so the
            // range covers that one message.
            if ((sender as MultiColumnTreeView).SelectedNode.Level == 2) {
                DbcMessage dbcMessage = (DbcMessage)(sender as MultiColumnTreeView).SelectedNode.TagObject;
                tbFromID.Text = "0x" + dbcMessage.CANID.ToString("X2");
                tbToID.Text = "0x" + dbcMessage.CANID.ToString("X2");
            }
        }

        private void ShowLibrary() {
            // Widest layout: grid, library and entry panel side by side.
            Width = GridWidth + pnlLibrary.Width + pnlNewFilter.Width;
            pnlLibrary.Show();
        }

        private void btnAdd_Click(object sender, EventArgs e) {
            if (ValidateFilter()) {
                CANFilter filter;
                if (btnAdd.Text == "Add") {
                    filter = new CANFilter();
                } else {
                    // In edit mode the filter opened with Edit, the one validated above, is changed
                    // in place instead of being replaced.
                    filter = SelectedFilter;
                }
                var filters = (Globals.CurrentBus as CANBus).FilterList;
                filter.Active = true;
                filter.Extended = chbExtended.Checked;
                filter.Accept = chbAccept.Checked;
                filter.IDLow = Globals.HexToIntDef(tbFromID.Text, 0u);
                // Hardware mode ignores the To box and uses the single ID for both ends.
                filter.IDHigh = rbHwFilters.Checked ? filter.IDLow : Globals.HexToIntDef(tbToID.Text, 0u);
                filter.Stop = false;
                if (btnAdd.Text == "Add") {
                    // Appends at the end: with 3 filters the new one gets Index 3.
                    filter.Index = (uint)filters.Count;
                    filters.Add(filter);
                } else {
                    // Editing closes the panel; adding leaves it open for the next entry.
                    HidePanels();
                }
                LoadFilters();

                Globals.ShowSummary();
            }
        }

        private bool ValidateFilter() {
            // Checks run in order and stop at the first failure, showing the message for 3.5
            // seconds next to the offending box.
            if (tbFromID.Text == "") {
                ErrorMsg.ShowError(rbSwFilters.Checked ? "Add Starting Range" : "Add Filter CAN Id", tbFromID, 3500);
                return false;
            }
            if (tbToID.Text == "" && rbSwFilters.Checked) {
                ErrorMsg.ShowError("Add Range Limit", tbToID, 3500);
                return false;
            }
            // Software ranges only: From 0x200 with To 0x100 is rejected, equal ends are allowed.
            if (Globals.HexToIntDef(tbFromID.Text, 0u) > Globals.HexToIntDef(tbToID.Text, 0u) && rbSwFilters.Checked) {
                ErrorMsg.ShowError("To CAN ID has to be bigger", tbFromID, 3500);
                return false;
            }

            var currentFilters = (Globals.CurrentBus as CANBus).FilterList;
            // A duplicate has the same IDLow and, in software mode, the same IDHigh; in hardware
            // mode IDLow alone matches.
            if (currentFilters.Any(x => x.IDLow == Globals.HexToIntDef(tbFromID.Text, 0u) && (x.IDHigh == Globals.HexToIntDef(tbToID.Text, 0u) || rbHwFilters.Checked))) {
                // A match is accepted when its IDs equal SelectedFilter's, letting an edited
                // filter keep its own IDs.
                if (SelectedFilter != null && SelectedFilter.IDLow == Globals.HexToIntDef(tbFromID.Text, 0u) && SelectedFilter.IDHigh == Globals.HexToIntDef(tbToID.Text, 0u)) {
                    ErrorMsg.Hide();
                    return true;
                }
                else {
                    ErrorMsg.ShowError("A filter with this ID was already added", tbFromID, 3500);
                    return false;
                }
            }

            ErrorMsg.Hide();
            return true;
        }

        private void btnBrowseDBC_Click(object sender, EventArgs e) {
            ShowLibrary();
        }

        private void btnEdit_Click(object sender, EventArgs e) {
            // Uses whichever grid SetFilterType chose; "OK" on btnAdd switches the shared panel to
            // edit mode.
            if (GridFilters.CurrentRow != null) {
                SelectedFilter = (GridFilters.CurrentRow.DataBoundItem as CANFilter);
                tbFromID.Text = "0x" + SelectedFilter.IDLow.ToString("X2");
                tbToID.Text = "0x" + SelectedFilter.IDHigh.ToString("X2");
                chbAccept.Checked = SelectedFilter.Accept;
                chbExtended.Checked = SelectedFilter.Extended;
                btnAdd.Text = "OK";
                ShowPanelNewFilter();
            }
        }

        private void tbFromID_Enter(object sender, EventArgs e) {
            LastIDBox = tbFromID;
        }

        private void tbToID_Enter(object sender, EventArgs e) {
            LastIDBox = tbToID;
        }

        private void btnNext_Click(object sender, EventArgs e) {
            (Globals.CurrentBus as CANBus).UseHwFilters = rbHwFilters.Checked;
            SetFilterType(rbHwFilters.Checked);
            pnlFilterType.Visible = false;
            ShowPanelNewFilter();
        }

        public void SetFilterType(bool isHwFilter) {
            // An empty list resets the form to its full designer size.
            if ((Globals.CurrentBus as CANBus).FilterList.Count == 0) {
                Width = 550;
                Height = 285;
            }
            
            // Only the hardware branch changes controls; the software layout is the designer
            // default with both ID boxes shown.
            GridFilters = isHwFilter ? gridHwFilters : gridSwFilters;
            if (isHwFilter) {
                rbHwFilters.Checked = true;
                rbSwFilters.Checked = false;
                lblCaption.Text = "Hardware CAN Filter";
                lblCanLow.Text = "CAN ID";
                lblToId.Visible = tbToID.Visible = gridSwFilters.Visible = false;
                chbAccept.Visible = chbExtended.Visible = gridHwFilters.Visible = true;
                // Moves the browse button to where the hidden To box was.
                btnBrowseDBC.Left = 134;
            }
        }

        private void gridHwFilters_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            long result;
            // Only the hardware ID column is reformatted; a number shows as hex with at least
            // three digits, so 291 becomes "0x123" and 5 becomes "0x005".
            if (gridHwFilters.Columns[e.ColumnIndex].Name.Equals("colHwID") && long.TryParse(e.Value.ToString(), out result)) {
                e.Value = "0x" + result.ToString("X3");
                e.FormattingApplied = true;
            }
                
        }
    }
}
