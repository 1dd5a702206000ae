using EllaNor.Forms;
using EllaNor.Objects;
using EllaNor.TutorialForms;
using FennoRel.Helpers;
using RXD.Base;
using Syncfusion.Runtime.Serialization;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

namespace EllaNor
{
    public partial class FormMain : MetroForm
    {
        /// <summary>
        /// The text of the status bar's hint label.
        /// </summary>
        internal string Hint
        {
            set { lblHint.Text = value; }
        }

        private static string LayoutsDir
        {
            get { return Path.Combine(Globals.IniFilesDir, "Layouts"); }
        }

        #region Panels
        private void CreateProjectsForm()
        {
            var frm = new FormProjects();
            if (!ShowDockForm(frm))
                return;
            dockingManager1.DockControl(frm, this, DockingStyle.Left, Globals.AppSettings.ProjectWindowWidth);
            frm.Show();
        }

        private void CreateLibraryForm()
        {
            Globals.FormLibrary = new FormDbcLibrary() { ShowLinkDialog = true };
            if (!ShowDockForm(Globals.FormLibrary))
                return;
            dockingManager1.DockControl(Globals.FormLibrary, this, DockingStyle.Right, 350);
            Globals.FormLibrary.Show();
        }

        /// <summary>
        /// The open form of that type, also among the docked panels; null when there is none. With
        /// show, a hidden docked panel that is found is shown again.
        /// </summary>
        public T HasFormOfType<T>(bool show = false) where T : Form
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(x => !x.IsDisposed)
                ?? dockingManager1.ControlsArray.OfType<T>().FirstOrDefault(x => !x.IsDisposed);
            if (form != null && show && dockingManager1.ControlsArray.Contains(form))
                dockingManager1.SetDockVisibility(form, true);
            return form;
        }

        /// <summary>
        /// Closes the editors that work on the open project; the panels stay.
        /// </summary>
        private void CloseOpenedForms()
        {
            Control[] panels = { this, Globals.FrmConfig, Globals.FrmTools, Globals.FormProjects, Globals.FormLibrary, Globals.FrmSummary };
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                if (!panels.Contains(form) && !(form is FormLoggerSD))
                    form.Close();
        }
        #endregion

        #region Project
        /// <summary>
        /// An empty project with the standard bus set.
        /// </summary>
        public void StartNewProject()
        {
            if (Globals.FrmConfig == null || Globals.FrmConfig.IsDisposed)
                CreateConfigManager(false);
            CloseOpenedForms();
            Globals.FrmConfig.NewProject();
            Globals.FrmConfig.Show();
            Globals.FormLibrary?.LoadLibrary();
            dlgSaveProject.FileName = "";
            UpdateCaption();
            Globals.ProjectSaved = true;
            Globals.ProjectUploaded = false;
            Globals.ShowSummary();
        }

        /// <summary>
        /// Asks whether to save the changes; Yes saves. Returns the answer.
        /// </summary>
        public DialogResult ShowSaveDialog()
        {
            DialogResult result = MessageBox.Show("Do you want to save the changes to the current project?", "Save", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
                btnSave_Click(this, EventArgs.Empty);
            return result;
        }

        /// <summary>
        /// Reads the name and GUID of the logger's configuration; with load, the configuration itself
        /// is downloaded and opened as the project.
        /// </summary>
        public void GetActiveConfig(bool load)
        {
            if (!ActiveRex.Interface.Connected)
                return;
            if (ActiveRex.Interface.GetActiveConfigurationInfo(out string name, out Guid guid, out uint size))
            {
                ActiveRex.ActiveConfiguration = name;
                ActiveRex.ActiveGUID = guid;
            }
            if (!load)
                return;

            string fileName = Path.Combine(PathHelper.TempPath, (ActiveRex.ActiveConfiguration == "" ? "Logger" : Path.GetFileNameWithoutExtension(ActiveRex.ActiveConfiguration)) + BinRXD.BinExtension);
            if (ActiveRex.Interface.GetActiveConfiguration(fileName) != 0 || !DoOpenProject(fileName))
            {
                MessageBox.Show("The configuration could not be read from the logger.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Globals.ProjectUploaded = true;
            Globals.ShowSummary();
        }
        #endregion

        #region Layout
        /// <summary>
        /// The Layout menu: one item a saved layout.
        /// </summary>
        private void FillLayoutMenu()
        {
            layoutToolStripMenuItem.DropDownItems.Clear();
            if (!Directory.Exists(LayoutsDir))
                return;
            foreach (string file in Directory.GetFiles(LayoutsDir, "*.xml").OrderBy(x => x))
            {
                string layout = file;
                layoutToolStripMenuItem.DropDownItems.Add(Path.GetFileNameWithoutExtension(file), null, (s, e) => LoadLayoutScreen(layout));
            }
        }

        /// <summary>
        /// Saves where the panels are to fileName + ".xml".
        /// </summary>
        private void SaveScreenFile(string fileName)
        {
            var serializer = new AppStateSerializer(SerializeMode.XMLFile, fileName);
            dockingManager1.SaveDockState(serializer);
            serializer.PersistNow();
        }

        private void LoadLayoutScreen(string fileName)
        {
            dockingManager1.LoadDockState(new AppStateSerializer(SerializeMode.XMLFile, Path.ChangeExtension(fileName, null)));
        }

        private void saveWindowsLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(LayoutsDir);
            using (var dlg = new SaveFileDialog { InitialDirectory = LayoutsDir, Filter = "Layout (*.xml)|*.xml", DefaultExt = "xml" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                SaveScreenFile(Path.ChangeExtension(dlg.FileName, null));
            }
            FillLayoutMenu();
        }

        /// <summary>
        /// Docks the Projects, Tools, Configuration and Library panels where they start, building
        /// again those that were closed; an open Export Settings goes back beside the Configuration.
        /// </summary>
        private void resetWindowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.FormProjects == null || Globals.FormProjects.IsDisposed)
                CreateProjectsForm();
            else
                dockingManager1.DockControl(Globals.FormProjects, this, DockingStyle.Left, Globals.AppSettings.ProjectWindowWidth);
            if (Globals.FrmTools != null && !Globals.FrmTools.IsDisposed)
                dockingManager1.DockControl(Globals.FrmTools, this, DockingStyle.Left, 260);
            // An open Export Settings is hidden while the Configuration, whose tab it is, is docked
            // again, so that the dock it would hold alone takes no room from the Configuration.
            Control exportSettings = dockingManager1.ControlsArray.FirstOrDefault(c => c is Oscilloscope.Windows.FormDbcToBus && !c.IsDisposed);
            if (exportSettings != null)
                dockingManager1.SetDockVisibility(exportSettings, false);
            if (Globals.FrmConfig == null || Globals.FrmConfig.IsDisposed)
            {
                CreateConfigManager(false);
                Globals.FrmConfig.LoadProject();
            }
            else
                dockingManager1.DockControl(Globals.FrmConfig, this, DockingStyle.Left, Globals.FrmConfig.Bounds.Width);
            if (Globals.FormLibrary == null || Globals.FormLibrary.IsDisposed)
                CreateLibraryForm();
            else
                dockingManager1.DockControl(Globals.FormLibrary, this, DockingStyle.Right, 350);
            if (exportSettings != null)
                dockingManager1.DockControl(exportSettings, Globals.FrmConfig, DockingStyle.Fill, 600);
            // The panels docked along the bottom go back across the window, under the side panels;
            // a closed one stays closed.
            foreach (var (panel, height) in new (Control, int)[] { (Globals.FrmSummary, 200), (Globals.FrmMessages, 300), (HasFormOfType<FormEventMessage>(), 300), (Globals.FrmSnapshots, 400) })
                if (panel != null && !panel.IsDisposed && dockingManager1.ControlsArray.Contains(panel))
                {
                    bool shown = panel.Visible;
                    dockingManager1.DockControl(panel, this, DockingStyle.Bottom, height);
                    dockingManager1.SetDockVisibility(panel, shown);
                }
            foreach (Control panel in new Control[] { Globals.FormProjects, Globals.FrmTools, Globals.FrmConfig, Globals.FormLibrary })
                dockingManager1.SetDockVisibility(panel, true);
        }

        /// <summary>
        /// Save Screen: the layout kept with the project, as Save Project keeps it.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(Path.Combine(Globals.MainProject.ProjectDir, "Screen"));
            SaveScreenFile(Path.Combine(Globals.MainProject.ProjectDir, "Screen\\layout"));
        }
        #endregion

        #region Menu and toolbar
        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // File > Recent Files: one item a recently opened or saved file.
            tsmiRecentFiles.DropDownItems.Clear();
            foreach (string file in RecentFilesList)
            {
                string recent = file;
                tsmiRecentFiles.DropDownItems.Add(recent, null, (s, a) =>
                {
                    if (!Globals.ProjectSaved && ShowSaveDialog() == DialogResult.Cancel)
                        return;
                    OpenProjectFile(recent);
                });
            }
            tsmiRecentFiles.Enabled = RecentFilesList.Count > 0;
        }

        private void saveProjectAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnSaveProject_Click(sender, e);
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            SaveXml("");
        }

        private void exportConfigurationToRXCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dlgSaveRxc.ShowDialog() != DialogResult.OK)
                return;
            string fileName = dlgSaveRxc.FileName;
            ManageRDXProject.Project = Globals.MainProject;
            ManageRDXProject.FromProjectToRXD(ref fileName, true);
        }

        /// <summary>
        /// Shows the Configuration panel, building it again when it was closed.
        /// </summary>
        private void btnConfiguration_Click(object sender, EventArgs e)
        {
            if (Globals.FrmConfig == null || Globals.FrmConfig.IsDisposed)
            {
                CreateConfigManager(false);
                Globals.FrmConfig.LoadProject();
            }
            dockingManager1.SetDockVisibility(Globals.FrmConfig, true);
            if (Globals.FrmTools != null && !Globals.FrmTools.IsDisposed)
                dockingManager1.SetDockVisibility(Globals.FrmTools, true);
        }

        private void btnLibrary_Click(object sender, EventArgs e)
        {
            if (Globals.FormLibrary == null || Globals.FormLibrary.IsDisposed)
                CreateLibraryForm();
            dockingManager1.SetDockVisibility(Globals.FormLibrary, true);
        }

        private void btnTriggers_Click(object sender, EventArgs e)
        {
            ShowTriggers();
        }

        private void menuProjects_Click(object sender, EventArgs e)
        {
            if (Globals.FormProjects == null || Globals.FormProjects.IsDisposed)
                CreateProjectsForm();
            dockingManager1.SetDockVisibility(Globals.FormProjects, true);
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            menuProjects_Click(sender, e);
        }

        /// <summary>
        /// The summary panel, docked at the bottom.
        /// </summary>
        private void viewSummaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.FrmSummary == null || Globals.FrmSummary.IsDisposed)
            {
                Globals.FrmSummary = new FormSummary();
                if (!ShowDockForm(Globals.FrmSummary))
                    return;
                dockingManager1.DockControl(Globals.FrmSummary, this, DockingStyle.Bottom, 200);
                Globals.FrmSummary.Show();
            }
            dockingManager1.SetDockVisibility(Globals.FrmSummary, true);
            Globals.ShowSummary();
        }

        private void fTPAndMobileSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frm = new FormMobileFtp())
                frm.ShowDialog(this);
        }

        private void btnWakeUp_Click(object sender, EventArgs e)
        {
            new FormWakeUp().Show(this);
        }

        private void cbView_SelectedIndexChanged(object sender, EventArgs e)
        {
            Globals.View = (ApplicationView)cbView.SelectedIndex;
            Globals.ApplyView();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frm = new FormSettings())
                frm.ShowDialog(this);
        }

        /// <summary>
        /// The licence status, from the licence files found.
        /// </summary>
        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Licensing.Base.License license = new Licensing.Base.LicensingSystem(Licensing.Products.GroupType.ReXdesk).ActiveLicense;
            MessageBox.Show(license == null ? "No active licence was found." : "Licence active until " + license.ExpirationDate.ToString("d"), "License", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens a document of the Help folder beside the program, or says that it is not installed.
        /// </summary>
        private void OpenHelpDocument(string name)
        {
            string path = Path.Combine(Globals.ApplicationDir, "Help", name);
            if (File.Exists(path) || Directory.Exists(path))
            {
                // Under Mono, Process.Start throws when no program opens the document.
                try
                {
                    System.Diagnostics.Process.Start(path);
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    MessageBox.Show((name == "" ? "The help files" : name) + " could not be opened: " + ex.Message, "Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
                MessageBox.Show((name == "" ? "The help files are" : name + " is") + " not installed.", "Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OpenHelpDocument("");
        }

        private void releaseNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenHelpDocument("Release Notes.pdf");
        }

        private void reXgenManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenHelpDocument("ReXgen Manual.pdf");
        }

        /// <summary>
        /// Online Manuals: the program names no address for them.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("No address of the online manuals is set in this program.", "Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The hidden files-upload button: the cloud upload settings.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            fTPAndMobileSettingsToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The hidden Send Stream button: the periodic messages the logger sends.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            ShowPeriodicMsgForm();
        }

        /// <summary>
        /// The hidden UDS button: the UDS requests of the CAN bus last worked on, CAN 0 when none was.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (!(Globals.CurrentBus is EllaNor.Busses.CANBus))
                Globals.CurrentBus = Globals.MainProject.GetBus(EllaNor.xmlObjects.BusType.Can, 0);
            ShowEventMsgForm();
        }

        private void aboutReXdeskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        /// <summary>
        /// Device > S3 Root Certificate (an item the menu hides): the logger interfaces have no
        /// command that takes a certificate, so there is nothing to send.
        /// </summary>
        private void setS3RootCertificateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #region Events
        private void FormMain_Activated(object sender, EventArgs e)
        {
            // An editor popup closes when it loses focus and the main window comes back, so the
            // summary shows what was edited.
            Globals.ShowSummary();
        }

        private void dockingManager1_DragAllow(object sender, DragAllowEventArgs e)
        {
        }

        private void dockingManager1_DockStateChanged(object sender, DockStateChangeEventArgs arg)
        {
        }

        /// <summary>
        /// A DBC view closed with its close button is disposed once the click is handled, so its
        /// block opens a new one.
        /// </summary>
        private void dockingManager1_DockVisibilityChanged(object sender, DockVisibilityChangedEventArgs arg)
        {
            if (arg.Control is FormImportDBC && !arg.Control.Visible)
                BeginInvoke((Action)arg.Control.Dispose);
        }

        private void dockingManager1_DockControlActivating(object sender, DockControlActivatingEventArgs arg)
        {
        }

        /// <summary>
        /// Shows the drag tutorial once.
        /// </summary>
        private void timerTutorial_Tick(object sender, EventArgs e)
        {
            timerTutorial.Stop();
            new FormDrag().Show(this);
        }
        #endregion

        #region Trigger and transmit editors
        /// <summary>
        /// The trigger editor (Project > Triggers): the project's triggers.
        /// </summary>
        internal void ShowTriggers()
        {
            var frm = HasFormOfType<PopupForms.FormTrigger>() ?? new PopupForms.FormTrigger { StartPosition = FormStartPosition.CenterScreen };
            frm.Show();
            frm.BringToFront();
        }

        /// <summary>
        /// The UDS requests of Globals.CurrentBus, docked at the bottom; an editor open for another
        /// bus is closed first.
        /// </summary>
        internal void ShowEventMsgForm()
        {
            HasFormOfType<FormEventMessage>()?.Close();
            var frm = new FormEventMessage();
            if (!ShowDockForm(frm))
                return;
            dockingManager1.DockControl(frm, this, DockingStyle.Bottom, 300);
            frm.Show();
        }

        /// <summary>
        /// The periodic messages of the Output bus, docked at the bottom; only one such panel.
        /// </summary>
        internal void ShowPeriodicMsgForm()
        {
            if (HasFormOfType<FormMessages>(true) == null)
            {
                Globals.FrmMessages = new FormMessages();
                if (!ShowDockForm(Globals.FrmMessages))
                    return;
                dockingManager1.DockControl(Globals.FrmMessages, this, DockingStyle.Bottom, 300);
                Globals.FrmMessages.Show();
            }
        }
        #endregion

        #region Logger
        /// <summary>
        /// Runs a configuration file (.xml or .rxc) on the logger.
        /// </summary>
        private void btnSendExternalXML_Click(object sender, EventArgs e)
        {
            if (xmlExternalOpen.ShowDialog() != DialogResult.OK)
                return;
            BinRXD binRXD = BinRXD.Load(xmlExternalOpen.FileName);
            if (binRXD == null || binRXD.Error != "")
            {
                MessageBox.Show("Error loading Configuration!" + Environment.NewLine + Environment.NewLine + binRXD?.Error, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string name = Path.GetFileNameWithoutExtension(xmlExternalOpen.FileName);
            if (FormProjects.UploadConfiguration(binRXD, name))
                lblStatusTime.Text = "Configuration: " + name;
        }

        /// <summary>
        /// Saves the logger's configuration to a file.
        /// </summary>
        private void saveLoggerConfigurationToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dlgSaveRxc.FileName = Path.GetFileNameWithoutExtension(ActiveRex.ActiveConfiguration);
            if (dlgSaveRxc.ShowDialog() != DialogResult.OK)
                return;
            if (ActiveRex.Interface.GetActiveConfiguration(dlgSaveRxc.FileName) != 0)
                MessageBox.Show("The configuration could not be read from the logger.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Opens the logger's configuration as a new project.
        /// </summary>
        private void getLoggerConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Globals.ProjectSaved && ShowSaveDialog() == DialogResult.Cancel)
                return;
            StartNewProject();
            GetActiveConfig(true);
        }

        /// <summary>
        /// Sets the logger's clock to this computer's time.
        /// </summary>
        private void btnSetTime_Click(object sender, EventArgs e)
        {
            DateTimeOffset now = DateTimeOffset.UtcNow;
            if (ActiveRex.Interface.SetDateTime((uint)now.ToUnixTimeSeconds()) == 0)
                MessageBox.Show("Device time set to " + now.LocalDateTime, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("The device time could not be set.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnReflash_Click(object sender, EventArgs e)
        {
            if (dlgOpenReflash.ShowDialog() == DialogResult.OK)
                Reflash(dlgOpenReflash.FileName);
        }

        /// <summary>
        /// Writes new firmware to the logger: a .bin file, or the .bin file in a .zip. The logger
        /// is read again afterwards.
        /// </summary>
        private void Reflash(string fileName)
        {
            if (MessageBox.Show("Update the logger's firmware with " + Path.GetFileName(fileName) + "?" + Environment.NewLine + "Keep the logger connected until it has finished.",
                "Reflash", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                if (Path.GetExtension(fileName).ToLower() == ".zip")
                {
                    string firmware = Path.Combine(PathHelper.TempPath, "Firmware.bin");
                    using (ZipArchive zip = ZipFile.OpenRead(fileName))
                        (zip.Entries.FirstOrDefault(x => Path.GetExtension(x.Name).ToLower() == ".bin") ?? throw new FileNotFoundException("The archive holds no .bin file."))
                            .ExtractToFile(firmware, true);
                    fileName = firmware;
                }
                if (ActiveRex.Interface.ReflashFile(fileName, out short status) == 0)
                    MessageBox.Show("Firmware updated", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Reflash failed (status " + status + ")", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Reflash failed: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor = Cursors.Default;
            LoggerDetected(true);
        }
        #endregion

        #region Inputs and device settings
        private void encryptionManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frm = new FormEncryption("ReXgen"))
                frm.ShowDialog(this);
        }
        #endregion

        #region Data-log viewer, live data and export settings
        /// <summary>
        /// Points the viewer's hooks at the program's theme, signal library and progress dialog.
        /// </summary>
        private static void SetViewerHooks()
        {
            Oscilloscope.Base.OscilloscopeSetup.OnFormInit = DalnonoThemeHelper.ThemeUpdate;
            Oscilloscope.Base.OscilloscopeSetup.OnInitDbcLibraryInstance = (Control parent, out Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeView tree) =>
            {
                var library = (FormDbcLibrary)FormDbcLibrary.InitInstance(parent, LibraryColumns.Tree, LibraryTreeLevel.Signal, false, out tree);
                // The library form starts the drags of its tree; Mono drags only from a window on
                // screen, so the form sits unseen (1x1, no border) behind its tree.
                library.TopLevel = false;
                library.FormBorderStyle = FormBorderStyle.None;
                library.Bounds = new System.Drawing.Rectangle(0, 0, 1, 1);
                parent.Controls.Add(library);
                library.SendToBack();
                library.Show();
                library.LoadLibrary();
                return library;
            };
            Oscilloscope.Base.OscilloscopeSetup.ProgressInit = () =>
            {
                var progress = new FormProgress { AllowCancel = false };
                progress.lblStatus.Text = "Exporting";
                return progress;
            };
            Oscilloscope.Base.OscilloscopeSetup.ProgressStart = pb => ((FormProgress)pb).Show();
            Oscilloscope.Base.OscilloscopeSetup.ProgressChange = (pb, change) =>
                ((FormProgress)pb).BeginInvoke((Action)(() => ((FormProgress)pb).pBar.Value = Math.Max(0, Math.Min(100, Convert.ToInt32(change)))));
            Oscilloscope.Base.OscilloscopeSetup.ProgressEnd = pb => ((FormProgress)pb).Dispose();
        }

        private void btnShowDatalog_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Title = "Import Recorded Data", Filter = BinRXD.Filter + "|Encrypted data file (*" + BinRXD.EncryptedExtension + ")|*" + BinRXD.EncryptedExtension })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                new Oscilloscope.Windows.FormRXD(dlg.FileName).Show();
            }
        }

        private async void btnLiveData_Click(object sender, EventArgs e)
        {
            var viewer = new Oscilloscope.Windows.FormRXD() { Text = "Live data" };
            viewer.Show();
            await viewer.trace.StartLiveData();
        }

        /// <summary>
        /// Export Settings: the project's signals on each bus (BusChannelsConfig), assigned from
        /// the library.
        /// </summary>
        private void btnDbcConfiguration_Click(object sender, EventArgs e)
        {
            Control open = dockingManager1.ControlsArray.FirstOrDefault(c => c is Oscilloscope.Windows.FormDbcToBus && !c.IsDisposed);
            if (open != null)
            {
                dockingManager1.SetDockVisibility(open, true);
                return;
            }
            var frm = new Oscilloscope.Windows.FormDbcToBus(null);
            if (!ShowDockForm(frm))
                return;
            // A tab beside the configuration, or the main area when the configuration is closed.
            dockingManager1.DockControl(frm, Globals.FrmConfig ?? (Control)this, DockingStyle.Fill, 600);
            frm.Show();
            frm.RestoreConfiguration(Globals.MainProject.BusChannelsConfig);
        }
        #endregion
    }
}
