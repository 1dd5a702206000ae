/*
 * Drives the configuration view, where a user builds a logger project by dropping toolbox blocks
 * onto bus sections. AddSections builds a Transmitting section and a Logging section whose bus
 * panels each point at a bus of Globals.MainProject; NewProject creates those busses first, while
 * LoadProject rebuilds the panels and then adds one ConfigButton for each stored block. Every add
 * goes through CanAddBlock, which decides which block types a bus accepts and keeps each type to
 * one per bus. AddConfigButton then creates the block in the bus model and wires the click handler
 * that opens its editor. The block to add travels through Globals.LastDraggedControl, and the
 * device buttons show their on or off state through image index and border color.
 */
using FennoRel.Helpers;
using EllaNor.Blocks;
using EllaNor.Busses;
using EllaNor.Objects;
using EllaNor.PopupForms;
using EllaNor.xmlObjects;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static EllaNor.Busses.CANBus;

namespace EllaNor.Forms
{
    public partial class FormConfigScheme : Syncfusion.Windows.Forms.MetroForm
    {
        /// <summary>
        /// Section panels in creation order, Transmitting then Logging. Every lookup of a bus panel
        /// walks this list, and ClearVisualConfig empties it, so any lookup made before AddSections
        /// finds nothing and returns null.
        /// </summary>
        private List<SectionMainPanel> MainPanels;

        // Take focus on mouse activation, or the popup area activation is lost.
        protected override void WndProc(ref Message m)
        {
            // 0x0021 is the Windows WM_MOUSEACTIVATE message, sent when a mouse click is about to
            // activate the window.
            uint WM_MOUSEACTIVATE = 0x0021;
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                // Focus is taken only when the form can accept it and does not already hold it.
                // The message still goes on to the base handler in every case, so normal
                // activation is kept.
                if (CanFocus && !Focused)
                {
                    Focus();
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Double-click alternative to dragging: adds the block that a toolbox button stands for to
        /// the first bus panel that accepts it.
        /// </summary>
        internal void AddBlockDblClick(Button sender)
        {
            // AddBlock reads the block to add from LastDraggedControl, as after a drag.
            Globals.LastDraggedControl = sender;
            // MainPanels is walked from its end, so the Logging section's panels (CAN0 to CAN3,
            // LIN, Channels, in that order) are tried before the Transmitting section's Output
            // panel. A LogAll button therefore lands on CAN0 if CAN0 has no LogAll, Filter or
            // J1939 block, otherwise on CAN1, and so on.
            for (int i = MainPanels.Count - 1; i >= 0; i--)
            {
                foreach (SectionBusPanel busPanel in MainPanels[i].BusPanels)
                {

                    if (CanAddBlock(sender, busPanel))
                    {
                        AddBlock(busPanel);
                        // Returning after the first add means one double-click adds exactly one
                        // block. If no panel accepts the block, nothing is added.
                        return;                        
                    }
                }
            }
        }

        /// <summary>
        /// Collects label and value rows for the project name and for the first two CAN busses, as
        /// InfoRow pairs.
        /// </summary>
        public void UpdateProjectDetails()
        {
            List<InfoRow> items = new List<InfoRow>();
            items.Add(new InfoRow("Project", "")); //0
            items.Add(new InfoRow("Name", Globals.XMLProject.ProjName)); //1
            // Auto detect is shown as text. Otherwise the configured speed is divided by 1000, so
            // a bus speed of 500000 is shown as 500 Kbit.
            string BusSpeed(gfBus bus)
            {
                if(bus.AutoDetect)
                {
                    return "Auto detect";
                }
                return Convert.ToString(bus.CANBusSpeed / 1000) + " Kbit";
            }
            // Only bus indexes 0 and 1 are reported. An index for which BusCANByIdx returns null
            // adds no rows at all.
            for (byte i = 0; i < 2; i++)
            {
                gfBus bus = Globals.XMLProject.BusCANByIdx(i);
                if (bus != null)
                {                                        
                    items.Add(new InfoRow("CAN " + i, ""));
                    // A bus of any other type adds only its CAN header row, with an empty value.
                    if (bus.BusType == BusType.Can)
                    {
                        items.Add(new InfoRow("Bus Type", "CAN"));
                        items.Add(new InfoRow("CAN Speed", BusSpeed(bus)));
                    }
                    else if (bus.BusType == BusType.CANFD)
                    {
                        items.Add(new InfoRow("Bus Type", "CANFD"));
                        items.Add(new InfoRow("CAN Speed", BusSpeed(bus)));
                        // The data-phase speed is divided by 1000 twice, so 2000000 reads as 2
                        // Mbit.
                        items.Add(new InfoRow("CANFD Speed", ((bus.CANFDBusSpeed / 1000) / 1000).ToString() + " Mbit"));
                        items.Add(new InfoRow("Non ISO mode", Convert.ToString(bus.CANFDNonISO)));
                        items.Add(new InfoRow("Silent mode", Convert.ToString(bus.SilentMode)));
                    }
                }
            }
        }

        public FormConfigScheme()
        {
            InitializeComponent();
            // The Encrypt device button stays hidden unless encryption is enabled globally.
            btnEncrypt.Visible = Globals.EnableEncryption;
            // The designer gives btnLogAll the string Tag "LogAll". Replacing it with the enum
            // value lets CanAddBlock and AddConfigButton cast Tag to BlockType when this button
            // serves as the dragged control, as it does in AddLogAllToCan.
            btnLogAll.Tag = BlockType.LogAll;
            // Registers this instance globally so other code can reach the form.
            // FormConfigScheme_FormClosed clears the reference again.
            Globals.FrmConfig = this;
            // The list is created empty and stays empty until AddSections fills it.
            MainPanels = new List<SectionMainPanel>();            
            RefreshTriggerIcon();

        }
        /// <summary>
        /// Disposes each section's bus panels before the section itself, then empties MainPanels.
        /// Both lists are walked from their end.
        /// </summary>
        public void ClearVisualConfig()
        {
            for (int i = MainPanels.Count - 1; i >= 0 ; i--)
            {
                for (int j = MainPanels[i].BusPanels.Count - 1; j >= 0; j--)
                {
                    MainPanels[i].BusPanels[j].Dispose();
                }
                MainPanels[i].BusPanels.Clear();
                MainPanels[i].Dispose();
            }
            MainPanels.Clear();
        }
        //CreateProject
        public void NewProject()
        {
            // The old panels are disposed before the project is cleared and refilled, so no panel
            // is left pointing at a bus of the previous project.
            ClearVisualConfig();
            Globals.MainProject.Clear();
            ManageRDXProject.XMLFile = "";
            // A fresh GUID gives the new project its own identity.
            Globals.MainProject.GUID = Guid.NewGuid();
            Globals.MainProject.LinTable = null;

            //create visual sections
            Globals.MainProject.AddBus(BusType.Can, 0);
            // Four CAN busses, one LIN bus and one Channels bus are created. AddSections later
            // finds each of them by type and index through GetBus, so they must exist before it
            // runs.
            Globals.MainProject.AddBus(BusType.Can, 1);
            Globals.MainProject.AddBus(BusType.Can, 2);
            Globals.MainProject.AddBus(BusType.Can, 3);
            Globals.MainProject.AddBus(BusType.Lin, 0);
            Globals.MainProject.AddBus(BusType.Channels, 0);
            // Partition busses are only created for the Galrevio version type. CanAddBlock and
            // AddConfigButton check the same version type before they treat a bus as a partition
            // bus.
            if (Globals.VersionType == VersionType.Galrevio)
            {
                Globals.MainProject.AddBus(BusType.Partitions, 0);
                Globals.MainProject.AddBus(BusType.Partitions, 1);
                Globals.MainProject.AddBus(BusType.Partitions, 2);
                Globals.MainProject.AddBus(BusType.Partitions, 3);
            }
            // Four custom busses are created, but AddSections gives a panel only to custom bus 0,
            // which it shows as Output.
            Globals.MainProject.AddBus(BusType.Custom, 0);
            Globals.MainProject.AddBus(BusType.Custom, 1);
            Globals.MainProject.AddBus(BusType.Custom, 2);
            Globals.MainProject.AddBus(BusType.Custom, 3);
            // The panels are built now that every bus they look up exists.
            AddSections();

            //set the initial value for live data (given by modelinformation)            
            SetLiveDataButtonState(Globals.MainProject.Logger.SupportLiveData);            

            this.Text = $"Configuration : {"New Project"}";
            RefreshTriggerIcon();
            // Storage settings are reset for the new project. EnableDisableButtons then repaints
            // every device button from the fresh settings, including the SD icon that depends on
            // them.
            SDCard.ResetSettings();
            EnableDisableButtons();
        }

        /// <summary>
        /// Moving over a section re-enables every bus panel that CheckPossibleConfigurations may
        /// have disabled, unless a config button click is in progress.
        /// </summary>
        private void LayoutPanel_MouseEnter(object sender, EventArgs e)
        {
                        if (!Globals.ConfigButtonClicked)
            {
                EnableBusPanels();
            }

        }

        private void flCAN_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag over a bus panel is accepted as a copy. Whether the block may actually be
            // added is decided at drop time by CanAddBlock.
            e.Effect = DragDropEffects.Copy;
        }
        /// <summary>
        /// Adds the block held in Globals.LastDraggedControl to the panel and opens that block's
        /// editor at once. Callers must first set LastDraggedControl to a button whose Tag is a
        /// BlockType.
        /// </summary>
        private void AddBlock(SectionBusPanel busPanel)
        {
            // Any added block marks the project as unsaved.
            Globals.ProjectSaved = false;

            ConfigButton button = AddConfigButton(busPanel, Globals.LastDraggedControl as Button);
            if (button.Block.Type == BlockType.Dbc)
            {
                // A DBC block loads its file through the project library and then opens the docked
                // DBC view. If the dialog is cancelled, the block stays on the bus without a DBC.
                if (dlgOpenDBC.ShowDialog() == DialogResult.OK)
                {
                    ((DbcBlock)button.Block).Dbc = Globals.MainProject.Library.OpenDBCFile(dlgOpenDBC.FileName);
                    CreateDBCForm(button);
                }
            }
            else if (button.Block.Type == BlockType.A2l)
            {
                if (dlgOpenA2L.ShowDialog() == DialogResult.OK)
                {
                    // An A2L block opens the item picker on the chosen file.
                    SelectItems(dlgOpenA2L.FileName);
                }
            }
            else if (button.Block.Type == BlockType.DAQ)
            {
                // The remaining types reuse their click handlers, passing the new button as sender
                // so each handler can read its ParentBus.
                BtnSnapshotClick(button, EventArgs.Empty);
            } else if (button.Block.Type == BlockType.Filter)
            {
                btnFilter_Click(button, EventArgs.Empty);
            } else if (button.Block.Type == BlockType.J1939)
            {
                BtnJ1939_Click(button, EventArgs.Empty);
            } else if (button.Block.Type == BlockType.DigitalInput)
            {
                BtnDigitalIn_Click(button, EventArgs.Empty);
            } else if (button.Block.Type == BlockType.Accelerometer)
            {
                BtnAccel_Click(button, EventArgs.Empty);
            } else if (button.Block.Type == BlockType.Gyro)
            {
                BtnGyro_Click(button, EventArgs.Empty);
            } else if (button.Block.Type == BlockType.GNSS)
            {
                BtnGNSS_Click(button, EventArgs.Empty);
            } else if (button.Block.Type == BlockType.ADC)
            {
                BtnAnalog_Click(button, EventArgs.Empty);
            } else if (button.Block.Type == BlockType.Periodic)
            {
                BtnPeriodicMsgClick(button, EventArgs.Empty);
            } else if (button.Block.Type == BlockType.InternalParam)
            {
                BtnInternalParamClick(button, EventArgs.Empty);
            } else if (button.Block.Type == BlockType.Encrypt)
            {
                BtnEncryptClick(button, EventArgs.Empty);
            } else if (button.Block.Type == BlockType.FTP)
            {
                BtnFTPClick(button, EventArgs.Empty);
            } else if (button.Block.Type == BlockType.LINMaster)
            {
                BtnLinMasterClick(button, EventArgs.Empty);
            }
            // The dragged control is cleared once the block is placed; every add path sets it
            // again before use.
            Globals.LastDraggedControl = null;
            busPanel.DragImage.Visible = false;
            // Only CAN and LIN panels have a Bus button. It is shown here because the bus now
            // holds a block.
            if (busPanel.BusButton != null)
            {
                busPanel.BusButton.Show();
            }
            // The summary is refreshed after every add.
            Globals.ShowSummary();
        }

        /// <summary>
        /// Sets Globals.CurrentBus first, as most block editors here do, so that shared value names
        /// the block's bus when the snapshot view opens.
        /// </summary>
        private void BtnSnapshotClick(object sender, EventArgs empty)
        {
            var button = sender as ConfigButton;
            Globals.CurrentBus = button.ParentBus;
            Globals.FormMain.ShowSnapshotsForm();
        }

        void BtnFTPClick(object sender, EventArgs empty)
        {
            // The sender must be a ConfigButton, because its ParentBus becomes the current bus.
            var button = sender as ConfigButton;
            Globals.CurrentBus = button.ParentBus;
            // The Upload block opens the popup as the Upload device button does, with its checks:
            // the popup needs an FTP profile to enable.
            btnFTP_Click(button, empty);
        }

        /// <summary>
        /// Serves both the Encrypt device button and Encrypt blocks. Nothing opens until at least
        /// one encryption key exists.
        /// </summary>
        private void BtnEncryptClick(object sender, EventArgs empty)
        {
            if (!Globals.HasEncryptionKeys())
            {
                MessageBox.Show("No Encryption keys found. Please add keys from Tools -> Encryption Manager", "Missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var button = sender as Button;
            // Popups open just right of the clicked button: its top-left corner shifted by Width +
            // 1 pixels, in screen coordinates. A 59 pixel wide button at screen (100, 400) puts
            // the popup at (160, 400).
            FormHelper.ShowAtPoint(new FormEncryptionOptions(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        private void BtnInternalParamClick(object sender, EventArgs empty)
        {
            var button = sender as ConfigButton;
            Globals.CurrentBus = button.ParentBus;
            // The internal parameter popup opens beside the block after CurrentBus is set to the
            // block's bus.
            FormHelper.ShowAtPoint(new FormInternalParam(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        #region cfgButtonClicks        

        /// <summary>
        /// Drop handler for a layout panel: it re-enables all bus panels, then adds the block if
        /// the target bus accepts it. The sender is the panel's FlowLayoutPanel, whose Parent must
        /// be the SectionBusPanel.
        /// </summary>
        private void flCAN_DragDrop(object sender, DragEventArgs e)
        {
            EnableBusPanels();
            //check if block can be added
            if ((Globals.LastDraggedControl is Button) && (CanAddBlock((Button)Globals.LastDraggedControl, ((SectionBusPanel)(sender as FlowLayoutPanel).Parent))))
            {
                AddBlock(((SectionBusPanel)(sender as FlowLayoutPanel).Parent));
            }
        }

        private void BtnAnalog_Click(object sender, EventArgs empty)
        {
            var button = sender as ConfigButton;
            Globals.CurrentBus = button.ParentBus;
            // The analog channel popup opens beside the block, with CurrentBus set to its bus.
            FormHelper.ShowAtPoint(new FormAnalog(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        private void BtnDigitalIn_Click(object sender, EventArgs e)
        {
            var button = sender as ConfigButton;
            Globals.CurrentBus = button.ParentBus;
            // The digital input popup opens beside the block, with CurrentBus set to its bus.
            FormHelper.ShowAtPoint(new FormDigitalIn(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        /// <summary>
        /// Reuses the DBC view stored in EditForm. With no view yet, or a disposed one, a new view
        /// is created; a live view is brought to the front.
        /// </summary>
        private void BtnDBC_Click(object sender, EventArgs e)
        {
            Globals.CurrentBus = (sender as ConfigButton).ParentBus;
            if ((sender as ConfigButton).EditForm == null)
            {
                CreateDBCForm(sender as ConfigButton);

            }
            else if (!((sender as ConfigButton).EditForm).IsDisposed)
            {
                (sender as ConfigButton).EditForm.BringToFront();
            }
            else
            {
                CreateDBCForm(sender as ConfigButton);
            }
        }

        private void CreateDBCForm(ConfigButton dbcButton)
        {
            // Hosts the DBC view as a child form managed by the dock manager and floated as a
            // window. The form is stored on the button before it is shown, so BtnDBC_Click can
            // find it later.
            FormImportDBC frmDBC = new FormImportDBC();
            frmDBC.dbcBlock = dbcButton.Block as DbcBlock;            
            dbcButton.EditForm = frmDBC;

            // The form is made non-top-level before it is handed to the dock manager.
            frmDBC.TopLevel = false;
            Globals.DockManager.SetEnableDocking(frmDBC, true);
            Globals.DockManager.SetAllowFloating(frmDBC, true);
            // The dock label is the DBC file name without its folders, so the block's Dbc must
            // already be set. AddBlock only calls this method after a file was opened.
            Globals.DockManager.SetDockLabel(frmDBC, Path.GetFileName(frmDBC.dbcBlock.Dbc.FileName));
            Point PointToScreen = frmDBC.PointToScreen(frmDBC.Location);

            frmDBC.ShowDBCInGrid();            
            // The window floats at 1040 by 550 pixels, 30 pixels above the screen point computed
            // before the grid was filled.
            Globals.DockManager.FloatControl(frmDBC, new Rectangle(new Point(PointToScreen.X, PointToScreen.Y - 30), new Size(1040, 550)));
        }

        private void BtnA2L_Click(object sender, EventArgs e)
        {
            Globals.CurrentBus = (sender as ConfigButton).ParentBus;
            // Opens the item picker on the file name stored on the block's button.
            SelectItems((sender as ConfigButton).FileName);
        }

        private void SelectItems(string fileName)
        {
            FormAddItems frmAddItems = new FormAddItems();
            frmAddItems.OpenFile(fileName);
            // The picker is shown modeless, so this call returns at once and yields no selection.
            frmAddItems.Show();//no return            
        }
        #endregion

        /// <summary>
        /// Creates the on-screen button for a toolbox button and, when the panel has a bus, the
        /// matching block in that bus model; the source button's Tag must hold a BlockType. Each
        /// block type gets the click handler that opens its editor. LogAll, LogErrors and LINLogAll
        /// get no handler and set a flag on the bus instead.
        /// </summary>
        public ConfigButton AddConfigButton(SectionBusPanel busPanel, Button sourceButton)
        {

            ConfigButton button;
            // The new button copies the toolbox button. It is placed in the panel's flow layout
            // and gets the delete context menu, which deleteToolStripMenuItem_Click relies on to
            // find it.
            button = new ConfigButton(sourceButton);
            button.Parent = busPanel.LayoutPanel;
            button.ContextMenuStrip = cMenuDelete;
            if (busPanel.Bus != null)
            {
                // The bus creates the block from the type in Tag. The block is kept on the button
                // so the delete handler and the editors can reach it.
                button.Block = busPanel.Bus.AddBlock((BlockType)sourceButton.Tag);
                button.ParentBus = busPanel.Bus;
                if ((BlockType)sourceButton.Tag == BlockType.Dbc)
                {
                    button.Click += new EventHandler(BtnDBC_Click);
                } else
                if ((BlockType)sourceButton.Tag == BlockType.A2l)
                {
                    button.Click += new EventHandler(BtnA2L_Click);
                } else
                if ((BlockType)sourceButton.Tag == BlockType.LogAll)
                {
                    // For a LogAll block, the bus flag is set as well as the block being added.
                    // Only CAN busses, and partition busses in the Galrevio version, carry that
                    // flag.
                    if (busPanel.Bus.Type == BusType.Can)
                    {
                        ((CANBus)busPanel.Bus).LogAll = true;
                    }
                    else if (busPanel.Bus.Type == BusType.Partitions && Globals.VersionType == VersionType.Galrevio)
                    {
                        ((PartitionBus)busPanel.Bus).LogAll = true;
                    }
                } else
                if ((BlockType)sourceButton.Tag == BlockType.LogErrors)
                {
                    ((CANBus)busPanel.Bus).LogErrors = true;
                }
                else if ((BlockType)sourceButton.Tag == BlockType.PID)
                {
                    button.Click += new EventHandler(BtnUDS_Click);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.Filter)
                {
                    button.Click += new EventHandler(btnFilter_Click);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.Trigger)
                {
                    button.Click += new EventHandler(BtnTrigger_Click);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.J1939)
                {
                    button.Click += new EventHandler(BtnJ1939_Click);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.ADC)
                {
                    button.Click += new EventHandler(BtnAnalog_Click);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.DigitalInput)
                {
                    button.Click += new EventHandler(BtnDigitalIn_Click);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.Accelerometer)
                {
                    button.Click += new EventHandler(BtnAccel_Click);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.Gyro)
                {
                    button.Click += new EventHandler(BtnGyro_Click);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.GNSS)
                {
                    button.Click += new EventHandler(BtnGNSS_Click);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.Periodic)
                {
                    button.Click += new EventHandler(BtnPeriodicMsgClick);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.DAQ)
                {
                    button.Click += new EventHandler(BtnSnapshotClick);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.InternalParam)
                {
                    button.Click += new EventHandler(BtnInternalParamClick);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.Encrypt)
                {
                    button.Click += new EventHandler(BtnEncryptClick);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.FTP)
                {
                    button.Click += new EventHandler(BtnFTPClick);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.LINLogAll)
                {
                    if (busPanel.Bus.Type == BusType.Lin)
                    {
                        ((LinBus)busPanel.Bus).LogAll = true;
                    }
                }
                else if ((BlockType)sourceButton.Tag == BlockType.LINMaster)
                {
                    // A LIN master block also marks the project as having a LIN master;
                    // deleteToolStripMenuItem_Click clears that mark again.
                    Globals.MainProject.SetLinMaster(true);
                    button.Click += new EventHandler(BtnLinMasterClick);
                }
                else if ((BlockType)sourceButton.Tag == BlockType.XCP)
                {
                    button.Click += new EventHandler(BtnXCPClick);
                }

                Globals.ToolTip.SetToolTip(button, "Right mouse click to delete from configuration");
                button.MouseEnter += new EventHandler(btnOn_MouseEnter);
                button.MouseLeave += new EventHandler(btnOn_MouseLeave);
                // A block added to the Channels panel may widen it, because that panel grows once
                // it holds more than four blocks.
                if (busPanel.CaptionLabel.Text == "Channels")
                {
                    ResizeChannelsSection();
                }
            }
            // The block's caption is set from the button text.
            button.Block.Caption = button.Text;
            return button;

        }

        private void BtnUDS_Click(object sender, EventArgs e)
        {
            Globals.CurrentBus = (sender as ConfigButton).ParentBus;
            // A PID block opens the event message view for its bus.
            Globals.FormMain.ShowEventMsgForm();
        }


        private void BtnXCPClick(object sender, EventArgs e)
        {
            Globals.CurrentBus = (sender as ConfigButton).ParentBus;
            var button = sender as Button;
            // The XCP popup opens beside the block, with CurrentBus set to its bus.
            FormHelper.ShowAtPoint(new FormXCP(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        private void BtnLinMasterClick(object sender, EventArgs e)
        {
            var button = sender as Button;
            // Opens the schedule table popup beside the button.
            FormHelper.ShowAtPoint(new FormScheduleTables(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        /// <summary>
        /// Handles Delete from a config button's context menu. The menu's SourceControl is the
        /// button that was right-clicked, and it must be a ConfigButton.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //get the control
            var dd = (ContextMenuStrip)(sender as ToolStripItem).Owner;
            var button = (ConfigButton)dd.SourceControl;
            //check if it could be deleted.
            if ((button.Block.Type == BlockType.DigitalInput) && Globals.MainProject.IsDigitalUsedInTriggers(false))
            {
                // A digital input block cannot be removed while triggers use digital channels.
                MessageBox.Show("Cannot delete. Digital channels are used for triggers.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (button.Block.Type == BlockType.LINMaster)
            {
                Globals.MainProject.SetLinMaster(false);
            }
            // The block leaves the bus model before its button leaves the panel, so
            // ShowHideBusButton sees the bus as it now is.
            button.Block.ParentBus.RemoveBlock(button.Block);

            //delete config panel
            button.Parent.Controls.Remove(button);
            button.Dispose();
            // A bus emptied by this delete loses its Bus button and, for CAN, its filter list and
            // hardware filter flag.
            ShowHideBusButton();
            Globals.ShowSummary();

        }

        //Add tool tip to the config buttons
        private void btnOn_MouseEnter(object sender, EventArgs e)
        {
            // Hovering a config button passes it to the shared hint display; leaving passes null.
            Globals.OnHint(sender);
        }

        private void btnOn_MouseLeave(object sender, EventArgs e)
        {
            Globals.OnHint(null);
        }
        private void btnUSB_MouseEnter(object sender, EventArgs e)
        {
            Globals.OnHint(sender);
        }

        private void AllbtnCANBus_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            // The text "CAN0" gives 0; any other text, CAN1 included, gives 1.
            int CANIndex = button.Text == "CAN0" ? 0 : 1;
            // The bus is found through the panels by index; GetCANBus returns null for an index
            // that no panel holds.
            FormHelper.ShowAtPoint(new FormCANBus() {
                canBus = (CANBus)GetCANBus(CANIndex)
            }, button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        private void btnLINBus_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            FormHelper.ShowAtPoint(new FormLinBus() {
                linBus = GetLinBus()
            }, button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        /// <summary>
        /// Rebuilds the sections for the project already in Globals.MainProject and adds a config
        /// button for each stored block, then refreshes every indicator. The result is always true.
        /// </summary>
        public bool LoadProject()
        {
            ClearVisualConfig();
            AddSections();
            // A freshly loaded project matches its file, so it starts out saved.
            Globals.ProjectSaved = true;
            FlowLayoutPanel busPanel = null;
            //set the value for live data
            SetLiveDataButtonState(Globals.MainProject.Logger.SupportLiveData);            

            foreach (Bus project_bus in Globals.MainProject.Busses)
            {
                // A bus without a panel of its own (custom busses 1 to 3) places no blocks.
                busPanel = null;
                //select the right flow panel
                foreach (SectionMainPanel mainPanels in MainPanels)
                {
                    foreach (SectionBusPanel busPanels in mainPanels.BusPanels)
                    {
                        // A bus matches the panel that holds that same bus. Busses without a panel
                        // leave busPanel null and are skipped.
                        if (busPanels.Bus == project_bus)
                        {
                            busPanel = busPanels.LayoutPanel;
                            break;
                        }
                    }
                }
                if (busPanel != null)
                {

                    //insert blocks
                    foreach (BaseBlock block in project_bus.Blocks)
                    {
                        ConfigButton button = null;
                        // A toolbox form is created for each block only to read the image index
                        // and caption of its buttons, so loaded buttons look like dragged ones. It
                        // is disposed after use.
                        FormTools toolsVersion = new FormTools();
                        if (block.Type == BlockType.LogAll)
                        {
                            // LogAll and LogErrors buttons get no click handler; their effect
                            // comes from the flag on the bus.
                            button = new ConfigButton(imageList24, toolsVersion.btnLogAll.ImageIndex, toolsVersion.btnLogAll.Text);
                        }
                        else if (block.Type == BlockType.LogErrors)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnError.ImageIndex, toolsVersion.btnError.Text);
                        }
                        else
                    if (block.Type == BlockType.Filter)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnFilter.ImageIndex, toolsVersion.btnFilter.Text);
                            button.Click += new EventHandler(btnFilter_Click);
                        } else
                    if (block.Type == BlockType.PID)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnUds.ImageIndex, toolsVersion.btnUds.Text);
                            button.Click += new EventHandler(BtnUDS_Click);
                        }
                        else if (block.Type == BlockType.Dbc)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnDBC.ImageIndex, toolsVersion.btnDBC.Text);
                            button.Click += new EventHandler(BtnDBC_Click);
                        }
                        else if (block.Type == BlockType.Trigger)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnTrigger.ImageIndex, toolsVersion.btnTrigger.Text);
                            button.Click += new EventHandler(BtnTrigger_Click);

                        }
                        else if (block.Type == BlockType.J1939)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnJ1939.ImageIndex, toolsVersion.btnJ1939.Text);
                            button.Click += new EventHandler(BtnJ1939_Click);
                        }
                        else if (block.Type == BlockType.ADC)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnAnalog.ImageIndex, toolsVersion.btnAnalog.Text);
                            button.Click += new EventHandler(BtnAnalog_Click);
                        }
                        else if (block.Type == BlockType.DigitalInput)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnDigital.ImageIndex, toolsVersion.btnDigital.Text);
                            button.Click += new EventHandler(BtnDigitalIn_Click);
                        } else if (block.Type == BlockType.Accelerometer)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnAccelerometer.ImageIndex, toolsVersion.btnAccelerometer.Text);
                            button.Click += new EventHandler(BtnAccel_Click);
                        }
                        else if (block.Type == BlockType.Gyro)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnGyro.ImageIndex, toolsVersion.btnGyro.Text);
                            button.Click += new EventHandler(BtnGyro_Click);
                        }
                        else if (block.Type == BlockType.GNSS)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnGNSS.ImageIndex, toolsVersion.btnGNSS.Text);
                            button.Click += new EventHandler(BtnGNSS_Click);
                        }
                        else if (block.Type == BlockType.Periodic)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnPeriodic.ImageIndex, toolsVersion.btnPeriodic.Text);
                            button.Click += new EventHandler(BtnPeriodicMsgClick);
                        }
                        else if (block.Type == BlockType.InternalParam)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnParam.ImageIndex, toolsVersion.btnParam.Text);
                            // Some types get a few extra pixels of width over what ConfigButton
                            // picks, and the LIN master button gets a fixed 62.
                            button.Width = button.Width + 2;
                            button.Click += new EventHandler(BtnInternalParamClick);
                        }
                        else if (block.Type == BlockType.Encrypt)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnSnapshot.ImageIndex, toolsVersion.btnSnapshot.Text);
                            button.Width = button.Width + 2;
                            button.Click += new EventHandler(BtnEncryptClick);
                        }
                        else if (block.Type == BlockType.FTP)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnFTP.ImageIndex, toolsVersion.btnFTP.Text);
                            button.Width = button.Width + 2;
                            button.Click += new EventHandler(BtnFTPClick);
                        }
                        else if (block.Type == BlockType.DAQ)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnSnapshot.ImageIndex, toolsVersion.btnSnapshot.Text);
                            button.Width = button.Width + 5;
                            button.Click += new EventHandler(BtnSnapshotClick);
                        }
                        else if (block.Type == BlockType.XCP)
                        {
                            button = new ConfigButton(imageList24, toolsVersion.btnXCP.ImageIndex, toolsVersion.btnXCP.Text);
                            button.Click += new EventHandler(BtnXCPClick);
                        }

                        //lin
                        if (block.Type == BlockType.LINLogAll)
                        {
                            // LIN blocks are tested in a separate if chain. For a block the first
                            // chain already handled, neither branch here matches, so button keeps
                            // its value.
                            button = new ConfigButton(imageList24, toolsVersion.btnLinLogAll.ImageIndex, toolsVersion.btnLinLogAll.Text);
                        }
                        else if (block.Type == BlockType.LINMaster)
                        {
                            // Loading a LIN master block sets the project's LIN master flag, just
                            // as adding one does.
                            Globals.MainProject.SetLinMaster(true);
                            button = new ConfigButton(imageList24, toolsVersion.btnLINMaster.ImageIndex, toolsVersion.btnLINMaster.Text);
                            button.Width = 62;
                            button.Click += new EventHandler(BtnLinMasterClick);
                        }                        

                        if (button != null)
                        {
                            // Unlike AddConfigButton, the block already exists, so it is assigned
                            // to the button rather than created by the bus.
                            button.ParentBus = project_bus;
                            button.Parent = busPanel;
                            button.Block = block;
                            block.Caption = button.Text;
                            button.ContextMenuStrip = cMenuDelete;
                        }
                        toolsVersion.Dispose();
                        Globals.ToolTip.SetToolTip(button, "Right mouse click to delete from configuration");
                        button.MouseEnter += new EventHandler(btnOn_MouseEnter);
                        button.MouseLeave += new EventHandler(btnOn_MouseLeave);

                    }
                }


            }
            // Runs once all buttons exist: Bus buttons are shown or hidden, device buttons
            // repainted, the Channels panel sized and CAN bus icons set from their filter state.
            ShowHideBusButton();
            RefreshTriggerIcon();
            EnableDisableButtons();
            ResizeChannelsSection();
            ChangeBusIcons();
            return true;
        }

        /// <summary>
        /// Shows each bus panel's Bus button while its bus holds blocks and hides it when the bus
        /// is empty.
        /// </summary>
        void ShowHideBusButton()
        {
            foreach (SectionMainPanel mainPanels in MainPanels)
            {
                foreach (SectionBusPanel busPanels in mainPanels.BusPanels)
                {
                    if (busPanels.Bus.BusEmpty())
                    {
                        busPanels.BusButton?.Hide();
                        // An emptied CAN bus also gets its filter list cleared, hardware filtering
                        // turned off and the plain bus icon back.
                        if (busPanels.Bus is CANBus)
                        {
                            ((CANBus)busPanels.Bus).FilterList.Clear();
                            ((CANBus)busPanels.Bus).UseHwFilters = false;
                            busPanels.BusButton.ImageIndex = Globals.image_bus;
                        }
                    }
                    else
                    {
                        busPanels.BusButton?.Show();
                    }
                }
            }
        }

        private void BtnPeriodicMsgClick(object sender, EventArgs e)
        {
            // Opens the periodic message view of the main form.
            Globals.FormMain.ShowPeriodicMsgForm();
        }

        #region arangeCanElements

        private void btnSDCard_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            // The storage popup opens beside the SD card button.
            FormHelper.ShowAtPoint(new FormSDCard(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            var button = sender as ConfigButton;
            Globals.CurrentBus = button.ParentBus;
            // The filter popup opens beside the block, with CurrentBus set to its bus.
            FormHelper.ShowAtPoint(new FormFilters(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }
        #endregion

        ///////////////////////////////////////////////////////////////////////            

        public void EnableBusPanels()
        {

            // Clears the click flag so the mouse-enter handlers go back to re-enabling panels,
            // then enables every bus panel.
            Globals.ConfigButtonClicked = false;
            foreach (SectionMainPanel mainPanels in MainPanels)
            {
                foreach (SectionBusPanel busPanels in mainPanels.BusPanels)
                {
                    busPanels.Enabled = true;
                }
            }

        }

        private void FormConfigScheme_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops the global reference set in the constructor.
            Globals.FrmConfig = null;
        }

        public void DoDock()
        {

        }
        /// <summary>
        /// Used while a toolbox block is picked up. Each bus panel is enabled only if CanAddBlock
        /// accepts the block there, which shows the user where it may go.
        /// </summary>
        public void CheckPossibleConfigurations(Button cfgButton)
        {
            foreach (SectionMainPanel mainPanels in MainPanels)
            {
                foreach (SectionBusPanel busPanels in mainPanels.BusPanels)
                {
                    busPanels.Enabled = CanAddBlock(cfgButton, busPanels);
                }
            }
        }

        /// <summary>
        /// Decides whether a bus panel may take the block type stored in cfgButton.Tag. The rules
        /// depend on the kind of bus, and no bus takes the same type twice.
        /// </summary>
        private static bool CanAddBlock(Button cfgButton, SectionBusPanel panel)
        {

            Bus cLB = panel.Bus;
            if (cLB != null)
            {
                // First rule for any bus: a block type already on the bus is refused.
                foreach (var block in cLB.Blocks)
                {
                    if (block.Type == (BlockType)cfgButton.Tag)
                    {
                        return false;
                    }
                }
            }

            //Can Bus
            if (panel.Bus is CANBus)
            {
                // A CAN bus takes only LogAll, LogErrors, Filter, J1939, XCP, PID, DBC and Trigger.
                bool result = ((BlockType)cfgButton.Tag == BlockType.LogAll)
                    || ((BlockType)cfgButton.Tag == BlockType.Dbc)
                    || ((BlockType)cfgButton.Tag == BlockType.Trigger)
                    || ((BlockType)cfgButton.Tag == BlockType.LogErrors)
                    || ((BlockType)cfgButton.Tag == BlockType.Filter)
                    || ((BlockType)cfgButton.Tag == BlockType.J1939)
                    || ((BlockType)cfgButton.Tag == BlockType.XCP)
                    || ((BlockType)cfgButton.Tag == BlockType.PID);

                // A CAN bus additionally treats LogAll, Filter and J1939 as mutually exclusive, so
                // a bus holding a Filter refuses LogAll, and the reverse.
                if (result)
                {
                    if ((BlockType)cfgButton.Tag == BlockType.LogAll)
                    {
                        result = panel.Bus.Blocks.Where(x => (x.Type == BlockType.LogAll) || (x.Type == BlockType.Filter) || (x.Type == BlockType.J1939)).ToList().Count == 0;
                    }
                    else if ((BlockType)cfgButton.Tag == BlockType.Filter)
                    {
                        // Filter is also refused while the bus uses hardware filters.
                        result = (panel.Bus.Blocks.Where(x => (x.Type == BlockType.LogAll) || (x.Type == BlockType.Filter) || (x.Type == BlockType.J1939)).ToList().Count == 0) && !((CANBus)panel.Bus).UseHwFilters;
                    }
                    else if ((BlockType)cfgButton.Tag == BlockType.J1939)
                    {
                        // For a bus holding Filter and DBC blocks, dragging J1939 counts one
                        // matching block, so the result is false.
                        result = panel.Bus.Blocks.Where(x => (x.Type == BlockType.LogAll) || (x.Type == BlockType.J1939) || (x.Type == BlockType.Filter)).ToList().Count == 0;
                    }
                    else
                    {
                        // The other allowed CAN types only need to be absent, which the first loop
                        // has already checked.
                        result = panel.Bus.Blocks.Where(x => x.Type == (BlockType)cfgButton.Tag).ToList().Count == 0;
                    }
                }
                return result;
            }

            //Channels
            if (panel.Bus is ChannelBus)
            {
                // The Channels bus accepts one each of DigitalInput, ADC, GNSS, Accelerometer and
                // Gyro, tried in turn until one matches.
                bool result = ((BlockType)cfgButton.Tag == BlockType.DigitalInput) && (panel.Bus.Blocks.Where(x => x.Type == (BlockType)cfgButton.Tag).ToList().Count == 0);
                if (!result)
                {
                    result = ((BlockType)cfgButton.Tag == BlockType.ADC) && (panel.Bus.Blocks.Where(x => x.Type == (BlockType)cfgButton.Tag).ToList().Count == 0);
                }
                if (!result)
                {
                    result = ((BlockType)cfgButton.Tag == BlockType.GNSS) && (panel.Bus.Blocks.Where(x => x.Type == (BlockType)cfgButton.Tag).ToList().Count == 0);
                }
                if (!result)
                {
                    result = ((BlockType)cfgButton.Tag == BlockType.Accelerometer) || ((BlockType)cfgButton.Tag == BlockType.Gyro);
                    if (result)
                    {
                        result = panel.Bus.Blocks.Where(x => x.Type == (BlockType)cfgButton.Tag).ToList().Count == 0;
                    }
                }
                return result;
            }

            //Partitions
            if (panel.Bus is PartitionBus && Globals.VersionType == VersionType.Galrevio)
            {
                // A partition bus takes only a single LogAll, and only while it is empty. Outside
                // the Galrevio version, a partition bus falls through to false.
                return ((BlockType)cfgButton.Tag == BlockType.LogAll) && (panel.Bus.Blocks.Count == 0);
            }

            if (panel.Bus is CustomBus)
            {
                // The custom bus accepts one each of Periodic, Counter, InternalParam, Encrypt,
                // FTP and DAQ.
                bool result = ((BlockType)cfgButton.Tag == BlockType.Periodic)
                    || ((BlockType)cfgButton.Tag == BlockType.Counter)
                    || ((BlockType)cfgButton.Tag == BlockType.InternalParam)
                    || ((BlockType)cfgButton.Tag == BlockType.Encrypt)
                    || ((BlockType)cfgButton.Tag == BlockType.FTP)
                    || ((BlockType)cfgButton.Tag == BlockType.DAQ);

                return result && (panel.Bus.Blocks.Where(x => x.Type == (BlockType)cfgButton.Tag).ToList().Count == 0);
            }

            //LIN
            if (panel.Bus is LinBus)
            {
                // The LIN bus accepts one LINLogAll and one LINMaster.
                bool result = ((BlockType)cfgButton.Tag == BlockType.LINLogAll)
                    || ((BlockType)cfgButton.Tag == BlockType.LINMaster);
                if (result)
                {
                    if ((BlockType)cfgButton.Tag == BlockType.LINLogAll)
                    {
                        result = panel.Bus.Blocks.Where(x => x.Type == BlockType.LINLogAll).ToList().Count == 0;
                    }
                    else
                    {
                        result = panel.Bus.Blocks.Where(x => x.Type == (BlockType)cfgButton.Tag).ToList().Count == 0;
                    }
                }
                return result;
            }

            // Any other bus, and a panel with no bus, accepts nothing.
            return false;
        }

        private void sfButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The trigger form is placed by hand and shown directly, rather than through
        /// FormHelper.ShowAtPoint. Its left edge is Width + 1 pixels right of the button's screen
        /// position.
        /// </summary>
        private void BtnTrigger_Click(object sender, EventArgs e)
        {
            Globals.CurrentBus = (sender as ConfigButton).ParentBus;
            var frm = new FormTrigger();
            var pointToScreen = (sender as Button).PointToScreen(new Point(0, 0));
            frm.Location = new Point(pointToScreen.X + (sender as Button).Width + 1, pointToScreen.Y);
            frm.Show();
        }

        private void btnUSB_Click(object sender, EventArgs e)
        {
            // Toggles live data by flipping the logger flag through SetLiveDataButtonState.
            SetLiveDataButtonState(!Globals.MainProject.Logger.SupportLiveData);
            Globals.ShowSummary();
        }

        // Set the global parameter SupportLiveData, change button icon depending on status.
        private void SetLiveDataButtonState(bool supportLiveData)
        {
            // The flag is written first; the button then only mirrors it.
            Globals.MainProject.Logger.SupportLiveData = supportLiveData;
            if (supportLiveData)
            {
                // The on state borrows the SD card button's border color, MediumTurquoise from the
                // designer, and image 0 of imageList1. The off state uses gray and image 1.
                btnUSB.FlatAppearance.BorderColor = btnSDCard.FlatAppearance.BorderColor;
                btnUSB.ImageIndex = 0;
            }
            else
            {
                btnUSB.FlatAppearance.BorderColor = Color.Gray;
                btnUSB.ImageIndex = 1;
            }
        }

        private void BtnJ1939_Click(object sender, EventArgs e)
        { 
            var button = sender as ConfigButton;
            Globals.CurrentBus = button.ParentBus;
            FormHelper.ShowAtPoint(new FormJ1939(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        public void RefreshTriggerIcon()
        {
            // Image 9 with a turquoise border when the project has any trigger, and image 8 with
            // gray when it has none.
            btnTriggers.ImageIndex = Globals.MainProject.Triggers.Count > 0 ? 9 : 8;
            btnTriggers.FlatAppearance.BorderColor = Globals.MainProject.Triggers.Count > 0 ? Color.MediumTurquoise : Color.Gray;
        }

        private void BtnAccel_Click(object sender, EventArgs e)
        {
            var button = sender as ConfigButton;
            Globals.CurrentBus = button.ParentBus;
            FormHelper.ShowAtPoint(new FormAccelerometer(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        private void BtnGyro_Click(object sender, EventArgs e)
        {
            var button = sender as ConfigButton;
            Globals.CurrentBus = button.ParentBus;
            FormHelper.ShowAtPoint(new FormGyro(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        private void BtnGNSS_Click(object sender, EventArgs e)
        {
            var button = sender as ConfigButton;
            Globals.CurrentBus = button.ParentBus;
            FormHelper.ShowAtPoint(new FormGNSS(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        // Find the CAN bus with the given index among the bus panels.
        public Bus GetCANBus(int busIndex)
        {
            // Searches the panels, not the project, so a CAN bus only counts if AddSections gave
            // it a panel. Returns the first panel bus of type Can with the given index, or null.
            foreach (var project_target in MainPanels)
            {
                foreach (var project_bus in project_target.BusPanels)
                {
                    if (project_bus.Bus.Type == BusType.Can && project_bus.Bus.Index == busIndex)
                    {
                        return project_bus.Bus;
                    }
                }
            }
            return null;
        }

        public LinBus GetLinBus()
        {
            // Returns the first LIN bus found on a panel, or null.
            foreach (var project_target in MainPanels)
            {
                foreach (var project_bus in project_target.BusPanels)
                {
                    if (project_bus.Bus.Type == BusType.Lin)
                    {
                        return project_bus.Bus as LinBus;
                    }
                }
            }
            return null;
        }

        private void FormConfigScheme_MouseEnter(object sender, EventArgs e)
        {
            // The same re-enable rule as the section and layout panel handlers, applied to the
            // form itself.
            if (!Globals.ConfigButtonClicked)
            {
                EnableBusPanels();
            }
        }

        private void pnlLayoutContainer_MouseEnter(object sender, EventArgs e)
        {
            if (!Globals.ConfigButtonClicked)
            {
                EnableBusPanels();
            }
        }

        private void btnSleep_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            // The wake-up popup opens beside the Sleep button.
            FormHelper.ShowAtPoint(new FormWakeUp(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        public void EnableDisableSleepButton()
        {
            // Sleep mode 0 counts as off and gives image 2 with gray; any other value gives image
            // 3 with turquoise.
            btnSleep.ImageIndex = Globals.MainProject.Logger.SleepWakeCfg.SleepMode == 0 ? 2 : 3;
            btnSleep.FlatAppearance.BorderColor = Globals.MainProject.Logger.SleepWakeCfg.SleepMode == 0 ? Color.Gray : Color.MediumTurquoise;
        }

        public void EnableDisableFtpButton()
        {
            // FTP in use gives image 5 with turquoise; otherwise image 4 with gray.
            btnFTP.ImageIndex = Globals.MainProject.Logger.UseFtp ? 5 : 4;
            btnFTP.FlatAppearance.BorderColor = Globals.MainProject.Logger.UseFtp ? Color.MediumTurquoise : Color.Gray;
        }

        public void EnableDisableEncryptButton()
        {
            // With no logger the button shows off. Otherwise any one of datalog encryption, device
            // lock or credential encryption turns it on.
            bool settingsFound = false;
            if (Globals.MainProject.Logger != null)
            {
                settingsFound = Globals.MainProject.Logger.Encryption.EncryptDatalog || Globals.MainProject.Logger.Encryption.LockDevice || Globals.MainProject.Logger.Encryption.EncryptCredentials;
            }
            btnEncrypt.ImageIndex = settingsFound ? 7 : 6;
            btnEncrypt.FlatAppearance.BorderColor = settingsFound ? Color.MediumTurquoise : Color.Gray;
        }

        public void EnableDisableAWSButton()
        {
            // S3 upload enabled gives image 13 with turquoise; otherwise image 12 with gray.
            btnS3.ImageIndex = Globals.MainProject.Logger.S3Settings.Enabled ? 13 : 12;
            btnS3.FlatAppearance.BorderColor = Globals.MainProject.Logger.S3Settings.Enabled ? Color.MediumTurquoise : Color.Gray;
        }

        public void RefreshSDIcon()
        {
            // Partitioned storage gives image 11, the partition card icon; otherwise image 10.
            btnSDCard.ImageIndex = SDCard.UsePartitions ? 11 : 10;
        }

        /// <summary>
        /// Repaints every device button from the current project settings. NewProject and
        /// LoadProject call it last, so the buttons match the settings just set.
        /// </summary>
        private void EnableDisableButtons()
        {
            EnableDisableEncryptButton();
            EnableDisableSleepButton();
            EnableDisableFtpButton();
            EnableDisableAWSButton();
            this.RefreshTriggerIcon();
            RefreshSDIcon();
        }

        /// <summary>
        /// FTP and AWS upload exclude each other: this refuses while S3 upload is enabled, and
        /// btnS3_Click refuses while FTP is in use. At least one FTP profile and one mobile profile
        /// must also exist.
        /// </summary>
        private void btnFTP_Click(object sender, EventArgs e)
        {
            if (Globals.MainProject.Logger.S3Settings.Enabled)
            {
                MessageBox.Show("FTP not allowed when using AWS", "Incompatible", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Globals.FTPs.Count == 0)
            {
                MessageBox.Show("No FTP settings found. Please add FTP from Tools -> Cloud Settings", "Missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Globals.Mobiles.Count == 0)
            {
                MessageBox.Show("No Mobile settings found. Please add Mobile from Tools -> Cloud Settings", "Missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var button = sender as Button;
            // The popup position is also stored globally before the popup opens.
            Globals.LastPopupFormPoint = button.PointToScreen(new Point(button.Width + 1, 0));
            FormHelper.ShowAtPoint(new FormFTPPopup(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }


        /// <summary>
        /// add Sections
        /// </summary>
        private void AddSections()
        {
            // Transmitting holds a single Output panel for custom bus 0, with no Bus button.
            SectionMainPanel mainTx = AddMainPanel("Transmitting");
            mainTx.SectionType = SectionMainPanel.MainSectionType.Transmition;
            mainTx.MinimumSize = new Size(0, 180);
            mainTx.DefaultHeight = 180;
            mainTx.AddBusPanel(CreateBusPanel("Output", Globals.MainProject.GetBus(BusType.Custom, 0), false));


            mainTx.MouseEnter += new EventHandler(LayoutPanel_MouseEnter);

            SectionMainPanel mainLog = AddMainPanel("Logging");
            mainLog.SectionType = SectionMainPanel.MainSectionType.Logging;
            mainLog.MinimumSize = new Size(0, 260);
            mainLog.MouseEnter += new EventHandler(LayoutPanel_MouseEnter);
            mainLog.DefaultHeight = 260;            

            // Logging holds CAN0 to CAN3 and LIN, each with a Bus button, and Channels without
            // one. GetBus must find each of these busses, so the project must already contain
            // them.
            mainLog.AddBusPanel(CreateBusPanel("CAN0", Globals.MainProject.GetBus(BusType.Can, 0), true));
            mainLog.AddBusPanel(CreateBusPanel("CAN1", Globals.MainProject.GetBus(BusType.Can, 1), true));
            mainLog.AddBusPanel(CreateBusPanel("CAN2", Globals.MainProject.GetBus(BusType.Can, 2), true));
            mainLog.AddBusPanel(CreateBusPanel("CAN3", Globals.MainProject.GetBus(BusType.Can, 3), true));
            mainLog.AddBusPanel(CreateBusPanel("LIN", Globals.MainProject.GetBus(BusType.Lin, 0), true));
            mainLog.AddBusPanel(CreateBusPanel("Channels", Globals.MainProject.GetBus(BusType.Channels, 0), false));
        }

        private SectionMainPanel AddMainPanel(string caption)
        {
            // Each section starts expanded, uses the designer's up and down pictures as its expand
            // and collapse images, and is docked at the top of pnlLayoutContainer.
            var mainPanel = new SectionMainPanel(caption);
            mainPanel.ImageExpand = picUp.Image;
            mainPanel.ImageCollapse = picDown.Image;
            mainPanel.Expanded = true;
            MainPanels.Add(mainPanel);
            mainPanel.Parent = pnlLayoutContainer;
            mainPanel.Dock = DockStyle.Top;
            mainPanel.MouseEnter += new EventHandler(LayoutPanel_MouseEnter);
            return mainPanel;
        }

        private SectionBusPanel CreateBusPanel(string Caption, Bus bus, bool ShowConfigImage, int Width = 0)
        {
            // The panel's flow layout receives drag and drop, and drops go to flCAN_DragDropToBus.
            // A hidden drag image is added to it and, when asked for, a hidden Bus button using
            // imageList24 image 6 that ShowHideBusButton shows later.
            SectionBusPanel busPanel = new SectionBusPanel(Caption);
            busPanel.Bus = bus;
            busPanel.LayoutPanel.DragEnter += new DragEventHandler(flCAN_DragEnter);
            busPanel.LayoutPanel.DragDrop += new DragEventHandler(flCAN_DragDropToBus);
            busPanel.LayoutPanel.MouseEnter += new EventHandler(LayoutPanel_MouseEnter);
            PictureBox dragImage = new PictureBox();
            dragImage.Image = picDrag1.Image;
            dragImage.SizeMode = PictureBoxSizeMode.AutoSize;
            dragImage.Parent = busPanel.LayoutPanel;
            busPanel.DragImage = dragImage;
            busPanel.DragImage.Visible = false;
            if (ShowConfigImage)
            {
                busPanel.BusButton = new ConfigButton(imageList24, 6, "Bus");
                busPanel.BusButton.Parent = busPanel.LayoutPanel;
                busPanel.BusButton.MouseClick += BusButton_MouseClick;
                busPanel.BusButton.Hide();
            }
            // A Width of 0, the default, keeps the panel's own width.
            if (Width > 0)
            {
                busPanel.Width = Width;
            }
            return busPanel;
        }

        private void BusButton_MouseClick(object sender, MouseEventArgs e)
        {
            // The Bus button sits in the layout panel, which sits in the SectionBusPanel, hence
            // two steps up.
            SectionBusPanel busPanel = (sender as ConfigButton).Parent.Parent as SectionBusPanel; //layout.busPanel
            if (busPanel.Bus.Type == BusType.Can)
            {
                CANBus_ShowConfig(busPanel);
            }
            else if (busPanel.Bus.Type == BusType.Lin)
            {
                LINBus_ShowConfig(busPanel);
            }
        }

        private void LayoutPanel_DoubleClick(SectionBusPanel busPanel)
        {
            // Opens the CAN or LIN settings for the panel's bus; other bus types open nothing.
            if (busPanel.Bus.Type == BusType.Can)
            {
                CANBus_ShowConfig(busPanel);
            }
            else if (busPanel.Bus.Type == BusType.Lin)
            {
                LINBus_ShowConfig(busPanel);
            }
        }

        private void PartitionsShowConfig(SectionBusPanel busPanel)
        {
            // The partition popup opens 15 pixels below the panel's top-left corner.
            FormHelper.ShowAtPoint(new FormPartition(), busPanel.PointToScreen(new Point(0, 15)), true);
        }

        private void CANBus_ShowConfig(SectionBusPanel busPanel)
        {
            // The form gets the CAN bus found by this panel's index, along with the panel itself.
            FormHelper.ShowAtPoint(new FormCANBus()
            {
                canBus = (CANBus)GetCANBus(busPanel.Bus.Index),
                BusPanel = busPanel
            }, busPanel.PointToScreen(new Point(0, 15)), true);
        }

        private void LINBus_ShowConfig(SectionBusPanel busPanel)
        {
            FormHelper.ShowAtPoint(new FormLinBus()
            {
                linBus = GetLinBus(),
            }, busPanel.PointToScreen(new Point(0, 15)), true);
        }

        /// <summary>
        /// The drag image is hidden whenever a button was dragged, even if the drop is then
        /// refused.
        /// </summary>
        private void flCAN_DragDropToBus(object sender, DragEventArgs e)
        {
            //involved objects: flLayoutpanel, picdrag1
            if (Globals.LastDraggedControl is Button)
            {
                ((SectionBusPanel)(sender as FlowLayoutPanel).Parent).DragImage.Visible = false;
            }
            // A bus that may not hold the block refuses the drop (Mono drops on disabled panels too).
            if (!(Globals.LastDraggedControl is Button) || !CanAddBlock((Button)Globals.LastDraggedControl, (SectionBusPanel)(sender as FlowLayoutPanel).Parent))
                return;
            // ShowHideBusButton runs afterwards, because AddBlockToBus does not show the Bus
            // button itself.
            AddBlockToBus(((SectionBusPanel)(sender as FlowLayoutPanel).Parent));
            ShowHideBusButton();
        }

        /// <summary>
        /// Works like AddBlock for drops, except that a DAQ block opens no editor and showing the
        /// Bus button is left to the caller.
        /// </summary>
        private void AddBlockToBus(SectionBusPanel busPanel)
        {
            Globals.ProjectSaved = false;

            ConfigButton button = AddConfigButton(busPanel, Globals.LastDraggedControl as Button);
            if (button.Block.Type == BlockType.Dbc)
            {
                if (dlgOpenDBC.ShowDialog() == DialogResult.OK)
                {
                    ((DbcBlock)button.Block).Dbc = Globals.MainProject.Library.OpenDBCFile(dlgOpenDBC.FileName);
                    CreateDBCForm(button);
                }
            }
            else if (button.Block.Type == BlockType.A2l)
            {
                if (dlgOpenA2L.ShowDialog() == DialogResult.OK)
                {
                    SelectItems(dlgOpenA2L.FileName);
                }
            }
            else if (button.Block.Type == BlockType.Filter)
            {
                btnFilter_Click(button, EventArgs.Empty);
            }
            else if (button.Block.Type == BlockType.J1939)
            {
                BtnJ1939_Click(button, EventArgs.Empty);
            }
            else if (button.Block.Type == BlockType.DigitalInput)
            {
                BtnDigitalIn_Click(button, EventArgs.Empty);
            }
            else if (button.Block.Type == BlockType.Accelerometer)
            {
                BtnAccel_Click(button, EventArgs.Empty);
            }
            else if (button.Block.Type == BlockType.Gyro)
            {
                BtnGyro_Click(button, EventArgs.Empty);
            }
            else if (button.Block.Type == BlockType.GNSS)
            {
                BtnGNSS_Click(button, EventArgs.Empty);
            }
            else if (button.Block.Type == BlockType.ADC)
            {
                BtnAnalog_Click(button, EventArgs.Empty);
            }
            else if (button.Block.Type == BlockType.Periodic)
            {
                BtnPeriodicMsgClick(button, EventArgs.Empty);
            }
            else if (button.Block.Type == BlockType.InternalParam)
            {
                BtnInternalParamClick(button, EventArgs.Empty);
            }
            else if (button.Block.Type == BlockType.Encrypt)
            {
                BtnEncryptClick(button, EventArgs.Empty);
            }
            else if (button.Block.Type == BlockType.FTP)
            {
                BtnFTPClick(button, EventArgs.Empty);
            }
            else if (button.Block.Type == BlockType.LINMaster)
            {
                BtnLinMasterClick(button, EventArgs.Empty);
            }
            // The dragged control is cleared and the drag image hidden once the block is placed.
            Globals.LastDraggedControl = null;
            busPanel.DragImage.Visible = false;
            Globals.ShowSummary();
        }

        /// <summary>
        /// Find the control below the cursor, usefull if mouse capture is used.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static Control FindControlAtPoint(Control container, Point pos)
        {
            // Descends through visible children, making pos relative to each child that contains
            // it, and returns the deepest such child. With pos (50, 40) and a child at Left 10,
            // Top 20, the search continues inside it at (40, 20). The first containing child in
            // Controls order wins; null means no visible child contains pos.
            Control child;
            foreach (Control c in container.Controls)
            {
                if (c.Visible)
                {
                    if (c.Bounds.Contains(pos))
                    {
                        child = FindControlAtPoint(c, new Point(pos.X - c.Left, pos.Y - c.Top));
                        if (child == null) return c;
                        else return child;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Find the control below the cursor, usefull if mouse capture is used.
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public static Control FindControlAtCursor(Form form)
        {
            // Cursor.Position is in screen coordinates, as are a top-level form's Bounds. The
            // point is converted to client coordinates before the search.
            Point pos = Cursor.Position;
            if (form.Bounds.Contains(pos))
                return FindControlAtPoint(form, form.PointToClient(pos));
            return null;
        }

        private void btnPartitions_Click(object sender, EventArgs e)
        {
            // The sender must be a ConfigButton; the popup opens 15 pixels below its top-left
            // corner.
            FormHelper.ShowAtPoint(new FormPartition(), (sender as ConfigButton).PointToScreen(new Point(0, 15)), true);
        }

        /// <summary>
        /// Channels section is wider when it holds more than four blocks
        /// </summary>
        private void ResizeChannelsSection()
        {
            // Finds the Channels panel in the Logging section by its caption. If the project has
            // no Channels bus, nothing changes.
            SectionBusPanel busPanel = null;
            foreach (SectionMainPanel mainPanel in MainPanels)
            {
                if (mainPanel.SectionType == SectionMainPanel.MainSectionType.Logging)
                {
                    foreach (SectionBusPanel bPanel in mainPanel.BusPanels)
                    {
                        if (bPanel.CaptionLabel.Text == "Channels")
                        {
                            busPanel = bPanel;
                        }
                    }
                }
            }
            Bus ChannelBus = Globals.MainProject.GetBus(BusType.Channels, 0);
            if (ChannelBus == null)
            {
                return;
            }


            // More than four blocks widen the panel: five blocks give 260 pixels, four give 224.
            if (ChannelBus.Blocks.Count > 4)
            {
                busPanel.Width = 260;
            }
            else
            {
                busPanel.Width = 224;
            }
        }

        private void btnTriggers_Click(object sender, EventArgs e)
        {
            // Opens the trigger view of the main form.
            Globals.FormMain.ShowTriggers();
        }

        /// <summary>
        /// Adds a LogAll block to CAN bus canBusIndex unless that bus is missing or already logs
        /// all. The flag is set here; AddBlock, given btnLogAll as the dragged control, then adds
        /// the block and sets the flag again.
        /// </summary>
        public void AddLogAllToCan(byte canBusIndex)
        {
            Bus bus = Globals.MainProject.GetBus(BusType.Can, canBusIndex);
            if (bus != null && !((CANBus)bus).LogAll)
            {
                ((CANBus)bus).LogAll = true;
                // The panel must come from the Logging section. Without one, only the flag is set.
                var busPanel = GetBusPanel("Logging", BusType.Can, canBusIndex);
                if (busPanel != null)
                {
                    Globals.LastDraggedControl = this.btnLogAll;
                    AddBlock(busPanel);
                }
            }
        }

        SectionBusPanel GetBusPanel(string mainPanelCaption, BusType busType, int busIndex)
        {
            // Matches the section by caption and then the bus by type and index; returns null when
            // nothing matches.
            foreach (SectionMainPanel mainPanel in MainPanels)
            {
                if (mainPanel.CaptionLabel.Text == mainPanelCaption)
                {
                    foreach (SectionBusPanel busPanel in mainPanel.BusPanels)
                    {
                        if ((busPanel.Bus.Type == busType) && (busPanel.Bus.Index == busIndex))
                        {
                            return busPanel;
                        }
                    }
                }
            }
            return null;
        }

        private void btnS3_Click(object sender, EventArgs e)
        {
            // AWS is refused while FTP is in use. At least one S3 profile and one mobile profile
            // must also exist before the popup opens.
            if (Globals.MainProject.Logger.UseFtp)
            {
                MessageBox.Show("AWS not allowed when using FTP", "Incompatible", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Globals.S3List.Count == 0)
            {
                MessageBox.Show("No S3 settings found. Please add S3 from Tools -> Cloud Settings", "Missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Globals.Mobiles.Count == 0)
            {
                MessageBox.Show("No Mobile settings found. Please add Mobile from Tools -> Cloud Settings", "Missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var button = sender as Button;
            // As for FTP, the popup position is stored globally before the popup opens.
            Globals.LastPopupFormPoint = button.PointToScreen(new Point(button.Width + 1, 0));
            FormHelper.ShowAtPoint(new FormS3Pop(), button.PointToScreen(new Point(button.Width + 1, 0)), true);
        }

        public void ChangeBusIcons()
        {
            // Only CAN bus panels get their icon updated; ChangeBusIcon casts the bus to CANBus.
            foreach (SectionMainPanel mainPanel in MainPanels)
            {
                foreach (SectionBusPanel busPanel in mainPanel.BusPanels)
                {
                    if (busPanel.Bus is CANBus)
                    {
                        ChangeBusIcon(busPanel);
                    }
                }
            }
        }

        public void ChangeBusIcon(SectionBusPanel busPanel)
        {
            if (busPanel != null)
            {
                // The filter icon appears only when the bus has filters and uses hardware
                // filtering; otherwise the plain bus icon is shown.
                if ((((CANBus)(busPanel.Bus)).FilterList.Count > 0) && ((CANBus)(busPanel.Bus)).UseHwFilters)
                {
                    busPanel.BusButton.ImageIndex = Globals.image_bus_filter;
                }
                else
                {
                    busPanel.BusButton.ImageIndex = Globals.image_bus;
                }
            }
        }

        /// <summary>
        /// One row of the project summary built by UpdateProjectDetails: a property name and its
        /// text value.
        /// </summary>
        private class InfoRow
        {
            public string Property { get; set; }
            public string Value { get; set; }

            public InfoRow(string prop, string val)
            {
                Property = prop;
                Value = val;
            }
        }
    }
}
