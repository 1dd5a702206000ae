/*
 * Opens, saves and exports the project for the main form. A project is either a plain XML
 * configuration or an .rpf zip archive, which is extracted into a working directory and read into
 * the global main project and the configuration manager. The archive holds a config XML, module
 * XML files, .isf library files and a screen layout. Saving runs the other way: library files are
 * serialized into the working directory, old XML is replaced while module XML survives through a
 * temp backup, and the directory is zipped into the chosen file. The remaining handlers drag the
 * window, dock the SD logger form, upload the configuration to the device and read or write app
 * settings.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

using RXD.Base;

using Syncfusion;
using Syncfusion.Windows.Forms;

using EllaNor.Busses;
using EllaNor.Blocks;
using EllaNor.Forms;

using FennoRel.Objects;
using FennoRel.Helpers;
using FennoRel.FileObjects;

using EllaNor.xmlObjects;
using USBDll;
using System.Timers;
using Syncfusion.Windows.Forms.Tools;
using EllaNor.Objects;
using EllaNor.PopupForms;
using Oscilloscope.Windows;
using Oscilloscope.Base;

namespace EllaNor
{
    public partial class FormMain : MetroForm
    {
        /** File Operations **/
        #region File Operations
        public bool DoOpenProject(string fileName)
        {
            // Holds the last module XML read; it is only set on the .rpf path.
            ModuleXml ModelFile = null;

            // A missing file returns false before any state changes, so OpenProjectFile does not
            // add it to the recent files.
            if (!File.Exists(fileName))
            {

                return false;
            }

            fileName = fileName.TrimStart(); // making sure trimming and white spaces

            // Starts as an empty configuration. For an .rpf it stays empty unless the config XML
            // entry wins below, and LoadFromBinRXD then receives whatever rxd holds.
            BinRXD rxd = BinRXD.Create();
            // Passed to LoadFromBinRXD to tell it the configuration came from an archive.
            Boolean bIsRexProjectFile = false;
            // Every extension other than .rpf, compared in lower case, is treated as a plain XML
            // configuration, e.g. "Cfg.XML" gives ".xml".
            if (Path.GetExtension(fileName).ToLower() != ".rpf")
            {
                // Plain xml configuration
                rxd = BinRXD.Load(fileName);
                // Load reports schema problems through Error instead of throwing; an empty string
                // means it passed, and null that the file is no configuration at all.
                if (rxd == null || rxd.Error != "")
                {
                    MessageBox.Show("Validation of xml schema have failed with error:" + System.Environment.NewLine + System.Environment.NewLine + (rxd == null ? "The file is not a configuration." : rxd.Error), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Returns before anything is reset, so the open project stays as it was.
                    return false;
                }
            }
            // The configuration manager is created again if it was never made or has been closed
            // and disposed, since every step below uses it.
            if (Globals.FrmConfig == null || Globals.FrmConfig.IsDisposed)
            {
                CreateConfigManager();
            }
            // Open forms are closed and NewProject is called before any content is loaded, so
            // loading starts from the state NewProject sets up.
            CloseOpenedForms();

            Globals.FrmConfig.NewProject();
            Globals.FrmConfig.Show();

            // The file name without extension names the project and its working directory, e.g.
            // "C:\p\Truck.rpf" gives "Truck".
            string projectName = Path.GetFileNameWithoutExtension(fileName);
            Globals.MainProject.Name = projectName;

            // Cleaning and Preparing Temp Project Directory
            string projectDir = Path.Combine(PathHelper.ProjectFilesPath, projectName);
            // An existing working directory is emptied by deleting and recreating it. This also
            // happens for plain XML files. ExtractToDirectory would throw on files already present
            // there, and old files would otherwise mix with this archive's.
            if (!Directory.Exists(projectDir))
                Directory.CreateDirectory(projectDir);
            else
            {
                Directory.Delete(projectDir, true);
                Directory.CreateDirectory(projectDir);
            }

            // Open Archive or XML
            if (Path.GetExtension(fileName).ToLower() == ".rpf")
            {
                // Decompress Project file to Project dir
                bIsRexProjectFile = true;
                System.IO.Compression.ZipFile.ExtractToDirectory(fileName, projectDir);

                // Later calls use this object to map entry names to entry types, and
                // GetLastConfigType reads it through Globals, so it must be set before that runs.
                // It is closed once the loop ends.
                Globals.RexdeskProjectFile = new RexdeskProjectFile(fileName);

                // The name of the config XML entry at index 0. That entry is the one loaded when
                // the config XML wins, whichever config file the loop is on.
                string tempConfigXmlFile = Globals.RexdeskProjectFile.GetFileName(EntryFileType.ConfigXml, 0);

                // Open Xml Files from Project dir
                foreach (string f in Directory.GetFiles(projectDir))
                {
                    // Directory.GetFiles is not recursive, so only top-level files are read here;
                    // the Screen subfolder is handled further down.
                    if (Path.GetExtension(f).ToLower() == ".xml")
                    {
                        // check if we should take xmlconfig last saved to the file or xmlmodule, dependent of last saved dates
                        if (Globals.RexdeskProjectFile.GetFileType(Path.GetFileName(f)) == EntryFileType.ConfigXml && GetLastConfigType(projectDir) == EntryFileType.ConfigXml)
                        {
                            rxd = BinRXD.Load(Path.Combine(projectDir, tempConfigXmlFile));

                        }
                        else if (Globals.RexdeskProjectFile.GetFileType(Path.GetFileName(f)) == EntryFileType.ModuleXml && GetLastConfigType(projectDir) == EntryFileType.ModuleXml)
                        {
                            // The module file names its CAN bus. If the project has no CAN bus of
                            // that name, the file is skipped by the continue below.
                            ModelFile = ModuleXml.ReadFile(f);
                            Bus module = Globals.MainProject.GetBus(BusType.Can,
                                ModelFile.Config.CanBus);
                            if (module == null) continue;
                            // The module's messages are loaded into the bus's single-event and
                            // repeat-event lists, including mode 2A and XCP messages.
                            OutputMessageListHelper.LoadCfgMessagesFromModuleXml((module as CANBus).SingleEventMsgs, ModelFile);
                            OutputMessageListHelper.LoadFromModuleXml((module as CANBus).RepeatEventMsgs,
                                ModelFile);
                            OutputMessageListHelper.LoadMode2AFromModuleXml((module as CANBus).SingleEventMsgs, ModelFile,
                                (module as CANBus).RepeatEventMsgs);
                            OutputMessageListHelper.LoadXcpFromModuleXml((module as CANBus).SingleEventMsgs, ModelFile);
                            Globals.MainProject.Library.OpenModuleXmlFile(ModelFile);
                            // Only when the module XML gave any message does the bus get LogAll
                            // and PID blocks and have LogAll switched on.
                            if ((module as CANBus).RepeatEventMsgs.Count > 0 || (module as CANBus).SingleEventMsgs.Count > 0)
                            {
                                
                                module.AddBlock(BlockType.LogAll);
                                module.AddBlock(BlockType.PID);
                                (module as CANBus).LogAll = true;
                            }
                        }

                    
                    }
                    else if (Path.GetExtension(f).ToLower() == ".isf")
                    {
                        // The whole path is searched, in the order .dbc, .ldf, .a2l, so the first
                        // match decides, e.g. "engine.dbc.isf" is opened as a DBC file.
                        if (f.ToLower().Contains(".dbc"))
                            Globals.MainProject.Library.OpenDBCFile(f);
                        else if (f.ToLower().Contains(".ldf"))
                            Globals.MainProject.Library.OpenLDFFile(f);
                        else if (f.ToLower().Contains(".a2l"))
                            Globals.MainProject.Library.OpenA2LFile(f);
                    }
                }
                Globals.RexdeskProjectFile.Close();
            } // close extension type is .rpf

            // Runs for both file kinds, before the project content is loaded.
            UpdateCaption(fileName);

            // Load Project
            Globals.MainProject.LoadFromBinRXD(rxd, bIsRexProjectFile);

            // load metadata from serialized files
            Globals.MainProject.LoadRelations();

            // The manager loads the project only after LoadFromBinRXD and LoadRelations have
            // filled it.
            Globals.FrmConfig.LoadProject();

            Globals.FrmConfig.Show();

            // Check if project includes screen layout
            if (File.Exists(Path.Combine(projectDir, "Screen\\layout.xml")))
                LoadLayoutScreen(Path.Combine(projectDir, "Screen\\layout.xml"));

            // Recorded with the project manager only after a full load, so a file rejected earlier
            // is never registered.
            Globals.ProjectManager.OpenProject(fileName);
            Globals.FormLibrary.UpdateLinkedFile();

            return true;
        }
        /// <summary>
        /// Returns the entry type of the top-level .xml file with the newest last write time. The
        /// times are those extraction gave the files. The check is strictly greater, so on a tie
        /// the first file listed wins. With no .xml file the default ConfigXml is returned.
        /// Example: config 10:00 and module 10:05 give ModuleXml.
        /// </summary>
        private EntryFileType GetLastConfigType(string path)
        {
            string[] files = Directory.GetFiles(path);
            DateTime lastwrttime = DateTime.MinValue;
            var filetype = EntryFileType.ConfigXml; // return type default xmlconfig

            foreach (string file in files)
            {
                if (Path.GetExtension(file).ToLower() == ".xml")
                {
                    if (System.IO.File.GetLastWriteTime(file) > lastwrttime)
                    {
                        lastwrttime = System.IO.File.GetLastWriteTime(file);
                        filetype = Globals.RexdeskProjectFile.GetFileType(Path.GetFileName(file));
                    }
                } // end file extension check
            } // end loop through all files
            return filetype;
        }// end GetLastConfigType
        /// <summary>
        /// Keeps the list most recent first with at most ten entries. An existing entry is moved to
        /// the front instead of duplicated. The whole list then overwrites RecentFiles.txt.
        /// </summary>
        private void AddRecentFile(string fileName)
        {
            fileName = fileName.TrimStart(); // making sure trimming and white spaces
            if (RecentFilesList.Contains(fileName))
                RecentFilesList.RemoveAt(RecentFilesList.IndexOf(fileName));

            // A count of ten or more after removing a duplicate drops the last entry. Example: ten
            // entries plus a new name gives ten, with the oldest gone.
            if (RecentFilesList.Count > 9)
                RecentFilesList.RemoveAt(RecentFilesList.Count - 1);

            RecentFilesList.Insert(0, fileName);

            StreamWriter sw = new StreamWriter(Globals.IniFilesDir + "RecentFiles.txt");

            for (int i = 0; i < RecentFilesList.Count; i++)
            {
                sw.WriteLine(RecentFilesList[i]);
            }

            sw.Close();

        }

        /// <summary>
        /// With unsaved changes the user is asked first, and Cancel stops the open before the file
        /// dialog appears.
        /// </summary>
        public void btnOpenProject_Click(object sender, EventArgs e)
        {
            if (Globals.ProjectSaved == false)
            {
                if (this.ShowSaveDialog() == DialogResult.Cancel)
                    return;
            }
            if (this.xmlOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenProjectFile(xmlOpenFileDialog.FileName);
            }
        }

        /// <summary>
        /// Opens fileName as the project and adds it to the recent files.
        /// </summary>
        private void OpenProjectFile(string fileName)
        {
            // On failure nothing below runs, so the save dialog name, the recent list and the
            // saved flag keep their values.
            if (!DoOpenProject(fileName))
                return;
            this.dlgSaveProject.FileName = fileName;
            AddRecentFile(fileName);
            Globals.ShowSummary();
            // A freshly opened project counts as saved.
            Globals.ProjectSaved = true;
        }
        /// <summary>
        /// Any other choice from FormSaveAs does nothing. The empty name passed on makes both save
        /// paths show their dialog.
        /// </summary>
        private void btnSaveProject_Click(object sender, EventArgs e)
        {
            var frmSaveAs = new FormSaveAs();
            SaveAs saveAsRes = frmSaveAs.SaveAsDialog();

            if (saveAsRes == SaveAs.Project)
            {
                SaveProject("");
            }
            else if (saveAsRes == SaveAs.XML)
            {
                SaveXml("");
            }
        }
        private void SaveXml(string fileName)
        {
            // Open message editors commit their state before anything is written, so the save
            // includes what CommitState applies.
            if (this.HasFormOfType<FormMessages>() is FormMessages frmMessages)
                frmMessages.CommitState();
            if (this.HasFormOfType<FormEventMessage>() is FormEventMessage frmEventMessages)
                frmEventMessages.CommitState();

            // A non-empty fileName is used as given. An empty one shows the dialog, and cancelling
            // it leaves fileNameOk false, so nothing is written.
            bool fileNameOk = fileName != "";

            if (fileName == "" && xmlSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileNameOk = true;
                fileName = xmlSaveFileDialog.FileName;
                // The project is renamed only when the name came from the dialog.
                Globals.MainProject.Name = Path.GetFileNameWithoutExtension(xmlSaveFileDialog.FileName);
            }

            if (fileNameOk)
            {

                ManageRDXProject.Project = Globals.MainProject;
                ManageRDXProject.XMLFile = fileName;
                string err = "";
                ManageRDXProject.FromProjectToRXD(ref err, false);

                UpdateCaption(fileName);
                AddRecentFile(fileName);
                Globals.ProjectManager.AddNewProject(fileName);
            }


        }

        /// <summary>
        /// The dialog is skipped only when the current project name ends in .rpf and fileName is
        /// not empty. Example: project "a.rpf" with fileName "b.rpf" saves straight to "b.rpf".
        /// </summary>
        public void SaveProject(string fileName)
        {
            try
            {
                if (this.HasFormOfType<FormMessages>() is FormMessages frmMessages)
                    frmMessages.CommitState();
                if (this.HasFormOfType<FormEventMessage>() is FormEventMessage frmEventMessages)
                    frmEventMessages.CommitState();

                bool fileNameOk = Globals.ProjectName != "" && Path.GetExtension(Globals.ProjectName).ToLower() == ".rpf";

                // TopMost keeps the form in front while the dialog may show, and the finally block
                // resets it even if saving throws.
                TopMost = true;
                if (!fileNameOk || fileName == "")
                {
                    if (dlgSaveProject.ShowDialog() == DialogResult.OK)
                    {
                        fileNameOk = true;
                    }
                }
                else
                    dlgSaveProject.FileName = fileName;

                
                if (fileNameOk)
                {
                    // The dialog holds the name: the one chosen, or fileName when no dialog was shown.
                    SaveAsProject(dlgSaveProject.FileName);
                }
            }
            finally
            {
                TopMost = false;
            }
        }

        /// <summary>
        /// Empties the RexdeskModuleFiles temp folder on every call, then copies only top-level
        /// module XML files into it. If projectDir does not exist yet, the folder stays empty, so
        /// the restore copies nothing.
        /// </summary>
        public void BackupModuleXmlFiles(string projectDir)
        {
            if (Directory.Exists(Path.Combine(PathHelper.TempPath, "RexdeskModuleFiles")))
            {
                Directory.Delete(Path.Combine(PathHelper.TempPath, "RexdeskModuleFiles"), true);
            }
            Directory.CreateDirectory(Path.Combine(PathHelper.TempPath, "RexdeskModuleFiles"));

            // check if the projectDir is there (in case saving for the first time)
            if (!Directory.Exists(projectDir))
                return;

            foreach (var file in Directory.GetFiles(projectDir))
            {
                if (Path.GetExtension(file).ToLower() == ".xml")
                {
                    if (RexdeskProjectFile.GetXmlType(file) == EntryFileType.ModuleXml)
                    {
                        File.Copy(file, Path.Combine(PathHelper.TempPath, "RexdeskModuleFiles", Path.GetFileName(file)));
                    }
                }
            }
        }

        /// <summary>
        /// File.Copy here does not overwrite, so it must run after SaveAsProject has deleted the
        /// XML files in projectDir, or it throws on a name that is already there.
        /// </summary>
        public void RestoreModuleXmlFiles(string projectDir)
        {
            foreach (var file in Directory.GetFiles(Path.Combine(PathHelper.TempPath, "RexdeskModuleFiles")))
            {
                File.Copy(file, Path.Combine(projectDir, Path.GetFileName(file)));
            }
        }
        public void SaveAsProject(string fileName)
        {

            // The backup reads ProjectDir before Rename is called, from the directory the project
            // had at that point.
            BackupModuleXmlFiles(Globals.MainProject.ProjectDir);

            var projectName = Path.GetFileNameWithoutExtension(fileName);
            Globals.MainProject.Rename(projectName);

            ManageRDXProject.Project = Globals.MainProject;

            if (!Directory.Exists(Globals.MainProject.ProjectDir))
                Directory.CreateDirectory(Globals.MainProject.ProjectDir);

            // A snapshot taken before any writes. The cleanup below goes only through these paths,
            // so files ObjectWriter writes now are not deleted.
            var existingFiles = Directory.GetFiles(Globals.MainProject.ProjectDir);

            foreach (var f in Globals.MainProject.Library.DBCFiles)
            {
                if (!existingFiles.Contains(f.FileNameSerialized))
                    ObjectWriter.Write(f);
            }

            foreach (var f in Globals.MainProject.Library.LDFFiles)
            {
                if (!existingFiles.Contains(f.FileNameSerialized))
                    ObjectWriter.Write(f);
            }

            foreach (var f in Globals.MainProject.Library.A2LFiles)
            {
                if (!existingFiles.Contains(f.FileNameSerialized))
                    ObjectWriter.Write(f);
            }

            // Every snapshot file whose extension contains "xml" is deleted, config and module XML
            // alike; the module files come back through RestoreModuleXmlFiles.
            foreach (var f in existingFiles)
            {
                if (File.Exists(f) && Path.GetExtension(f).ToLower().Contains("xml"))
                    File.Delete(f);

            }

            // The copy of a file deleted from the library, extracted when the project was opened,
            // is removed too, so it does not come back with the archive.
            var libraryFiles = Globals.MainProject.Library.DBCFiles.Concat<SignalDatabaseFile>(Globals.MainProject.Library.LDFFiles).Concat(Globals.MainProject.Library.A2LFiles).Select(l => l.FileNameSerialized).ToList();
            foreach (var f in existingFiles.Where(x => Path.GetExtension(x).ToLower() == ".isf" && !libraryFiles.Contains(Path.GetFileName(x))))
                File.Delete(f);

            RestoreModuleXmlFiles(Globals.MainProject.ProjectDir);

            // Built by plain concatenation, so ProjectDir must end with a separator, e.g.
            // "C:\P\Truck\" gives "C:\P\Truck\Truck.xml".
            ManageRDXProject.XMLFile = Globals.MainProject.ProjectDir + projectName + ".xml";

            // Open FormDbcToBus windows push the bus channel configuration before the project is
            // written. The match is on the exact type.
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType() == typeof(FormDbcToBus))
                    (form as FormDbcToBus).UpdateConfiguration(Globals.MainProject.BusChannelsConfig);
            }

            //save all line/relation metadata
            Globals.MainProject.SaveRelations();

            string err = "";

            ManageRDXProject.FromProjectToRXD(ref err, false);

            // The project is marked saved before the archive is written.
            Globals.ProjectSaved = true;

            // With no name in the dialog, the project manager's last saved project is used;
            // Path.Combine with one argument returns it unchanged.
            if (dlgSaveProject.FileName == "")
            {
                dlgSaveProject.FileName = Path.Combine(Globals.ProjectManager.LastSavedProject);
            }

            // ZipFile.CreateFromDirectory throws if the target exists, so an older archive is
            // removed first.
            if (File.Exists(dlgSaveProject.FileName))
                File.Delete(dlgSaveProject.FileName);

            // The layout goes into Screen, the same place DoOpenProject looks for
            // Screen\layout.xml; SaveScreenFile gets the name without extension.
            if (!Directory.Exists(Path.Combine(Globals.MainProject.ProjectDir, "Screen")))
                Directory.CreateDirectory(Path.Combine(Globals.MainProject.ProjectDir, "Screen"));

            // Save Layout
            SaveScreenFile(Path.Combine(Globals.MainProject.ProjectDir, "Screen\\layout"));

            // The directory's contents, Screen included, go to the archive root, so extraction on
            // open recreates the same layout.
            ZipFile.CreateFromDirectory(Globals.MainProject.ProjectDir, dlgSaveProject.FileName);

            UpdateCaption(dlgSaveProject.FileName);
            AddRecentFile(dlgSaveProject.FileName);
            Globals.ProjectManager.AddNewProject(dlgSaveProject.FileName);


        }


        #endregion

        // Experiment with button drag and drop
        private void flCAN_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag over the panel is accepted as a copy.
            e.Effect = DragDropEffects.Copy;
        }
        /// <summary>
        /// The drop reads LastDraggedControl rather than the drag data. A dragged button gets a 50
        /// by 50 copy with its text and image, added by setting Parent to the target panel.
        /// </summary>
        private void flCAN_DragDrop(object sender, DragEventArgs e)
        {
            if (LastDraggedControl is Button)
            {
                Button btn = new Button();
                btn.Text = (LastDraggedControl as Button).Text;
                btn.Width = 50;
                btn.Height = 50;
                btn.Parent = sender as FlowLayoutPanel;
                btn.TextImageRelation = TextImageRelation.ImageAboveText;
                btn.ImageList = (LastDraggedControl as Button).ImageList;
                btn.ImageIndex = (LastDraggedControl as Button).ImageIndex;
            }
        }
        private void AllConfigButtons_MouseDown(object sender, MouseEventArgs e)
        {
            // Set before DoDragDrop, which blocks until the drop, so the drop handler can already
            // read it.
            LastDraggedControl = sender as Button;
            (sender as Button).DoDragDrop((sender as Button).Text, DragDropEffects.Copy);
        }


        private void sfButton2_Click(object sender, EventArgs e)
        {
            // Places FormCANBus right under the button: its screen top-left moved down by its
            // height, e.g. (200,100) with height 30 gives (200,130).
            Point loc = ((Syncfusion.WinForms.Controls.SfButton)sender).PointToScreen(Point.Empty);
            loc.Y += ((Syncfusion.WinForms.Controls.SfButton)sender).Height;
            FormCANBus frm = new FormCANBus();
            frm.Location = loc;
            frm.Show(this);

        }

        private void button6_Click(object sender, EventArgs e)
        {

        }

        private void button7_Click(object sender, EventArgs e)
        {

        }

        private void panel9_MouseDown(object sender, MouseEventArgs e)
        {
            // The press point in panel coordinates; the move handler measures from it.
            lastPoint = new Point(e.X, e.Y);
        }

        /// <summary>
        /// While the left button is held, the form moves by the cursor's offset from the press
        /// point. Example: pressed at (10,5), now (14,7) moves it 4 right and 2 down. The panel
        /// moves with the form, so the press point stays under the cursor.
        /// </summary>
        private void panel9_MouseMove(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                this.Left += e.X - lastPoint.X;
                this.Top += e.Y - lastPoint.Y;
            }
        }

        private void panel9_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void btnMainClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMainMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btnMainMaximize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }


        /// <summary>
        /// Open message editors commit first. A project without a name needs the user's choice: a
        /// new name, or a save run through the save button's click. Cancelling that choice stops
        /// the upload.
        /// </summary>
        private async void btnSendConfig_Click(object sender, EventArgs e)
        {
            if (this.HasFormOfType<FormMessages>() is FormMessages frmMessages)
                frmMessages.CommitState();
            if (this.HasFormOfType<FormEventMessage>() is FormEventMessage frmEventMessages)
                frmEventMessages.CommitState();

            if (Globals.ProjectName == "")
            {
                FormUploadConfigDialog frm = new FormUploadConfigDialog();
                frm.Location = Cursor.Position;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm.rbNew.Checked)
                    {
                        Globals.ProjectName = "New Project";
                    }
                    else
                    {
                        btnSaveProject.PerformClick();
                    }
                }
                else
                {
                    return;
                }
            }

            // Live data is stopped before the configuration is built and sent.
            await OscilloscopeSetup.StopLiveData();

            // Falls back to "New Project" if the name is still empty, e.g. when the save was
            // cancelled.
            Globals.ProjectName = Globals.ProjectName == "" ? "New Project" : Globals.ProjectName;

            string err = "";
            new xmlObjects.BinaryBuild(Globals.XMLProject).FileStream = Globals.FileStream;
            // Update Config File
            ManageRDXProject.Project = Globals.MainProject;
            // err is filled here and handed to Reconfigure.
            ManageRDXProject.FromProjectToRXD(ref err);

            // Only Ok updates the status text and project list and marks the project uploaded.
            // Fail and BadConfig only show a message, and any other result shows nothing.
            switch (ActiveRex.Interface.Reconfigure(err))
            {
                case ConfigureResult.Ok:
                    lblStatusTime.Text = @"Configuration: " + Globals.MainProject.Name;
                    Globals.FormProjects?.SetRexgenProject(Globals.MainProject.Name);
                    Globals.ProjectUploaded = true;
                    MessageBox.Show("Configuration Uploaded Successfully", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case ConfigureResult.Fail:
                    MessageBox.Show("Reconfigure Failed", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case ConfigureResult.BadConfig:
                    MessageBox.Show("Configuration Error", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }


        /// <summary>
        /// The last configuration loads before the automatic device configuration read, which runs
        /// with the delay flag set.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            LoadButtonsInTitleBar();
            LoggerDetected(true);
            LoadLastConfig();
            DelayRexgenConfigRetrieval = true;
            AutoGetRexgenConfig();
        }

        /// <summary>
        /// Adds the key or updates its value in the executable's config file. It saves only
        /// modified entries and then refreshes the section, so later AppSettings reads see the new
        /// value. Errors are only written to the console.
        /// </summary>
        static void AddUpdateAppSettings(string key, string value)
        {
            try
            {
                var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var settings = configFile.AppSettings.Settings;
                if (settings[key] == null)
                {
                    settings.Add(key, value);
                }
                else
                {
                    settings[key].Value = value;
                }
                configFile.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);
            }
            catch (ConfigurationErrorsException)
            {
                Console.WriteLine("Error writing app settings");
            }
        }

        /// <summary>
        /// Writes every app setting key and value to the console, or a note when there are none.
        /// </summary>
        static void ReadAllSettings()
        {
            try
            {
                var appSettings = ConfigurationManager.AppSettings;

                if (appSettings.Count == 0)
                {
                    Console.WriteLine("AppSettings is empty.");
                }
                else
                {
                    foreach (var key in appSettings.AllKeys)
                    {
                        Console.WriteLine("Key: {0} Value: {1}", key, appSettings[key]);
                    }
                }
            }
            catch (ConfigurationErrorsException)
            {
                Console.WriteLine("Error reading app settings");
            }
        }

        private void TabsMain_SelectedIndexChanged(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Only one SD logger form is opened. Nothing happens if one already exists or the docking
        /// manager already holds a control with the same text. Otherwise it is docked on the left,
        /// 400 wide.
        /// </summary>
        private void btnLoggerSD_Click(object sender, EventArgs e)
        {
            if (this.HasFormOfType<FormLoggerSD>(true) == null)
            {
                var frmSD = new FormLoggerSD();
                if (!ShowDockForm(frmSD))
                    return;
                frmSD.PointToScreen(frmSD.Location);
                dockingManager1.DockControl(frmSD, this, DockingStyle.Left, 400);
                frmSD.Show();
            }

        }

        /// <summary>
        /// Returns false when a docked control already has the form's text. Otherwise it sets
        /// TopLevel false so the docking manager can host the form, and enables docking, its label
        /// and floating.
        /// </summary>
        private bool ShowDockForm(MetroForm metroForm)
        {
            for (int i = 0; i < dockingManager1.ControlsArray.Length; i++)
            {
                if (dockingManager1.ControlsArray[i].Text == metroForm.Text)
                    return false;
            }

            metroForm.TopLevel = false;
            dockingManager1.SetEnableDocking(metroForm, true);
            dockingManager1.SetDockLabel(metroForm, metroForm.Text);
            dockingManager1.SetAllowFloating(metroForm, true);

            return true;
        }

        private void btnCANTrace_Click(object sender, EventArgs e)
        {

        }
        private void LoadButtonsInTitleBar()
        {
        }

        /// <summary>
        /// With unsaved changes the user is asked first, and Cancel keeps the current project.
        /// Afterwards no project is selected and the last project is cleared.
        /// </summary>
        private void btnNewProject_Click(object sender, EventArgs e)
        {
            if (Globals.ProjectSaved == false)
            {
                if (this.ShowSaveDialog() == DialogResult.Cancel)
                    return;
            }

            StartNewProject();

            Globals.FormProjects?.SelectProject("");
            Globals.ProjectManager.LastProject = "";
        }
    }
}
