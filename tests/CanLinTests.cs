/*
 * Drives the main window's configuration forms as a user would, through reflection on private
 * handlers and simulated clicks, key presses and drops, and checks which blocks each bus accepts
 * and which settings survive a save and reopen. The helpers at the top find the newest open form
 * of a type, the panel and block button of a bus, drop a toolbox button on a bus, type into grid
 * cells and pick grid rows. Every test runs inside WithMainWindow and reads the current project
 * and forms from Globals. After SaveAndOpen the tests fetch buses again with Bus and assert on
 * those objects, not on the ones they held before.
 */
using EllaNor.Blocks;
using EllaNor.Busses;
using EllaNor.Forms;
using EllaNor.Objects;
using EllaNor.PopupForms;
using EllaNor.xmlObjects;
using FennoRel.FileObjects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static EllaNor.Tests.MainWindowTests;

namespace EllaNor.Tests
{
    public class CanLinTests
    {
        /// <summary>
        /// Instance members of either visibility, so Call can reach private event handlers; static
        /// methods are not matched by these flags.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Looks the method up by name on the runtime type and invokes it, discarding any result.
        /// An unknown name makes GetMethod return null, so Invoke fails with
        /// NullReferenceException; an overloaded name raises AmbiguousMatchException; an exception
        /// thrown inside the handler arrives wrapped in TargetInvocationException.
        /// </summary>
        internal static void Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);

        internal static T Open<T>() where T : Form
        {
            // Lets pending messages run first, so a form shown by the step just before is created
            // and listed by the time it is looked for.
            Application.DoEvents();
            // Searches top-level open forms first and the dock manager's controls after them, and
            // takes the last one that is not disposed, so among forms of one type the one listed
            // last wins. If none matches, Last throws InvalidOperationException.
            return Application.OpenForms.OfType<T>().Concat(Globals.DockManager.ControlsArray.OfType<T>()).Last(f => !f.IsDisposed);
        }

        /// <summary>
        /// The index defaults to 0, so Bus(BusType.Can) is CAN 0 and Bus(BusType.Can, 2) is CAN 2.
        /// </summary>
        static Bus Bus(BusType type, byte index = 0) => Globals.MainProject.GetBus(type, index);

        /// <summary>
        /// Gathers the bus panels of every main panel in the configuration form's private
        /// MainPanels list. Single throws unless exactly one panel shows this bus object.
        /// </summary>
        static SectionBusPanel Panel(Bus bus) => Field<List<SectionMainPanel>>(Globals.FrmConfig, "MainPanels").SelectMany(m => m.BusPanels).Single(p => p.Bus == bus);

        /// <summary>
        /// Buttons whose Block is null are skipped by the null-conditional. Single throws when the
        /// bus shows no block of that type, or more than one.
        /// </summary>
        internal static ConfigButton Block(Bus bus, BlockType type) => Panel(bus).LayoutPanel.Controls.OfType<ConfigButton>().Single(b => b.Block?.Type == type);

        /// <summary>
        /// Drops a toolbox button on the bus's panel, as the mouse does; a file dialog that opens is
        /// given the file.
        /// </summary>
        internal static void Drop(Button tool, Bus bus, string file = null)
        {
            // The DragEventArgs below carries no data, so the dragged tool reaches the drop
            // handler through this global, which has to be set before the drop runs.
            Globals.LastDraggedControl = tool;
            // Copy is passed both as the allowed effects and as the chosen effect.
            Action drop = () => Call(Globals.FrmConfig, "flCAN_DragDropToBus", Panel(bus).LayoutPanel, new DragEventArgs(null, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            // With no file the drop runs directly; with a file it runs under WithDialog, so the
            // file dialog the drop opens is filled in with that file.
            if (file == null)
                drop();
            else
                WithDialog(drop, dialog => OpenInFileDialog(dialog, file));
            // Lets any form opened by the drop be shown before the caller looks for it with Open.
            Application.DoEvents();
        }

        /// <summary>
        /// Types text into a grid cell and leaves it, as the user does.
        /// </summary>
        static void Type(DataGridView grid, int row, int column, string text)
        {
            // The DataGridView indexer takes the column first and the row second.
            grid.CurrentCell = grid[column, row];
            // BeginEdit(true) selects the cell's whole content, so the text set next replaces it
            // rather than being added to it.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // Moving to another cell in the same row ends the edit. Column 0 moves to column 1 and
            // any other column moves to column 0, so Type(grid, 0, 5, "x") leaves row 0 current at
            // column 0.
            grid.CurrentCell = grid[column == 0 ? 1 : 0, row];
            Application.DoEvents();
        }

        [Fact]
        public void CanBlocksComeBackFromTheExportedConfiguration()
        {
            WithMainWindow(form =>
            {
                FormTools tools = Globals.FrmTools;
                // CAN 2 is fetched later; the filter steps below use CAN 0 first.
                CANBus can0 = (CANBus)Bus(BusType.Can), can1 = (CANBus)Bus(BusType.Can, 1);
                // A filter range on CAN 0, entered on the form's first page without choosing
                // hardware filters.
                Drop(tools.btnFilter, can0);
                var filters = Open<FormFilters>();
                Field<TextBox>(filters, "tbFromID").Text = "0x200";
                Field<TextBox>(filters, "tbToID").Text = "0x2FF";
                Field<Button>(filters, "btnAdd").PerformClick();
                Field<Button>(filters, "btnOk").PerformClick();
                CANBus can2 = (CANBus)Bus(BusType.Can, 2);
                Drop(tools.btnFilter, can2);
                filters = Open<FormFilters>();
                // Hardware filters are chosen and the form moves to its next page; only the From
                // ID is given there.
                Field<RadioButton>(filters, "rbHwFilters").Checked = true;
                Call(filters, "btnNext_Click", null, EventArgs.Empty);
                Field<TextBox>(filters, "tbFromID").Text = "0x123";
                Field<Button>(filters, "btnAdd").PerformClick();
                Field<Button>(filters, "btnOk").PerformClick();
                // The filter is on the bus as soon as OK is clicked, before any save.
                Assert.Equal(0x123u, can2.FilterList.Single().IDLow);

                // A left click on the bus button opens that bus's settings form.
                Call(Globals.FrmConfig, "BusButton_MouseClick", Panel(can0).BusButton, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                var busForm = Open<FormCANBus>();
                // The checks after reopening expect CAN FD with a 2 Mbit data speed while the
                // nominal speed stays 500000.
                busForm.cbBusType.SelectedIndex = 1;
                busForm.cbFDSpeed.SelectedItem = "2 Mbit";
                Field<Button>(busForm, "btnOk").PerformClick();

                Drop(tools.btnJ1939, can1);
                var j1939 = Open<FormJ1939>();
                // Source address and PGN are turned on; the destination is left off, and after
                // reopening it reads 0xFF.
                Field<CheckBox>(j1939, "chbSourceAddress").Checked = Field<CheckBox>(j1939, "chbPGN").Checked = true;
                Field<TextBox>(j1939, "tbSourceAddress").Text = "0x21";
                Field<TextBox>(j1939, "tbPGN").Text = "0xFEF1";
                Field<Button>(j1939, "btnOk").PerformClick();

                // The DBC block is dropped with a file, so the file dialog it opens receives
                // sample.dbc.
                Drop(tools.btnDBC, can0, Data("sample.dbc"));
                var dbcForm = Open<FormImportDBC>();
                var signals = Field<DataGridView>(dbcForm, "gridDBC");
                // The first two signal rows are selected and then checked with one button; after
                // reopening exactly EngineSpeed and CoolantTemp are logged.
                signals.Rows[0].Selected = signals.Rows[1].Selected = true;
                Field<ToolStripButton>(dbcForm, "btnCheckSelected").PerformClick();

                Drop(tools.btnTrigger, can0);
                Block(can0, BlockType.Trigger).PerformClick();
                var triggers = Open<FormTrigger>();
                // The Add button is the only button with that text in the form's flow panels; it
                // starts a new trigger, and the single button in the edit panel then confirms it.
                triggers.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "Add").PerformClick();
                Field<TextBox>(triggers, "tbCanId").Text = "0x123";
                Field<TableLayoutPanel>(triggers, "pnlEdit").Controls.OfType<Button>().Single().PerformClick();

                Drop(tools.btnPeriodic, Bus(BusType.Custom));
                var periodic = Open<FormMessages>();
                // Adds one row to the periodic messages grid.
                Call(periodic, "toolStripButton1_Click", null, EventArgs.Empty);
                var grid = Field<DataGridView>(periodic, "gridMessages");
                // The identifier is typed as "18" and comes back as 0x18, and the data "11 22 33"
                // comes back padded to eight bytes with 00.
                Type(grid, 0, Field<DataGridViewColumn>(periodic, "colIdent").Index, "18");
                Type(grid, 0, Field<DataGridViewColumn>(periodic, "colData").Index, "11 22 33");
                grid.CurrentCell = grid[Field<DataGridViewColumn>(periodic, "colCan0").Index, 0];
                // A space key down and up on the CAN 0 check box cell toggles it, and the message
                // later reads Can0 as true.
                Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Space));
                Call(grid, "OnKeyUp", new KeyEventArgs(Keys.Space));
                // The current cell moves off the check box column before the project is saved.
                grid.CurrentCell = grid[0, 0];

                SaveAndOpen(form);

                can0 = (CANBus)Bus(BusType.Can);
                Assert.True(can0.IsCanFD);
                // The nominal speed was never set by this test; it keeps its value through the
                // change to CAN FD and the reopen.
                Assert.Equal(500000ul, can0.Speed);
                Assert.Equal(2000000ul, can0.SpeedFD);
                Assert.Equal(new[] { 0x200u, 0x2FFu }, new[] { can0.FilterList.Single().IDLow, can0.FilterList.Single().IDHigh });
                J1939Filter j = ((CANBus)Bus(BusType.Can, 1)).J1939Filters.Single();
                Assert.Equal(new uint[] { 0x21, 0xFF, 0xFEF1 }, new uint[] { j.SourceAddress, j.DestinationAddress, j.PGN });
                DbcBlock block = can0.Blocks.OfType<DbcBlock>().Single();
                Assert.Equal(new[] { "EngineSpeed", "CoolantTemp" }, block.Dbc.Messages.SelectMany(m => m.Items).Where(i => i.Log).Select(i => i.Name));
                TriggerByCANId condition = (TriggerByCANId)Globals.MainProject.Triggers.Single().Condition;
                Assert.Equal(0x123u, condition.CANId);
                // The trigger's bus is the reopened CAN 0 object itself, not merely a bus with
                // equal settings.
                Assert.Same(can0, condition.Bus);
                OutputMessage message = ((CustomBus)Bus(BusType.Custom)).CanMessages.Single();
                Assert.Equal(0x18u, message.CanID);
                Assert.True(message.Can0);
                Assert.Equal("11 22 33 00 00 00 00 00", message.strData);
                // The DBC block's button is still on CAN 0's panel after reopening.
                Assert.NotNull(Block(can0, BlockType.Dbc));
            });
        }

        [Fact]
        public void BusesRefuseBlocksTheyMayNotHold()
        {
            WithMainWindow(form =>
            {
                FormTools tools = Globals.FrmTools;
                Bus can0 = Bus(BusType.Can), channels = Bus(BusType.Channels), lin = Bus(BusType.Lin);
                // An error block on the channels bus, a DBC block on the LIN bus and a LIN master
                // on CAN 0 are all refused.
                Drop(tools.btnError, channels);
                Drop(tools.btnDBC, lin);
                Drop(tools.btnLINMaster, can0);
                // Once a LogAll block is on CAN 0, neither a J1939 block nor a second LogAll block
                // is added, so the bus holds exactly one block.
                Drop(tools.btnLogAll, can0);
                Drop(tools.btnJ1939, can0);
                Drop(tools.btnLogAll, can0);
                Assert.Empty(channels.Blocks);
                Assert.Empty(lin.Blocks);
                Assert.Equal(BlockType.LogAll, Assert.Single(can0.Blocks).Type);
            });
        }

        [Fact]
        public void LinMasterScheduleTableComesBack()
        {
            WithMainWindow(form =>
            {
                // The LDF is opened into the library directly, so the schedule table form has
                // tables to offer.
                Globals.MainProject.Library.OpenLDFFile(Data("sample.ldf"));
                Drop(Globals.FrmTools.btnLINMaster, Bus(BusType.Lin));
                var tables = Open<FormScheduleTables>();
                var table = Field<ComboBox>(tables, "cbTable");
                table.SelectedIndex = 0;
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // handler for a user's choice is raised by hand.
                Call(table, "OnSelectionChangeCommitted", EventArgs.Empty);
                Call(tables, "btnOk_Click", null, EventArgs.Empty);
                Call(Globals.FrmConfig, "BusButton_MouseClick", Panel(Bus(BusType.Lin)).BusButton, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                var linForm = Open<FormLinBus>();
                // The baud rate typed here comes back as the LIN bus's BitRate after reopening.
                Field<TextBox>(linForm, "tbBaudrate").Text = "19200";
                Field<Button>(linForm, "btnOk").PerformClick();

                SaveAndOpen(form);

                // The three slots come from the first schedule table of sample.ldf, in table
                // order, with their frame names, IDs and delays.
                Assert.Equal(new[] { "DoorStatus", "LampControl", "MasterReq" }, Globals.MainProject.LinTable.Slots.Select(x => x.Frame));
                Assert.Equal(new uint[] { 0x21, 0x12, 0x3C }, Globals.MainProject.LinTable.Slots.Select(x => x.FrameID));
                Assert.Equal(new ushort[] { 10, 15, 20 }, Globals.MainProject.LinTable.Slots.Select(x => x.Delay));
                Assert.Equal(19200, ((LinBus)Bus(BusType.Lin)).BitRate);
                Assert.NotNull(Block(Bus(BusType.Lin), BlockType.LINMaster));
            });
        }

        [Fact]
        public void UdsRequestsComeBackOnTheirBusAndGoWithTheirBlock()
        {
            WithMainWindow(form =>
            {
                CANBus can1 = (CANBus)Bus(BusType.Can, 1);
                Drop(Globals.FrmTools.btnUds, can1);
                // The UDS tool adds a block of type PID, and clicking that block opens the event
                // message form.
                Block(can1, BlockType.PID).PerformClick();
                var uds = Open<FormEventMessage>();
                // Each grid is paired with the request IDs typed into it: one into the single-shot
                // grid and two into the repeating grid.
                foreach (var (grid, ids) in new[] { ("gridSingle", new[] { "7E0" }), ("gridRepeat", new[] { "7E1", "7E2" }) })
                {
                    var rows = Field<DataGridView>(uds, grid);
                    foreach (string id in ids)
                    {
                        // The first button in the flow panel beside the grid adds a row; the
                        // request ID goes into column 0 of the new last row and the response ID
                        // into column 1.
                        rows.Parent.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().First().PerformClick();
                        Type(rows, rows.RowCount - 1, 0, id);
                        Type(rows, rows.RowCount - 1, 1, "7E8");
                    }
                }

                SaveAndOpen(form);

                can1 = (CANBus)Bus(BusType.Can, 1);
                // The IDs are typed without a prefix and come back as hexadecimal values.
                Assert.Equal(new uint[] { 0x7E0 }, can1.SingleEventMsgs.Select(m => m.CanID));
                Assert.Equal(new uint[] { 0x7E1, 0x7E2 }, can1.RepeatEventMsgs.Select(m => m.CanID));
                Assert.All(can1.SingleEventMsgs.Concat(can1.RepeatEventMsgs), m => Assert.Equal(0x7E8u, m.RxIdent));
                // CAN 0 gets none of these messages, so they stay on the bus whose block made
                // them.
                Assert.Empty(((CANBus)Bus(BusType.Can)).SingleEventMsgs);

                var menu = Field<ContextMenuStrip>(Globals.FrmConfig, "cMenuDelete");
                // What a right click on the block does (Mono's ContextMenuStrip.Show leaves SourceControl unset).
                Call(menu, "SetSourceControl", Block(can1, BlockType.PID));
                // Deleting the block through the context menu also removes every single and
                // repeating message it made on CAN 1.
                Call(Globals.FrmConfig, "deleteToolStripMenuItem_Click", menu.Items[0], EventArgs.Empty);
                Assert.Empty(can1.Blocks);
                Assert.Empty(can1.SingleEventMsgs.Concat(can1.RepeatEventMsgs));
            });
        }

        [Fact]
        public void XcpItemsChosenFromAnA2lFileComeBackAsTheirSetUp()
        {
            WithMainWindow(form =>
            {
                CANBus can2 = (CANBus)Bus(BusType.Can, 2);
                Drop(Globals.FrmTools.btnXCP, can2);
                Block(can2, BlockType.XCP).PerformClick();
                var xcp = Open<FormXCP>();
                // Event 3 and prescaler 2 reappear in the mode message and in the form opened
                // after reopening.
                Field<NumericUpDown>(xcp, "numEvent").Value = 3;
                Field<NumericUpDown>(xcp, "numPrescaler").Value = 2;
                // The file dialog takes the file; Add Items gets every item it lists checked.
                string[] listed = null;
                // The handler is called for each dialog the click opens: first the file dialog,
                // then the item list, whose names are recorded before every one is checked.
                WithDialog(() => Field<Button>(xcp, "btnAddItems").PerformClick(), dialog =>
                {
                    if (!(dialog is FormAddItems items))
                    {
                        OpenInFileDialog(dialog, Data("sample.a2l"));
                        return;
                    }
                    var list = Field<CheckedListBox>(items, "lstItems");
                    // Items are listed as A2L measurements; their names are kept so the test can
                    // check what the file offered.
                    listed = list.Items.Cast<A2lParserLib.A2lMeasurement>().Select(m => m.Name).ToArray();
                    for (int i = 0; i < list.Items.Count; i++)
                        list.SetItemChecked(i, true);
                    Field<Button>(items, "btnOk").PerformClick();
                });
                Assert.Equal(new[] { "EngineSpeed", "CoolantTemp", "Odometer", "FuelRate" }, listed);
                Field<Button>(xcp, "btnOk").PerformClick();

                // CONNECT, FREE_DAQ, ALLOC_DAQ, ALLOC_ODT for 2 ODTs (2 + 1 + 4 bytes, then 4),
                // ALLOC_ODT_ENTRY for each, SET_DAQ_PTR and WRITE_DAQ for each item, then the mode
                // (event 3, prescaler 2) and the start.
                string[] setUp = can2.SingleEventMsgs.Select(m => m.strData).ToArray();
                // Every set-up message goes to the bus as a single-shot event message, 17 in all
                // for these four items.
                Assert.Equal(17, setUp.Length);
                Assert.Equal("D4 00 00 00 02 00 00 00", setUp[3]);
                Assert.Equal(new[] { "D3 00 00 00 00 03 00 00", "D3 00 00 00 01 01 00 00" }, setUp.Skip(4).Take(2));
                Assert.Equal("E1 FF 01 01 02 10 00 20", setUp[9]);
                Assert.Equal("E0 10 00 00 03 00 02 00", setUp[14]);
                // Every set-up message uses master ID 0x701, slave ID 0x702 and extended
                // identifiers.
                Assert.All(can2.SingleEventMsgs, m => Assert.Equal((0x701u, 0x702u, DBCMessageType.Extended), (m.CanID, m.RxIdent, m.CanMsgType)));

                SaveAndOpen(form);

                can2 = (CANBus)Bus(BusType.Can, 2);
                // After reopening, the set-up messages are the same and come back in the same
                // order.
                Assert.Equal(setUp, can2.SingleEventMsgs.Select(m => m.strData));
                // A new XCP block on the bus, still there when the closed Configuration panel is
                // built again, opens with the set-up that came back.
                Drop(Globals.FrmTools.btnXCP, can2);
                // Closing the configuration panel and clicking the Configuration button builds it
                // again, with the new XCP block shown on CAN 2.
                Globals.FrmConfig.Close();
                Call(form, "btnConfiguration_Click", null, EventArgs.Empty);
                Block(can2, BlockType.XCP).PerformClick();
                xcp = Open<FormXCP>();
                // The form opened from the new block shows the master and slave IDs, extended
                // flag, event and prescaler of the set-up that came back.
                Assert.Equal(("701", "702", true, 3m, 2m), (Field<TextBox>(xcp, "tbMasterId").Text, Field<TextBox>(xcp, "tbSlaveId").Text, Field<CheckBox>(xcp, "chbExtended").Checked, Field<NumericUpDown>(xcp, "numEvent").Value, Field<NumericUpDown>(xcp, "numPrescaler").Value));
                Assert.Equal(4, Field<DataGridView>(xcp, "gridItems").RowCount);
                Field<Button>(xcp, "btnOk").PerformClick();
                // OK on the reopened form leaves the set-up messages as they were, with none added
                // twice.
                Assert.Equal(setUp, can2.SingleEventMsgs.Select(m => m.strData));
            });
        }

        /// <summary>
        /// Makes row the grid's current row, as a click does; Mono takes a new current cell only
        /// once events have run.
        /// </summary>
        static void Pick(DataGridView grid, int row, int firstColumn = 3)
        {
            // Tries at most three columns, starting at firstColumn, and stops as soon as the
            // current row is the wanted one. With the default of 3, row 1 is tried through cells
            // [3,1], [4,1] and [5,1], running events after each.
            for (int c = firstColumn; c < firstColumn + 3 && grid.CurrentRow?.Index != row; c++)
            {
                grid.CurrentCell = grid[c, row];
                Application.DoEvents();
            }
            // Fails the test if no try made the row current.
            Assert.Equal(row, grid.CurrentRow.Index);
        }

        /// <summary>
        /// Drops a periodic block on the custom bus, adds the given number of rows and returns the
        /// form, its grid and the custom bus's message list, which the tests read again after each
        /// click to see reorders and deletions.
        /// </summary>
        static (FormMessages, DataGridView, List<OutputMessage>) PeriodicForm(int rows)
        {
            Drop(Globals.FrmTools.btnPeriodic, Bus(BusType.Custom));
            var periodic = Open<FormMessages>();
            for (int i = 0; i < rows; i++)
                Click(periodic, "toolStripButton1_Click");
            return (periodic, Field<DataGridView>(periodic, "gridMessages"), ((CustomBus)Bus(BusType.Custom)).CanMessages);
        }

        [Fact]
        public void PeriodicMessagesMoveAndDeleteKeepingTheirChains() => WithMainWindow(form =>
        {
            var (periodic, grid, messages) = PeriodicForm(3);
            // The messages are kept by reference, so the asserts below check order and links
            // without depending on row contents.
            OutputMessage a = messages[0], b = messages[1], c = messages[2];
            Pick(grid, 0);
            // This button moves the current row down: a, at row 0, swaps with b, giving b, a, c.
            Click(periodic, "toolStripButton5_Click");
            Assert.Equal(new[] { b, a, c }, messages);
            Pick(grid, 1);
            // Linking rows 1 and 2 chains them after the row above, so b points to a and a points
            // to c.
            Click(periodic, "btnLink_Click");
            Pick(grid, 2);
            Click(periodic, "btnLink_Click");
            Pick(grid, 2);
            Click(periodic, "btnMoveUp_Click");
            // Moving c up gives b, c, a, and the chain follows the new row order: b points to c, c
            // points to a, and the last message points to 0.
            Assert.Equal(new[] { c.UID, a.UID, (ushort)0 }, messages.Select(m => m.NextOutputID));
            Pick(grid, 1);
            Click(periodic, "toolStripButton5_Click");
            // Moving c back down gives b, a, c, with b pointing to a, a pointing to c, and c
            // ending the chain.
            Assert.Equal(new[] { a.UID, c.UID, (ushort)0 }, messages.Select(m => m.NextOutputID));

            Pick(grid, 1);
            // Deleting a asks for confirmation, answered Yes. Both remaining messages then have
            // NextOutputID 0, so no link is kept across the gap.
            WithDialog(() => Click(periodic, "toolStripButton2_Click"), d => d.DialogResult = DialogResult.Yes);
            Assert.Equal(new[] { b, c }, messages);
            Assert.Equal(new ushort[] { 0, 0 }, messages.Select(m => m.NextOutputID));
            Click(periodic, "toolStripButton1_Click");
            // The new row's UID differs from the two messages left, so three distinct UIDs exist.
            Assert.Equal(3, messages.Select(m => m.UID).Distinct().Count());
        });

        [Fact]
        public void ChainedPeriodicRootKeepsItsSignalsAndTxLogAfterReopening() => WithMainWindow(form =>
        {
            var (periodic, grid, messages) = PeriodicForm(2);
            // Only the first message is sent on CAN 0; the second is linked after it.
            messages[0].Can0 = true;
            Pick(grid, 1);
            Click(periodic, "btnLink_Click");
            Pick(grid, 0);
            // Raising the Advanced cell's click on row 0 opens the signals panel for the chain's
            // root.
            Call(periodic, "gridMessages_CellClick", grid, new DataGridViewCellEventArgs(Field<DataGridViewColumn>(periodic, "colAdvanced").Index, 0));
            var signals = Field<DataGridView>(periodic, "gridSignals");
            signals.Rows.Add();
            // One signal row names the RTC parameter in column 1 and gives 32 in column 2.
            signals[1, 0].Value = "RTC";
            signals[2, 0].Value = 32;
            Click(periodic, "btnOk_Click");

            SaveAndOpen(form);

            messages = ((CustomBus)Bus(BusType.Custom)).CanMessages;
            // After reopening, the root keeps its linked RTC signal, the chained message has none,
            // and only the root logs its transmits.
            Assert.Equal("RTC", ((InternalParam)messages[0].LinkedParameters.Single()).Name);
            Assert.Empty(messages[1].LinkedParameters);
            Assert.Equal(new[] { true, false }, messages.Select(m => m.LogTx));
        });

        [Fact]
        public void MessagesLinkingTheSameSignalKeepTheirOwnStartBits() => WithMainWindow(form =>
        {
            var (periodic, grid, messages) = PeriodicForm(2);
            int advanced = Field<DataGridViewColumn>(periodic, "colAdvanced").Index;
            foreach (int row in new[] { 0, 1 })
            {
                // A click on the row's Advanced cell makes it current, then opens the signals panel.
                grid.CurrentCell = grid[advanced, row];
                Application.DoEvents();
                Call(periodic, "gridMessages_CellClick", grid, new DataGridViewCellEventArgs(advanced, row));
                var signals = Field<DataGridView>(periodic, "gridSignals");
                signals.Rows.Add();
                signals[1, 0].Value = "RTC";
                // Row 0 gets start bit 0 and row 1 gets start bit 16, for the same RTC signal.
                signals[2, 0].Value = row * 16;
                Click(periodic, "btnOk_Click");
            }
            // Each message keeps the start bit it was given, so linking one signal from two
            // messages does not share a single setting between them.
            Assert.Equal(new ushort[] { 0, 16 }, messages.Select(m => ((InternalParam)m.LinkedParameters.Single()).Parameters[0].StartBit));
        });

        /// <summary>
        /// Edit opens the first of two filters; OK after picking the second row changes the first.
        /// </summary>
        static void EditFirstThenPickSecond(Form filters, DataGridView grid, string id)
        {
            // Column 1 is where Pick starts, because this grid's columns differ from the periodic
            // grid's.
            Pick(grid, 0, 1);
            Click(filters, "btnEdit_Click");
            Pick(grid, 1, 1);
            Field<TextBox>(filters, "tbFromID").Text = id;
            // The Add button commits the edit opened at row 0, even though row 1 is current by
            // then.
            Field<Button>(filters, "btnAdd").PerformClick();
        }

        [Fact]
        public void EditChangesTheFilterItOpenedNotTheRowPickedAfter() => WithMainWindow(form =>
        {
            // CAN 3 is used here; the other tests drop filters only on CAN 0 and CAN 2.
            CANBus can3 = (CANBus)Bus(BusType.Can, 3);
            Drop(Globals.FrmTools.btnFilter, can3);
            var filters = Open<FormFilters>();
            // Hardware filters are chosen and the form moves to its next page before the two IDs
            // are added.
            Field<RadioButton>(filters, "rbHwFilters").Checked = true;
            Call(filters, "btnNext_Click", null, EventArgs.Empty);
            foreach (string id in new[] { "0x100", "0x200" })
            {
                Field<TextBox>(filters, "tbFromID").Text = id;
                Field<Button>(filters, "btnAdd").PerformClick();
            }
            EditFirstThenPickSecond(filters, Field<DataGridView>(filters, "gridHwFilters"), "0x150");
            Field<Button>(filters, "btnOk").PerformClick();
            // The first filter changed from 0x100 to 0x150 and the second stayed at 0x200.
            Assert.Equal(new uint[] { 0x150, 0x200 }, can3.FilterList.Select(f => f.IDLow));

            Call(Globals.FrmConfig, "BusButton_MouseClick", Panel(can3).BusButton, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            var busForm = Open<FormCANBus>();
            // The bus settings form's second tab shows the same hardware filter grid, and events
            // are run so the tab is laid out before rows are picked.
            Field<TabControl>(busForm, "tabControl1").SelectedIndex = 1;
            Application.DoEvents();
            EditFirstThenPickSecond(busForm, Field<DataGridView>(busForm, "gridHwFilters"), "0x120");
            // On this form the change reaches the bus's filter list without clicking OK.
            Assert.Equal(new uint[] { 0x120, 0x200 }, can3.FilterList.Select(f => f.IDLow));
        });

        [Fact]
        public void PeriodicMessagesLoadFromTheCloudStandIn()
        {
            // The server script is found two directories above the test data directory, under
            // stubs/CloudServer.
            string serve = Path.Combine(Data(""), "..", "..", "stubs", "CloudServer", "serve.sh");
            // The script runs under bash as a child process without the shell, so the test holds a
            // Process it can kill.
            using (var server = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("bash", serve) { UseShellExecute = false }))
            {
                try
                {
                    // Waits up to 300 tries of 200 ms, about 60 seconds, for a listener on port
                    // 443. If none appears, the test still goes on and its assertions fail.
                    for (int i = 0; !Listening() && i < 300; i++)
                        System.Threading.Thread.Sleep(200);
                    WithMainWindow(form =>
                    {
                        Drop(Globals.FrmTools.btnPeriodic, Bus(BusType.Custom));
                        // This handler loads the periodic messages from the server into the custom
                        // bus.
                        Call(Open<FormMessages>(), "toolStripButton2_Click_1", null, EventArgs.Empty);
                        var messages = ((CustomBus)Bus(BusType.Custom)).CanMessages;
                        Assert.Equal(new[] { "02 01 0C 55 55 55 55 55", "02 01 0D 55 55 55 55 55" }, messages.Select(m => m.strData));
                        Assert.All(messages, m => Assert.Equal(0x7DFu, m.CanID));
                        // The grid of the open periodic form shows both loaded messages.
                        Assert.Equal(2, Field<DataGridView>(Open<FormMessages>(), "gridMessages").RowCount);
                    });
                }
                finally
                {
                    // The server is killed in finally, so it does not keep running after a failed
                    // assertion.
                    server.Kill();
                }
            }
        }

        static bool Listening()
        {
            try
            {
                // The TcpClient constructor connects at once and throws SocketException when
                // nothing accepts the connection; the client is disposed as soon as the connection
                // succeeds.
                using (new System.Net.Sockets.TcpClient("127.0.0.1", 443))
                    return true;
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
        }
    }
}
