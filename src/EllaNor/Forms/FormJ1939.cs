/*
 * Edits the J1939 filters of the current CAN bus. The grid is bound through bs to the bus's
 * J1939Filters list, and the entry panel (pnlNewJ1939) both creates and edits filters, with
 * btnOk's caption telling btnOK_Click which mode it is in. A field left unchecked is stored as a
 * sentinel, 0xFF for an address or 0xFFFF for the PGN, and LoadJ1939Filters and btnEdit_Click read
 * those sentinels back. A DBC library tree hosted in pnlLibrary can fill in the PGN, and the form
 * closes as soon as it loses focus.
 */
using System;
using System.Collections.Generic;
using EllaNor.Objects;
using FennoRel.FileObjects;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using System.Windows.Forms;

using SharedObjects;
using Syncfusion.Windows.Forms;


namespace EllaNor.Forms
{
    public partial class FormJ1939 : MetroForm
    {
        int GridWidth;
        /// <summary>
        /// Created in FormJ1939_Load, so ValidateJ1939Start can only run after the form has loaded.
        /// </summary>
        ErrorLabel ErrorMsg;
        FormDbcLibrary FrmJ1939Library;
        private BindingSource bs;

        public FormJ1939()
        {
            InitializeComponent();
            FennoRel.Helpers.DalnonoThemeHelper.ThemeUpdate(this);


            // The binding source is attached to the grid now but gets its list only in
            // FormJ1939_Load. With AutoGenerateColumns off, only the designer's three columns
            // appear.
            bs = new BindingSource();
            gridJ1939.AutoGenerateColumns = false;
            gridJ1939.DataSource = bs;
        }

        private void TreeLib_AfterSelect(object sender, EventArgs e)
        {
            MultiColumnTreeView mTree = (sender as MultiColumnTreeView);

            // Only level-2 nodes are used, since the library is opened at message level and those
            // nodes carry a DbcMessage in TagObject.
            if (mTree.SelectedNode.Level == 2)
            {
                DbcMessage message = (DbcMessage)(mTree.SelectedNode.TagObject);
                tbPGN.Text = "0x" + new CanIdentifier(message.CANID).PGN.ToString("X2");
            }
        }

        private void chbSourceAddress_CheckedChanged(object sender, EventArgs e)
        {
            tbSourceAddress.Visible = chbSourceAddress.Checked;
        }

        private void chbDestAddress_CheckedChanged(object sender, EventArgs e)
        {
            tbDestAddress.Visible = chbDestAddress.Checked;
        }

        private void chbPGN_CheckedChanged(object sender, EventArgs e)
        {
            // The browse button follows the PGN box. Unchecking PGN also closes the library panel
            // so it cannot go on writing into a hidden box.
            tbPGN.Visible = btnBrowsePGN.Visible = chbPGN.Checked;

            if (!chbPGN.Checked)
            {
                pnlLibrary.Visible = false;
            }
        }

        private void tbSourceAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (code 8) always passes. Any other key is upper-cased and dropped unless it
            // is a hex digit, so "x" cannot be typed; KeyUp supplies the prefix instead.
            if (e.KeyChar != (byte)(Keys.Back))
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
                e.Handled = !Uri.IsHexDigit(e.KeyChar);
            }
        }

        private void tbSourceAddress_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // If the text does not start with "0x", the prefix is put back and the caret moved to
            // the end. For example, typing "1" into an empty box gives "0x1".
            if (tb.Text.IndexOf("0x") != 0)
            {
                tb.Text = "0x" + tb.Text;
                tb.SelectionStart = tb.Text.Length;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (pnlJ1939Start.Visible && ValidateJ1939Start())
            {
                pnlLibrary.Visible = false;
                pnlSide.Visible = false;
                J1939Filter J1939filter;

                // "Add" is set by btnAdd_Click and "OK" by btnEdit_Click. In edit mode the grid's
                // current filter object is changed in place rather than replaced.
                if (btnOk.Text == "Add")
                {
                    J1939filter = new J1939Filter();
                }
                else
                {
                    J1939filter = (gridJ1939.CurrentRow.DataBoundItem as J1939Filter);
                }
                // Unchecked fields get the sentinels that LoadJ1939Filters and btnEdit_Click treat
                // as "not filtered".
                J1939filter.SourceAddress = chbSourceAddress.Checked ? (byte)Globals.HexToIntDef(tbSourceAddress.Text, 0) : (byte)0xFF;
                J1939filter.DestinationAddress = chbDestAddress.Checked ? (byte)Globals.HexToIntDef(tbDestAddress.Text, 0) : (byte)0xFF;
                J1939filter.PGN = (uint)(chbPGN.Checked ? Globals.HexToIntDef(tbPGN.Text, 0) : 0xFFFF);

                if (btnOk.Text == "Add")
                {
                    (Globals.CurrentBus as Busses.CANBus).J1939Filters.Add(J1939filter);
                }
                else
                {
                    // Only editing closes the panels. Hiding pnlNewJ1939 fires its VisibleChanged,
                    // which brings back the side buttons. In Add mode the panel stays open for the
                    // next entry.
                    HideAllPanels();
                }

                LoadJ1939Filters();
            }
            // Runs whether or not validation passed.
            Globals.ShowSummary();
        }

        private void HideAllPanels()
        {
            pnlLibrary.Hide();
            pnlNewJ1939.Hide();
        }

        /// <summary>
        /// Checks only that each checked field has text, in the order source, destination, PGN. The
        /// first empty one gets the error and stops the check.
        /// </summary>
        private bool ValidateJ1939Start()
        {
            if (chbSourceAddress.Checked && tbSourceAddress.Text.Trim() == "")
            {
                ErrorMsg.ShowError("Source address", tbSourceAddress);
                return false;
            }

            if (chbDestAddress.Checked && tbDestAddress.Text.Trim() == "")
            {
                ErrorMsg.ShowError("Destination address", tbDestAddress);
                return false;
            }
            if (chbPGN.Checked && tbPGN.Text.Trim() == "")
            {
                ErrorMsg.ShowError("PGN", tbPGN);
                return false;
            }

            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlNewJ1939.Visible = false;

            pnlLibrary.Visible = false;
        }

        private void btnBrowsePGN_Click(object sender, EventArgs e)
        {
            pnlLibrary.Visible = true;
        }

        private void FormJ1939_Load(object sender, EventArgs e)
        {
            ColActive.DataPropertyName = "Active";
            // The list must be bound before LoadJ1939Filters, which indexes grid rows by list
            // position.
            bs.DataSource = (Globals.CurrentBus as Busses.CANBus).J1939Filters;
            LoadJ1939Filters();
            ErrorMsg = new ErrorLabel(Globals.ApplicationDir + "Warning.png");

            MultiColumnTreeView treeLib;
            // Hosts the DBC library inside pnlLibrary and returns its tree, whose selection fills
            // tbPGN through TreeLib_AfterSelect.
            FrmJ1939Library = (FormDbcLibrary)FormDbcLibrary.InitInstance(pnlLibrary, LibraryColumns.Tree, LibraryTreeLevel.Message, false, out treeLib);
            FrmJ1939Library.LoadLibrary();
            treeLib.AfterSelect += TreeLib_AfterSelect;
            // With no filters yet, the entry panel opens straight away.
            pnlNewJ1939.Visible = gridJ1939.RowCount == 0;
        }

        private void LoadJ1939Filters()
        {
            // Rebuilds the rows from the list, so row i holds filter i and the loop below can
            // address rows by counter.
            bs.ResetBindings(false);


            int rowIndex = 0;
            foreach (J1939Filter filter in (Globals.CurrentBus as Busses.CANBus).J1939Filters)
            {
                gridJ1939.Rows[rowIndex].Tag = filter;
                string filterString = "";
                if (filter.SourceAddress != 255)
                {
                    filterString = "Source Address = " + "0x" + filter.SourceAddress.ToString("X2");
                }

                if (filter.DestinationAddress != 255)
                {
                    filterString += filterString != "" ? " and " : "";
                    filterString += "Dest Address = " + "0x" + filter.DestinationAddress.ToString("X2");
                }

                // A PGN of 0 is left out as well as 0xFFFF. Example: source 0x10, destination
                // 0xFF, PGN 0xFEF1 gives "Source Address = 0x10 and PGN = 0xFEF1".
                if (filter.PGN > 0 && filter.PGN != 0xFFFF)
                {
                    filterString += filterString != "" ? " and " : "";
                    filterString += "PGN = " + "0x" + filter.PGN.ToString("X2");
                }

                // Column 2 is ColJ1939Description.
                gridJ1939.Rows[rowIndex].Cells[2].Value = filterString;
                rowIndex++;
            }
        }

        private void FormJ1939_Deactivate(object sender, EventArgs e)
        {
            // The form closes on losing focus, except while the library's import button is
            // selected.
            if (!FrmJ1939Library.btnImportDBC.Selected)
                Close();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (gridJ1939.RowCount > 0)
            {
                // The bound filters are gathered before any removal, so removing from the list
                // cannot disturb the enumeration of SelectedRows.
                List<J1939Filter> selectedFilters = new List<J1939Filter>();
                foreach (DataGridViewRow dgvRow in gridJ1939.SelectedRows)
                {
                    selectedFilters.Add(dgvRow.DataBoundItem as J1939Filter);
                }
                foreach (J1939Filter selectedFilter in selectedFilters)
                {
                    (Globals.CurrentBus as Busses.CANBus).J1939Filters.Remove(selectedFilter);
                }
                // The grid is reloaded once, after all selected filters are removed.
                LoadJ1939Filters();
            }
            Globals.ShowSummary();
        }

        private void pnlNewJ1939_VisibleChanged(object sender, EventArgs e)
        {
            // The add, edit and delete buttons are shown only while the entry panel is hidden.
            pnlSide.Visible = !pnlNewJ1939.Visible;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            btnOk.Text = "Add";
            ShowPanelNewFilter();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gridJ1939.CurrentRow != null)
            {
                J1939Filter filter = (gridJ1939.CurrentRow.DataBoundItem as J1939Filter);
                // Setting the checkboxes fires their CheckedChanged handlers, which show or hide
                // the matching text boxes. Boxes whose field is unchecked keep whatever text they
                // last had.
                chbSourceAddress.Checked = filter.SourceAddress != 0xFF;
                chbDestAddress.Checked = filter.DestinationAddress != 0xFF;
                chbPGN.Checked = filter.PGN != 0xFFFF;

                if (chbSourceAddress.Checked)
                {
                    tbSourceAddress.Text = "0x" + filter.SourceAddress.ToString("X2");
                }

                if (chbDestAddress.Checked)
                {
                    tbDestAddress.Text = "0x" + filter.DestinationAddress.ToString("X2");
                }

                if (chbPGN.Checked)
                {
                    tbPGN.Text = "0x" + filter.PGN.ToString("X2");
                }
                btnOk.Text = "OK";
                ShowPanelNewFilter();
            }
        }

        private void ShowPanelNewFilter()
        {
            pnlNewJ1939.Visible = true;
        }
    }
}
