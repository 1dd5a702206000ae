/*
 * Edits one CANBus in a borderless, topmost popup: bus type, nominal and data-phase speeds,
 * silent, non-ISO and autodetect flags, optional manual bit timing, and a list of single-ID
 * hardware filters. Load copies the bus into the controls and fills the speed combos from the
 * project baud-rate lists, and OK writes them back to the same bus object, marks the project
 * unsaved and closes the popup. A separate bit-timing window is tracked by formAdvancedFlag. While
 * that window is open, OK and focus loss do not close the popup, and most speed, type or timing
 * changes close the window through CheckFormAdvanced. On the filter tab a grid is bound to the bus
 * FilterList through binding, and New or Edit opens a side panel whose Add button checks the hex
 * ID for duplicates. canBus and BusPanel must be set before the form is shown.
 */
using EllaNor.Busses;
using EllaNor.Forms;
using EllaNor.Objects;
using EllaNor.xmlObjects;
using FennoRel.FileObjects;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace EllaNor.PopupForms
{
    public partial class FormCANBus : Form
    {
        /// <summary>
        /// Backing field for canBus. CANBus is a reference type, so every change made here lands on
        /// the caller's bus object.
        /// </summary>
        CANBus FcanBus;
        public CANBus canBus
        {
            get
            {
                return FcanBus;
            }
            set
            {
                FcanBus = value;
            }
        }

        /// <summary>
        /// Hosted inside pnlLibrary and created by LoadLibrary during Load; BusPopup_Deactivate
        /// reads its import button, so it must exist before the popup can lose focus.
        /// </summary>
        public FormDbcLibrary FrmDBCLibrary { get; private set; }
        /// <summary>
        /// Warning label that ValidateFilter uses; it is created on Load and created again each
        /// time the filter tab is opened.
        /// </summary>
        public ErrorLabel ErrorMsg { get; private set; }

        FormCANBusAdvanced formCANBusAdvanced;
        /// <summary>
        /// True while the bit-timing window is open. It stops ShowBitTimingForm from opening a
        /// second window and keeps OK and Deactivate from closing the popup.
        /// </summary>
        public bool formAdvancedFlag;
        /// <summary>
        /// Nominal-rate calculator built by GetBitTimingValues and handed to the bit-timing window;
        /// the next field is the data-phase one, which stays null for classic CAN.
        /// </summary>
        EllaNor.Objects.CANBitTiming bitTiming;
        EllaNor.Objects.CANBitTiming bitTimingFD;
        /// <summary>
        /// Data source of gridHwFilters, pointed at the bus FilterList on Load; the grid refreshes
        /// only when ResetBindings is called.
        /// </summary>
        BindingSource binding;
        TextBox LastIDBox;
        /// <summary>
        /// Pixel width of the filter grid area. Form width is this plus whichever side panels are
        /// showing.
        /// </summary>
        int GridWidth = 240;
        /// <summary>
        /// Filter opened by Edit, or null after New. ValidateFilter lets its own ID pass the
        /// duplicate check, and btnAdd_Click changes it in place.
        /// </summary>
        CANFilter SelectedFilter;
        public SectionBusPanel BusPanel;
        /// <summary>
        /// Lays cbCANFDSpeed exactly over cbSpeed, so only one nominal-speed combo shows at a time.
        /// cbSpeed and the FD combo each take half the type combo's width less an 8 px gap, e.g.
        /// (241 - 8) / 2 = 116 at the designer width, and the FD combo is right-aligned to the type
        /// combo's right edge.
        /// </summary>
        public FormCANBus()
        {
            InitializeComponent();
            cbCANFDSpeed.Left = cbSpeed.Left;
            cbCANFDSpeed.Top = cbSpeed.Top;

            cbSpeed.Width = (cbBusType.Width - 8) / 2;
            cbFDSpeed.Width = (cbSpeed.Width);
            cbCANFDSpeed.Width = (cbSpeed.Width);
            cbFDSpeed.Left = cbBusType.Right - cbFDSpeed.Width;
            lCanFDSpeed.Left = cbFDSpeed.Left;
            chbNonIso.Top = chbSilentMode.Top;
            chbNonIso.Left = cbFDSpeed.Left;

            binding = new BindingSource();
            Width = GridWidth + pnlSide.Width;
            LastIDBox = tbFromID;
        }

        /// <summary>
        /// Selects the item whose first word equals rate when both are read as floats, so "500"
        /// matches "500 kbit". If none matches, it appends the rate with two decimals and the
        /// units, e.g. "800" gives "800.00 kbit", and selects it. Convert.ToSingle throws on
        /// non-numeric text in rate or in any item checked before a match.
        /// </summary>
        void DoAddRateToCombo(ComboBox comboBox, string rate, string units)
        {
            rate = rate.Trim();
            float rateVal = Convert.ToSingle(rate);
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (Convert.ToSingle(comboBox.Items[i].ToString().Split(' ')[0].Trim()) == rateVal)
                {
                    comboBox.SelectedIndex = i;
                    return;
                }
            }
            comboBox.Items.Add(rateVal.ToString("N2") + " " + units);
            comboBox.SelectedIndex = comboBox.Items.Count - 1;
        }
        /// <summary>
        /// The unit must follow position 0 and is matched case-sensitively: "2 Mbit" calls
        /// DoAddRateToCombo with "2" and "Mbit", while "100 Kbit" matches neither branch and leaves
        /// the combo unchanged.
        /// </summary>
        public void AddRateToCombo(ComboBox comboBox, string rateStr)
        {
            if (rateStr.IndexOf("kbit") > 0)
            {
                DoAddRateToCombo(comboBox, rateStr.Split(' ')[0], "kbit");
            }
            if (rateStr.IndexOf("Mbit") > 0)
            {
                DoAddRateToCombo(comboBox, rateStr.Split(' ')[0], "Mbit");
            }
        }
        /// <summary>
        /// Closes the popup when it loses focus, unless the bit-timing window is open or the
        /// library import button is selected. The bus icon is refreshed before closing.
        /// </summary>
        private void BusPopup_Deactivate(object sender, EventArgs e)
        {
            if (!formAdvancedFlag && !FrmDBCLibrary.btnImportDBC.Selected)
            {
                Globals.FrmConfig?.ChangeBusIcon(BusPanel);
                Close();
            }
        }
        /// <summary>
        /// Turns combo text into bus speeds in bit/s, only when AutoDetect is false. For CAN FD the
        /// nominal rate comes from cbCANFDSpeed in kbit ("500 kbit" gives 500000) and the data rate
        /// from cbFDSpeed in Mbit ("2 Mbit" gives 2000000), skipped while cbCANFDSpeed is empty.
        /// Classic CAN reads cbSpeed, so "250 kbit" gives 250000.
        /// </summary>
        void CheckAutoDetect()
        {
            if (!canBus.AutoDetect)
            {
                if (canBus.IsCanFD)
                {
                    if (cbCANFDSpeed.Text != "")
                    {
                        float val = Convert.ToSingle(cbCANFDSpeed.Text.Split(' ')[0]);
                        canBus.Speed = (uint)(val * 1000);
                        val = Convert.ToSingle(cbFDSpeed.Text.Split(' ')[0]);
                        canBus.SpeedFD = (uint)(val * 1000000);
                    }
                }
                else
                {
                    float val = Convert.ToSingle(cbSpeed.Text.Split(' ')[0]);
                    canBus.Speed = (uint)(val * 1000);
                }
            }
        }
        /// <summary>
        /// IsCanFD is stored first because CheckAutoDetect branches on it. AutoDetect is first
        /// derived from cbSpeed's text for that call, then replaced by the checkbox value. With the
        /// bit-timing window open, the values are saved but the popup stays.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (canBus != null)
            {
                canBus.Type = BusType.Can;
                canBus.IsCanFD = (cbBusType.SelectedIndex == 1);
                canBus.AutoDetect = (cbSpeed.Text == "Auto");
                CheckAutoDetect();
                canBus.IsCanFDNonIso = chbNonIso.Checked;
                canBus.SilentMode = chbSilentMode.Checked;
                canBus.AutoDetect = chbAutodetectSpeed.Checked;
                this.ValidateChildren(); ;
                Globals.ProjectSaved = false;
                if (!formAdvancedFlag)
                {
                    Globals.FrmConfig?.ChangeBusIcon(BusPanel);
                    Close();
                }
            }
        }
        /// <summary>
        /// Closes the bit-timing window and clears the flag, so that window never keeps values
        /// computed before a speed, type or timing change.
        /// </summary>
        void CheckFormAdvanced()
        {
            if (!formAdvancedFlag)
                return;
            formCANBusAdvanced.Close();
            formAdvancedFlag = false;
        }
        /// <summary>
        /// Index 1 is "CANFD". It enables the data-phase controls and swaps cbCANFDSpeed in for
        /// cbSpeed, and bit timing then disables every speed control. Under bit timing, zeroing
        /// TSeg1 marks the nominal entry unset so GetBitTimingValues recomputes it for the new type
        /// before the window reopens. When Load sets the index, cbUseBitTiming is not yet loaded,
        /// so that branch does not run then.
        /// </summary>
        private void cbBusType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckFormAdvanced();
            cbFDSpeed.Enabled = cbBusType.SelectedIndex == 1;
            lCanFDSpeed.Enabled = cbFDSpeed.Enabled;
            chbNonIso.Enabled = lCanFDSpeed.Enabled = cbFDSpeed.Enabled;
            cbCANFDSpeed.Visible = cbFDSpeed.Enabled;
            cbSpeed.Enabled = !cbCANFDSpeed.Visible;
            cbCANFDSpeed.Enabled = true;
            if (cbUseBitTiming.Checked)
            {
                cbFDSpeed.Enabled = false;
                cbCANFDSpeed.Enabled = false;
                cbSpeed.Enabled = false;
                lCanFDSpeed.Enabled = false;
                chbNonIso.Enabled = false;
            }
            canBus.IsCanFD = (cbBusType.SelectedIndex == 1);
            if (cbUseBitTiming.Checked)
            {
                canBus.BitTimingProp.BitTimingArr[0].TSeg1 = 0;
                ShowBitTimingForm();
            }
        }
        /// <summary>
        /// Rebuilds the combo from a rate list, where units carries its leading space (500 gives
        /// "500 kbit"). A nonzero minCANFDSpeed drops smaller rates, e.g. {125, 250, 500, 1000}
        /// with 500 leaves "500 kbit" and "1000 kbit". An empty list keeps the designer items. If
        /// filtering leaves nothing, setting SelectedIndex to 0 throws.
        /// </summary>
        void LoadComboBox(List<ulong> baudRateList, ref ComboBox comboBox, string units, ulong minCANFDSpeed = 0)
        {
            if (baudRateList.Count == 0)
                return;
            comboBox.Items.Clear();
            for (int i = 0; i < baudRateList.Count; i++)
            {
                string baudItem = Convert.ToString(baudRateList[i]) + units;
                if (minCANFDSpeed == 0)
                {
                    comboBox.Items.Add(baudItem);
                }
                else
                {
                    if (baudRateList[i] >= minCANFDSpeed)
                        comboBox.Items.Add(baudItem);
                }
            }
            comboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Selects the first item whose text contains the value's text, e.g. 500 selects "500
        /// kbit". With no match, it appends the value and units, e.g. 800 adds "800 kbit", and
        /// selects it.
        /// </summary>
        void SetComboBoxIndex(ComboBox comboBox, float value, string units)
        {
            comboBox.SelectedIndex = -1;
            foreach (var item in comboBox.Items)
            {
                if (item.ToString().Contains(value.ToString()))
                {
                    comboBox.SelectedItem = item;
                    break;
                }
            }
            if (comboBox.SelectedIndex == -1)
            {
                comboBox.Items.Add(value.ToString() + " " + units);
                comboBox.SelectedIndex = comboBox.Items.Count - 1;
            }
        }
        /// <summary>
        /// Loads the bus into the controls. Setting Checked and SelectedIndex fires their handlers,
        /// so some bus fields are rewritten from control state during Load. Speeds are shown in the
        /// combos' units, e.g. Speed 500000 selects 500 in cbSpeed.
        /// </summary>
        private void FormCANBus_Load(object sender, EventArgs e)
        {
            Globals.CurrentBus = this.canBus;
            binding.DataSource = (Globals.CurrentBus as CANBus).FilterList;
            cbBusType.SelectedIndex = canBus.IsCanFD ? 1 : 0;
            chbNonIso.Checked = canBus.IsCanFDNonIso;
            chbSilentMode.Checked = canBus.SilentMode;
            chbAutodetectSpeed.Checked = canBus.AutoDetect;
            cbUseBitTiming.Checked = canBus.BitTimingProp.UseBitTiming;
            btnBitTiming.Enabled = cbUseBitTiming.Checked;
            LoadComboBox(Globals.XMLProject.BaudRateList, ref cbSpeed, " kbit");
            LoadComboBox(Globals.XMLProject.BaudRateFDList, ref cbFDSpeed, " Mbit");
            LoadComboBox(Globals.XMLProject.BaudRateList, ref cbCANFDSpeed, " kbit", 500);
            SetComboBoxIndex(cbSpeed, (float)canBus.Speed / 1000, "kbit");
            SetComboBoxIndex(cbFDSpeed, (float)canBus.SpeedFD / 1000000, "Mbit");
            // cbCANFDSpeed lists only rates of 500 kbit and up. A nominal speed of 470 kbit or
            // less (integer kbit) selects its first item instead of appending a low rate.
            if(canBus.Speed/1000 > 470)
                SetComboBoxIndex(cbCANFDSpeed, (float)canBus.Speed / 1000, "kbit");
            else
                cbCANFDSpeed.SelectedIndex = 0;
            ErrorMsg = new ErrorLabel(Globals.ApplicationDir + "Warning.png");
            LoadLibrary();
            // Covers the filter tab with the notice when the bus has filters but is not using
            // hardware filters, i.e. the list holds common filters.
            pnlCompatible.Visible = !canBus.UseHwFilters && canBus.FilterList.Count > 0;
            pnlCompatible.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Autodetect disables manual speeds and bit timing and writes UseBitTiming to the bus at
        /// once, without waiting for OK. Unchecking restores bit timing from its checkbox.
        /// </summary>
        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            cbSpeed.Enabled = !chbAutodetectSpeed.Checked;
            cbFDSpeed.Enabled = !chbAutodetectSpeed.Checked && cbBusType.SelectedIndex == 1;
            cbCANFDSpeed.Enabled = !chbAutodetectSpeed.Checked;
            cbUseBitTiming.Enabled = !chbAutodetectSpeed.Checked;
            if (chbAutodetectSpeed.Checked)
            {
                btnBitTiming.Enabled = false;
                canBus.BitTimingProp.UseBitTiming = false;
            }
            else
            {
                btnBitTiming.Enabled = cbUseBitTiming.Checked;
                canBus.BitTimingProp.UseBitTiming = btnBitTiming.Enabled;
            }
            CheckFormAdvanced();
        }

        private void btnBitTiming_Click(object sender, EventArgs e)
        {
            ShowBitTimingForm();
        }
        /// <summary>
        /// Builds the nominal-rate calculator and applies the stored sample point to entry 0. A
        /// TSeg1 of 0 means the entry is unset, so it is filled from the calculator's first
        /// BitTimingList row. For CAN FD the nominal speed is raised to at least 500000, and entry
        /// 1 is handled the same way from SpeedFD.
        /// </summary>
        private void GetBitTimingValues()
        {
            bitTiming = new CANBitTiming();
            if (cbBusType.SelectedIndex == 1)
            {
                bitTiming.HasCanFD = true;
            }
            bitTiming.BitRate = canBus.Speed;
            bitTiming.SetSamplingPoint(ref canBus.BitTimingProp.BitTimingArr[0]);
            if (canBus.BitTimingProp.BitTimingArr[0].TSeg1 == 0)
            {
                canBus.BitTimingProp.BitTimingArr[0].TSeg1 = bitTiming.BitTimingList[0].Tseg1;
                canBus.BitTimingProp.BitTimingArr[0].TSeg2 = (byte)bitTiming.BitTimingList[0].Tseg2;
                canBus.BitTimingProp.BitTimingArr[0].SJW = bitTiming.BitTimingList[0].SJW;
                canBus.BitTimingProp.BitTimingArr[0].BRP = bitTiming.BitTimingList[0].BRP;
            }
            bitTimingFD = null;
            if (canBus.IsCanFD)
            {
                if (canBus.Speed < 500000)
                    canBus.Speed = 500000;
                bitTiming.BitRate = canBus.Speed;

                bitTimingFD = new CANBitTiming();
                if (cbBusType.SelectedIndex == 1)
                {
                    bitTimingFD.HasCanFD = true;
                }
                bitTimingFD.isCANFD = true;
                bitTimingFD.BitRate = canBus.SpeedFD;
                bitTimingFD.SetSamplingPoint(ref canBus.BitTimingProp.BitTimingArr[1]);
                if (canBus.BitTimingProp.BitTimingArr[1].TSeg1 == 0)
                {
                    canBus.BitTimingProp.BitTimingArr[1].TSeg1 = bitTimingFD.BitTimingList[0].Tseg1;
                    canBus.BitTimingProp.BitTimingArr[1].TSeg2 = (byte)bitTimingFD.BitTimingList[0].Tseg2;
                    canBus.BitTimingProp.BitTimingArr[1].SJW = bitTimingFD.BitTimingList[0].SJW;
                    canBus.BitTimingProp.BitTimingArr[1].BRP = bitTimingFD.BitTimingList[0].BRP;
                }
            }
        }
        /// <summary>
        /// Does nothing if the window is already open or there is no bus. It saves the combo speeds
        /// and builds the calculators before opening a non-modal window that shares the bus
        /// BitTimingProp. The window is placed 2 px right of the popup, top-aligned, after Show.
        /// </summary>
        private void ShowBitTimingForm()
        {
            if (formAdvancedFlag)
                return;
            if (canBus == null)
                return;
            formAdvancedFlag = true;
            CheckAutoDetect();
            GetBitTimingValues();
            formCANBusAdvanced = new FormCANBusAdvanced(this);
            formCANBusAdvanced.BitTimingProp = canBus.BitTimingProp;
            formCANBusAdvanced.bitTimingFD = bitTimingFD;
            formCANBusAdvanced.bitTiming = bitTiming;
            int horiOffset = Location.X + Width + 2;
            int vertOffset = Location.Y;
            formCANBusAdvanced.Root = this;
            formCANBusAdvanced.Show();
            formCANBusAdvanced.Location = new Point(horiOffset, vertOffset);
        }

        private void cANBusBindingSource_CurrentChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Also wired to the Click event of all three speed combos, so merely opening a dropdown
        /// closes the bit-timing window.
        /// </summary>
        private void cbSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckFormAdvanced();
        }
        private void cbCANFDSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// UseBitTiming is stored as true only when checked with autodetect off, and that disables
        /// the speed controls; the FD controls also need index 1. The window opens only when the
        /// checkbox has focus, so a user click opens it but Load setting Checked does not.
        /// </summary>
        private void cbUseBitTiming_CheckedChanged(object sender, EventArgs e)
        {
            CheckFormAdvanced();
            btnBitTiming.Enabled = cbUseBitTiming.Checked && !chbAutodetectSpeed.Checked;
            canBus.BitTimingProp.UseBitTiming = btnBitTiming.Enabled;
            cbSpeed.Enabled = !btnBitTiming.Enabled;
            cbCANFDSpeed.Enabled = !btnBitTiming.Enabled;
            cbFDSpeed.Enabled = !btnBitTiming.Enabled && cbBusType.SelectedIndex == 1;
            lCANSpeed.Enabled = !btnBitTiming.Enabled;
            lCanFDSpeed.Enabled = !btnBitTiming.Enabled && cbBusType.SelectedIndex == 1;
            chbNonIso.Enabled = !btnBitTiming.Enabled && cbBusType.SelectedIndex == 1;
            if (cbUseBitTiming.Focused)
                if (cbUseBitTiming.Checked)
                    ShowBitTimingForm();
        }
        void SetBitTimingDefaults()
        {
            canBus.BitTimingProp.BitTimingArr[0].BRP = 1;
            canBus.BitTimingProp.BitTimingArr[0].TSeg1 = 39;
            canBus.BitTimingProp.BitTimingArr[0].TSeg2 = 40;
            canBus.BitTimingProp.BitTimingArr[0].SJW = 16;
            canBus.BitTimingProp.BitTimingArr[1].BRP = 1;
            canBus.BitTimingProp.BitTimingArr[1].TSeg1 = 39;
            canBus.BitTimingProp.BitTimingArr[1].TSeg2 = 40;
            canBus.BitTimingProp.BitTimingArr[1].SJW = 16;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            HidePanels();
        }
        /// <summary>
        /// Rejects an empty ID and any ID whose parsed value equals an existing filter's IDLow. In
        /// edit mode the selected filter's own ID is accepted, so an unchanged ID passes.
        /// </summary>
        private bool ValidateFilter()
        {
            if (tbFromID.Text == "")
            {
                ErrorMsg.ShowError("Add Filter CAN Id", tbFromID);
                return false;
            }
            if (
                (Globals.CurrentBus as CANBus).FilterList.Any(x => x.IDLow == Globals.HexToIntDef(tbFromID.Text)))
            {
                if (SelectedFilter != null && SelectedFilter.IDLow == Globals.HexToIntDef(tbFromID.Text))
                {
                    ErrorMsg.Hide();
                    return true;
                }
                ErrorMsg.ShowError("A filter with this ID was already added", tbFromID);
                return false;
            }
            else
            {
                ErrorMsg.Hide();
                return true;
            }
        }
        /// <summary>
        /// The button caption picks the mode. "Add", set by New, appends a new filter whose Index
        /// is the count before the append (3 filters gives Index 3). "OK", set by Edit, updates
        /// SelectedFilter and closes the panel. IDs above 0xFFF, e.g. 0x1000, are always marked
        /// Extended, and IDHigh equals IDLow, making a single-ID filter. Any add switches the bus
        /// to hardware filters.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (ValidateFilter())
            {
                CANFilter filter;
                if (btnAdd.Text == "Add")
                {
                    filter = new CANFilter();
                }
                else
                {
                    // In edit mode the filter opened with Edit, the one validated above, is changed
                    // in place, so no list insert is needed.
                    filter = SelectedFilter;
                }
                List<CANFilter> FilterList = (Globals.CurrentBus as CANBus).FilterList;
                filter.Active = true;
                filter.Extended = chbExtended.Checked || Globals.HexToIntDef(tbFromID.Text) > 0xFFF;
                filter.Accept = chbAccept.Checked;
                filter.IDLow = Globals.HexToIntDef(tbFromID.Text);
                filter.IDHigh = filter.IDLow;
                filter.Stop = false;
                if (btnAdd.Text == "Add")
                {
                    filter.Index = (uint)FilterList.Count;
                    FilterList.Add(filter);
                }
                else
                {
                    HidePanels();
                }
                LoadFilters();
                canBus.UseHwFilters = true;
                Globals.ShowSummary();
            }
        }
        /// <summary>
        /// Runs every time the filter tab is selected. AutoGenerateColumns is off, so only the
        /// designer columns, bound by DataPropertyName, are shown.
        /// </summary>
        private void TabFilters_Load()
        {
            binding.ResetBindings(true);
            gridHwFilters.AutoGenerateColumns = false;
            gridHwFilters.DataSource = binding;
            pnlLibrary.Visible = false;
            LoadFilters();
            ErrorMsg = new ErrorLabel(Globals.ApplicationDir + "Warning.png");
        }
        /// <summary>
        /// Embeds the DBC library tree, down to message level, in pnlLibrary; picking a message
        /// fills the ID boxes.
        /// </summary>
        void LoadLibrary()
        {
            FrmDBCLibrary = (FormDbcLibrary)FormDbcLibrary.InitInstance(pnlLibrary, LibraryColumns.Tree, LibraryTreeLevel.Message, false, out MultiColumnTreeView treeLib);
            FrmDBCLibrary.LoadLibrary();
            treeLib.AfterSelect += TreeLib_AfterSelect;
        }
        /// <summary>
        /// FilterList is a List&lt;T&gt;, which raises no change events, so the grid shows edits
        /// only after this reset.
        /// </summary>
        void LoadFilters()
        {
            binding.ResetBindings(false);
        }

        /// <summary>
        /// Only level-2 nodes carry a DbcMessage. Both ID boxes get its ID in hex, padded to at
        /// least two digits, e.g. 5 gives "0x05".
        /// </summary>
        private void TreeLib_AfterSelect(object sender, EventArgs e)
        {
            if ((sender as MultiColumnTreeView).SelectedNode.Level == 2)
            {
                DbcMessage dataRow = ((DbcMessage)(sender as MultiColumnTreeView).SelectedNode.TagObject);
                tbFromID.Text = "0x" + dataRow.CANID.ToString("X2");
                tbToID.Text = "0x" + dataRow.CANID.ToString("X2");
            }
        }
        /// <summary>
        /// A null SelectedFilter makes the duplicate check reject every existing ID. The ID boxes
        /// keep their previous text.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            SelectedFilter = null;
            btnAdd.Text = "Add";
            ShowPanelNewFilter();
        }
        /// <summary>
        /// Does nothing without a current row. The "OK" caption makes btnAdd_Click update this
        /// filter in place instead of appending.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gridHwFilters.CurrentRow != null)
            {
                SelectedFilter = gridHwFilters.CurrentRow.DataBoundItem as CANFilter;
                tbFromID.Text = "0x" + SelectedFilter.IDLow.ToString("X2");
                tbToID.Text = "0x" + SelectedFilter.IDHigh.ToString("X2");
                chbAccept.Checked = SelectedFilter.Accept;
                chbExtended.Checked = SelectedFilter.Extended;
                btnAdd.Text = "OK";
                ShowPanelNewFilter();
            }
        }
        /// <summary>
        /// Restores the width to grid plus side buttons: 240 + 36 = 276 at designer sizes.
        /// </summary>
        private void HidePanels()
        {
            pnlNewFilter.Hide();
            pnlLibrary.Hide();
            Width = GridWidth + pnlSide.Width;
        }
        /// <summary>
        /// Widens the form before showing: 240 + 202 = 442 at designer sizes.
        /// </summary>
        private void ShowPanelNewFilter()
        {
            Width = GridWidth + pnlNewFilter.Width;
            pnlNewFilter.Show();
        }

        /// <summary>
        /// The selected filters are copied to a list first, so removing them from FilterList does
        /// not change the sequence being read. When no rows remain, the bus stops using hardware
        /// filters.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gridHwFilters.RowCount > 0)
            {
                foreach (CANFilter filter in gridHwFilters.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as CANFilter).ToList())
                {
                    (Globals.CurrentBus as CANBus).FilterList.Remove(filter);
                }
                LoadFilters();
            }
            if (gridHwFilters.RowCount == 0)
                canBus.UseHwFilters = false;
            Globals.ShowSummary();
        }

        /// <summary>
        /// Shows IDLow in hex with at least three digits: 291 gives "0x123" and 5 gives "0x005".
        /// </summary>
        private void gridHwFilters_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (gridHwFilters.Columns[e.ColumnIndex].Name.Equals("colHwID") && long.TryParse(e.Value.ToString(), out long result))
            {
                e.Value = "0x" + result.ToString("X3");
                e.FormattingApplied = true;
            }
        }

        private void tbFromID_Enter(object sender, EventArgs e)
        {
            LastIDBox = tbFromID;
        }

        /// <summary>
        /// Accepts only hex digits, uppercased, plus Backspace. A typed "x" is rejected, and the
        /// prefix comes from KeyUp instead.
        /// </summary>
        private void tbFromID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Back)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
                e.Handled = !Uri.IsHexDigit(e.KeyChar);
            }
        }

        /// <summary>
        /// Puts a lowercase "0x" in front whenever the text lacks it and moves the caret to the
        /// end, e.g. typing "1" gives "0x1". Erasing everything gets "0x" back on key release.
        /// </summary>
        private void tbFromID_KeyUp(object sender, KeyEventArgs e)
        {
            if ((sender as TextBox).Text.IndexOf("0x") != 0)
            {
                (sender as TextBox).Text = "0x" + (sender as TextBox).Text;
                (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
            }
        }

        /// <summary>
        /// Rebinds the filter grid every time tab 1 is shown; leaving it closes the side panels.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 1)
            {
                TabFilters_Load();
            }
            else
            {
                HidePanels();
            }
        }

        /// <summary>
        /// Opens the library beside the filter panel: 240 + 222 + 202 = 664 wide at designer sizes.
        /// </summary>
        private void btnBrowseDBC_Click(object sender, EventArgs e)
        {
            Width = GridWidth + pnlLibrary.Width + pnlNewFilter.Width;
            pnlLibrary.Show();
        }
    }
}
