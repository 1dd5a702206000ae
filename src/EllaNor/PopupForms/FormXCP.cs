/*
 * Edits the XCP measurements that the logger reads on the current CAN bus and turns them into
 * request messages for that bus. On opening, the form finds the set-up block already in the bus's
 * single-event messages. It reads the master and slave IDs, the entries, the event channel and the
 * prescaler back from that block's raw bytes. Measurements are added from an A2L file and kept in
 * entries. OK packs the entries into ODTs, has OutputMessageListHelper build the command messages,
 * and puts them where the old block was.
 */
using A2lParserLib;
using EllaNor.Busses;
using EllaNor.Forms;
using EllaNor.Objects;
using FennoRel.FileObjects;
using FennoRel.Objects;
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// XCP: A2L measurements that the logger reads from a module over XCP on CAN, on the CAN bus
    /// that is Globals.CurrentBus. The items are packed in order into ODTs of up to 7 bytes, one
    /// CAN data frame each, in one DAQ list on the event channel. OK puts the commands that set up
    /// and start that list (OutputMessageListHelper.LoadXcpFromModuleXml) among the bus's requests
    /// sent once, in place of the set-up already there; the form reads that set-up back when it
    /// opens.
    /// </summary>
    public class FormXCP : MetroForm
    {
        /// <summary>
        /// The bus whose single-event messages hold the set-up; the constructor requires
        /// Globals.CurrentBus to be a CAN bus, since it reads bus.Name.
        /// </summary>
        private readonly CANBus bus;
        /// <summary>
        /// Measurements in packing order; grid rows mirror this list one to one.
        /// </summary>
        private readonly List<ModuleXcpEntry> entries = new List<ModuleXcpEntry>();

        public FormXCP()
        {
            InitializeComponent();
            bus = Globals.CurrentBus as CANBus;
            Text = "XCP " + bus.Name;
            int first = FindSetup(bus.SingleEventMsgs, out int count);
            if (first >= 0)
            {
                OutputMessage connect = bus.SingleEventMsgs[first];
                // The CONNECT request carries both identifiers: CanID is the master and RxIdent
                // the slave.
                tbMasterId.Text = connect.CanID.ToString("X");
                tbSlaveId.Text = connect.RxIdent.ToString("X");
                chbExtended.Checked = connect.CanMsgType == DBCMessageType.Extended;
                foreach (OutputMessage msg in bus.SingleEventMsgs.GetRange(first, count))
                {
                    byte[] d = msg.Data;
                    // WRITE_DAQ: size, address extension, address.
                    if (d[0] == 0xE1)
                        entries.Add(new ModuleXcpEntry { Size = d[2], AddressExtension = d[3], Address = BitConverter.ToUInt32(d, 4) });
                    // SET_DAQ_LIST_MODE: event channel, prescaler.
                    else if (d[0] == 0xE0)
                    {
                        // Bytes 4 and 5 hold the event channel low byte first, so 0x02 and 0x01
                        // give 0x0102, which is 258.
                        numEvent.Value = d[4] | d[5] << 8;
                        // A prescaler of 0 is shown as 1, because numPrescaler's minimum is 1 and
                        // a lower value would throw.
                        numPrescaler.Value = Math.Max((byte)1, d[6]);
                    }
                }
            }
            ShowEntries();
        }

        /// <summary>
        /// The XCP set-up among the requests runs from CONNECT (FF 00) to START_STOP_SYNCH (DD 01).
        /// Returns the index of its first request, or -1 when there is none.
        /// </summary>
        private static int FindSetup(List<OutputMessage> messages, out int count)
        {
            int first = messages.FindIndex(m => IsCommand(m, 0xFF, 0x00));
            // The search for the closing request starts at CONNECT; if there is no CONNECT, or no
            // closing request after it, the result is -1 with count 0.
            int last = first < 0 ? -1 : messages.FindIndex(first, m => IsCommand(m, 0xDD, 0x01));
            // The count includes both ends: CONNECT at 3 and the closing request at 10 give 8
            // messages.
            count = last < 0 ? 0 : last - first + 1;
            return last < 0 ? -1 : first;
        }

        private static bool IsCommand(OutputMessage msg, byte command, byte parameter)
        {
            // Only requests with at least 8 data bytes count, so the byte reads in the constructor
            // stay in range.
            return msg.Data != null && msg.Data.Length >= 8 && msg.Data[0] == command && msg.Data[1] == parameter;
        }

        /// <summary>
        /// An item's name is that of the measurement at its address in the library's A2L files.
        /// </summary>
        private void ShowEntries()
        {
            gridItems.Rows.Clear();
            foreach (ModuleXcpEntry entry in entries)
            {
                // The first measurement in any library A2L file with the same address and address
                // extension names the row; with no match the name is empty.
                A2lMeasurement measurement = Globals.MainProject.Library.A2LFiles.SelectMany(a => a.Measurements)
                    .FirstOrDefault(m => m.Address == entry.Address && m.AddressExtension == entry.AddressExtension);
                gridItems.Rows.Add(measurement?.Name ?? "", "0x" + entry.Address.ToString("X8"), entry.Size);
            }
        }

        private void btnAddItems_Click(object sender, EventArgs e)
        {
            if (dlgOpenA2L.ShowDialog(this) != DialogResult.OK)
                return;
            using (FormAddItems frmAddItems = new FormAddItems())
            {
                // The chosen A2L file is loaded into FormAddItems before that form is shown;
                // cancelling either dialog leaves the entries unchanged.
                frmAddItems.OpenFile(dlgOpenA2L.FileName);
                if (frmAddItems.ShowDialog(this) != DialogResult.OK)
                    return;
                // A new set-up takes the XCP on CAN identifiers of the file (bit 31: extended).
                if (entries.Count == 0 && frmAddItems.A2l.CanIdMaster != 0)
                {
                    // The mask keeps the 29 identifier bits and drops bit 31, which is read
                    // separately as the extended flag.
                    tbMasterId.Text = (frmAddItems.A2l.CanIdMaster & 0x1FFFFFFF).ToString("X");
                    tbSlaveId.Text = (frmAddItems.A2l.CanIdSlave & 0x1FFFFFFF).ToString("X");
                    chbExtended.Checked = (frmAddItems.A2l.CanIdMaster & 0x80000000) != 0;
                }
                foreach (A2lMeasurement m in frmAddItems.SelectedItems)
                    entries.Add(new ModuleXcpEntry { Address = m.Address, AddressExtension = m.AddressExtension, Size = m.Size });
            }
            ShowEntries();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gridItems.CurrentRow == null)
                return;
            // The grid is read-only and rebuilt in entries order, so the current row's index is
            // that entry's index.
            entries.RemoveAt(gridItems.CurrentRow.Index);
            ShowEntries();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // HexNumber accepts digits only, with no "0x" prefix, such as "7E0", which is the form
            // the constructor writes.
            if (!uint.TryParse(tbMasterId.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint masterId)
                || !uint.TryParse(tbSlaveId.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint slaveId))
            {
                MessageBox.Show("Enter the master and slave CAN identifiers in hex.", "XCP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ModuleXcp xcp = new ModuleXcp { MasterId = masterId, SlaveId = slaveId, Extended = chbExtended.Checked, EventChannel = (ushort)numEvent.Value, Prescaler = (byte)numPrescaler.Value };
            // A new ODT starts when the next item would pass the 7 data bytes of a frame.
            int filled = 8;
            foreach (ModuleXcpEntry entry in entries)
            {
                if (filled + entry.Size > 7)
                {
                    xcp.Odts.Add(new ModuleXcpOdt());
                    filled = 0;
                }
                xcp.Odts.Last().Entries.Add(entry);
                filled += entry.Size;
            }
            List<OutputMessage> commands = new List<OutputMessage>();
            OutputMessageListHelper.LoadXcpFromModuleXml(commands, new ModuleXml { Xcp = xcp });
            // The old set-up is located again at this point, because the list may differ from when
            // the form opened.
            int first = FindSetup(bus.SingleEventMsgs, out int count);
            if (first < 0)
                first = bus.SingleEventMsgs.Count;
            bus.SingleEventMsgs.RemoveRange(first, count);
            bus.SingleEventMsgs.InsertRange(first, commands);
            Globals.ProjectSaved = false;
            Globals.ShowSummary();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The upper limits of numEvent (65535) and numPrescaler (255), and the prescaler's minimum
        /// of 1, keep the ushort and byte casts in btnOk_Click in range.
        /// </summary>
        private void InitializeComponent()
        {
            lblMasterId = new Label();
            tbMasterId = new TextBox();
            lblSlaveId = new Label();
            tbSlaveId = new TextBox();
            chbExtended = new CheckBox();
            lblEvent = new Label();
            numEvent = new NumericUpDown();
            lblPrescaler = new Label();
            numPrescaler = new NumericUpDown();
            gridItems = new DataGridView();
            btnAddItems = new Button();
            btnDelete = new Button();
            btnOk = new Button();
            btnCancel = new Button();
            dlgOpenA2L = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)numEvent).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numPrescaler).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridItems).BeginInit();
            SuspendLayout();
            // 
            // lblMasterId
            // 
            lblMasterId.Location = new System.Drawing.Point(8, 11);
            lblMasterId.Size = new System.Drawing.Size(110, 20);
            lblMasterId.Text = "Master ID (hex)";
            // 
            // tbMasterId
            // 
            tbMasterId.Location = new System.Drawing.Point(120, 8);
            tbMasterId.Name = "tbMasterId";
            tbMasterId.Size = new System.Drawing.Size(90, 20);
            tbMasterId.Text = "0";
            // 
            // lblSlaveId
            // 
            lblSlaveId.Location = new System.Drawing.Point(220, 11);
            lblSlaveId.Size = new System.Drawing.Size(100, 20);
            lblSlaveId.Text = "Slave ID (hex)";
            // 
            // tbSlaveId
            // 
            tbSlaveId.Location = new System.Drawing.Point(322, 8);
            tbSlaveId.Name = "tbSlaveId";
            tbSlaveId.Size = new System.Drawing.Size(90, 20);
            tbSlaveId.Text = "0";
            // 
            // chbExtended
            // 
            chbExtended.Location = new System.Drawing.Point(120, 36);
            chbExtended.Name = "chbExtended";
            chbExtended.Size = new System.Drawing.Size(120, 20);
            chbExtended.Text = "Extended IDs";
            // 
            // lblEvent
            // 
            lblEvent.Location = new System.Drawing.Point(8, 65);
            lblEvent.Size = new System.Drawing.Size(110, 20);
            lblEvent.Text = "Event channel";
            // 
            // numEvent
            // 
            numEvent.Location = new System.Drawing.Point(120, 62);
            numEvent.Maximum = 65535;
            numEvent.Name = "numEvent";
            numEvent.Size = new System.Drawing.Size(90, 20);
            // 
            // lblPrescaler
            // 
            lblPrescaler.Location = new System.Drawing.Point(220, 65);
            lblPrescaler.Size = new System.Drawing.Size(100, 20);
            lblPrescaler.Text = "Prescaler";
            // 
            // numPrescaler
            // 
            numPrescaler.Location = new System.Drawing.Point(322, 62);
            numPrescaler.Maximum = 255;
            numPrescaler.Minimum = 1;
            numPrescaler.Name = "numPrescaler";
            numPrescaler.Size = new System.Drawing.Size(90, 20);
            numPrescaler.Value = 1;
            // 
            // gridItems
            // 
            gridItems.AllowUserToAddRows = false;
            gridItems.AllowUserToDeleteRows = false;
            gridItems.Columns.Add("colName", "Item");
            gridItems.Columns.Add("colAddress", "Address");
            gridItems.Columns.Add("colSize", "Bytes");
            gridItems.Columns[0].Width = 200;
            gridItems.Columns[2].Width = 60;
            gridItems.Location = new System.Drawing.Point(8, 92);
            gridItems.Name = "gridItems";
            gridItems.ReadOnly = true;
            gridItems.RowHeadersWidth = 24;
            gridItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridItems.Size = new System.Drawing.Size(404, 180);
            // 
            // btnAddItems
            // 
            btnAddItems.Location = new System.Drawing.Point(8, 280);
            btnAddItems.Name = "btnAddItems";
            btnAddItems.Size = new System.Drawing.Size(90, 23);
            btnAddItems.Text = "Add Items...";
            btnAddItems.Click += btnAddItems_Click;
            // 
            // btnDelete
            // 
            btnDelete.Location = new System.Drawing.Point(104, 280);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(75, 23);
            btnDelete.Text = "Delete";
            btnDelete.Click += btnDelete_Click;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(256, 280);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.Text = "OK";
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(337, 280);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // dlgOpenA2L
            // 
            dlgOpenA2L.Filter = "A2L Files|*.a2l";
            // 
            // FormXCP
            // 
            ClientSize = new System.Drawing.Size(420, 311);
            Controls.AddRange(new Control[] { lblMasterId, tbMasterId, lblSlaveId, tbSlaveId, chbExtended, lblEvent, numEvent, lblPrescaler, numPrescaler, gridItems, btnAddItems, btnDelete, btnOk, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "XCP";
            ((System.ComponentModel.ISupportInitialize)numEvent).EndInit();
            ((System.ComponentModel.ISupportInitialize)numPrescaler).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridItems).EndInit();
            ResumeLayout(false);
        }

        private Label lblMasterId;
        private TextBox tbMasterId;
        private Label lblSlaveId;
        private TextBox tbSlaveId;
        private CheckBox chbExtended;
        private Label lblEvent;
        private NumericUpDown numEvent;
        private Label lblPrescaler;
        private NumericUpDown numPrescaler;
        private DataGridView gridItems;
        private Button btnAddItems;
        private Button btnDelete;
        private Button btnOk;
        private Button btnCancel;
        private OpenFileDialog dlgOpenA2L;
    }
}
