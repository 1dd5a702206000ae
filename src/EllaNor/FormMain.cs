/*
 * Hosts the application's top window and wires its shared state. The constructor themes the form,
 * fills `Globals` (serializer, docking manager, empty project objects, a reference to this form),
 * docks the tools and configuration forms and reads the recent-files list. A `WmiWatcher` reports
 * logger presence changes through `InvokeLoggerDetected`, which marshals them to `LoggerDetected`
 * on the UI thread. `LoggerDetected` checks the interface and lock state, enables or disables
 * controls, updates the status bar and may import the logger's active configuration through
 * `AutoGetRexgenConfig`. Most state is shared through the static `Globals` and `ActiveRex` objects
 * rather than fields of this form.
 */
using FennoRel;
using FennoRel.Helpers;
using FennoRel.Interfaces;
using FennoRel.Objects;
using EllaNor.Forms;
using EllaNor.Objects;
using EllaNor.RexSocket;
using EllaNor.xmlObjects;
using FennoRel;
using FennoRel.Helpers;
using Syncfusion.Licensing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EllaNor
{
    public partial class FormMain : MetroForm
    {
        private object LastDraggedControl = null;

        /// <summary>
        /// Holds the paths read from RecentFiles.txt at start-up; a listed path whose file no
        /// longer exists is dropped, while a path listed twice is kept twice.
        /// </summary>
        private List<string> RecentFilesList = new List<string>();

        /// <summary>
        /// Win32 system-command message identifier and its minimize command code.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MINIMIZE = 0xF020;
        /// <summary>
        /// When true, the next `AutoGetRexgenConfig` call imports only if the start-up setting is
        /// `LoadfromLogger`, whatever `AutoImportConfig` says; every call to that method resets
        /// this flag to false, so a delay applies once.
        /// </summary>
        private bool DelayRexgenConfigRetrieval = false;
        /// <summary>
        /// Device watcher whose change callback is routed to `InvokeLoggerDetected` in the
        /// constructor.
        /// </summary>
        private WmiWatcher Wmi;
        private uint IdentCurrent = 0x100;
        private Point lastPoint;

        private IContainer components;
        private TabPage tabAnalysis;
        private ImageList imageList24;
        private ImageList imageList16;
        private ImageList imageList8;
        private ToolStripSeparator toolStripSeparator1;
        private TabPage tabConfig;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblStatusLogger;
        private ToolStripEx toolAnalysis;
        private ToolStripButton btnCANTrace;
        private OpenFileDialog xmlOpenFileDialog;
        private SaveFileDialog xmlSaveFileDialog;
        private OpenFileDialog dlgOpenReflash;
        private ToolStripStatusLabel lblStatusFirmware;
        private ToolStripStatusLabel lblStatusTime;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripEx toolStripEx1;
        private ToolStripButton toolStripButton5;
        private ToolStripEx toolStripEx2;
        public TabControl TabsMain;
        private DockingManager dockingManager1;
        private ToolStripEx toolDevice;
        private TabControlAdv PageMenu;
        private TabPageAdv tabMenuConfig;
        private TabPageAdv tabMenuAnalysis;
        private TabPageAdv tabMenuLogger;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private SaveFileDialog dlgSaveProject;
        private ToolStripButton toolStripButton3;
        private ToolStripEx toolConfig;
        private OpenFileDialog xmlExternalOpen;
        private ToolStripSplitButton btnProject;
        private ToolStripMenuItem exportXMLToolStripMenuItem;
        private ToolStripDropDownButton btnView;
        private ToolStripSplitButton btnLogger;
        private ToolStripMenuItem btnSendExternalXML;
        private ToolStripMenuItem btnReflash;
        private ToolStripDropDownButton btnData;
        private ToolStripMenuItem showDatalogToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newProjectToolStripMenuItem1;
        private ToolStripMenuItem openProjectToolStripMenuItem1;
        private ToolStripMenuItem saveProjectToolStripMenuItem1;
        private ToolStripMenuItem projectToolStripMenuItem;
        private ToolStripMenuItem configurationToolStripMenuItem1;
        private ToolStripMenuItem libraryToolStripMenuItem1;
        private ToolStripMenuItem triggersToolStripMenuItem1;
        private ToolStripMenuItem configToolStripMenuItem;
        private ToolStripMenuItem deviceToolStripMenuItem;
        private ToolStripMenuItem miLiveData;
        private ToolStripMenuItem miSDCard;
        private ToolStripMenuItem miSetTime;
        private ToolStripMenuItem miReflash;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem showDatalogsToolStripMenuItem;
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem saveWindowsLayoutToolStripMenuItem;
        private ToolStripMenuItem resetWindowsToolStripMenuItem;
        private ToolStripMenuItem layoutToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutReXdeskToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel lblHint;
        private FlowLayoutPanel flowLayoutPanel1;
        private ToolStripEx toolStripEx3;
        private ToolStripButton btnNewProject;
        private ToolStripButton btnOpenProject;
        private ToolStripButton btnSaveProject;
        private ToolStripEx toolStripEx4;
        private ToolStripButton btnSendCurrentConfig;
        private ToolStripButton btnLiveData;
        private ToolStripButton btnLoggerSD;
        private ToolStripButton btnSetTime;
        private ToolStripEx toolStripEx5;
        private ToolStripButton btnShowConfiguration;
        private ToolStripButton btnLibrary;
        private ToolStripButton btnTriggers;
        private ToolStripMenuItem tsmiRecentFiles;
        private ToolStripMenuItem importRecordedDataToolStripMenuItem;
        private ToolStripMenuItem saveProjectAsToolStripMenuItem;
        private ToolStripButton btnExportOptions;
        private System.Windows.Forms.Timer timerTutorial;
        private ToolStripMenuItem helpFilesToolStripMenuItem;
        private ToolStripMenuItem releaseNotesToolStripMenuItem;
        private ToolStripStatusLabel lblStatusSN;
        private ToolStripButton btnFilesUpload;
        private ToolStripComboBox cbView;
        private ToolStripLabel toolStripLabel1;
        private ToolStripMenuItem viewSummaryToolStripMenuItem;
        private ToolStripButton btnWakeUp;
        private ToolStripMenuItem licenseToolStripMenuItem;
        private SaveFileDialog dlgSaveRxc;
        private ToolStripButton toolStripButton2;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripMenuItem encryptionManagerToolStripMenuItem;
        private ToolStripButton toolStripButton4;
        private OpenFileDialog dlgOpenRxc;
        private ToolStripMenuItem fTPAndMobileSettingsToolStripMenuItem;
        private ToolStripMenuItem reXgenManualToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem exportConfigurationToolStripMenuItem;
        private ToolStripMenuItem loggerToolStripMenuItem;
        private ToolStripMenuItem runToolStripMenuItem;
        private ToolStripMenuItem exportConfigurationToRXCToolStripMenuItem;
        private ToolStripMenuItem miSendConfig;
        private ToolStripMenuItem miSendConfigExternal;
        private ToolStripMenuItem ToolItemSaveFromLogger;
        private ToolStripMenuItem ToolItemLoadFromLogger;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem miS3Root;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripButton toolStripButton1;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripStatusLabel lblMT;
        private ToolStripMenuItem menuProjects;
        private ToolStripButton btnSave;
        private ToolStripButton toolStripButton8;
        private ToolStripStatusLabel lblInterface;
        private ToolStripDropDownButton btnToolInterface;
        private ToolStripMenuItem socketToolStripMenuItem;
        private ToolStripMenuItem uSBToolStripMenuItem;

        /// <summary>
        /// Theme initialisation runs before `InitializeComponent`, and `ThemeUpdate` runs after it,
        /// because the update needs the designer's controls to exist.
        /// </summary>
        public FormMain()
        {
            DalnonoThemeHelper.InitTheme();

            InitializeComponent();
            DalnonoThemeHelper.ThemeUpdate(this);
            toolConfig.Height = 31;
            // The form starts on the USB interface, matching the live-data hooks set below.
            lblInterface.Text = "Interface: USB "; // USB
            UpdateCaption();
            // Clean temp for storage files
            DeleteTempFiles();
            // Create serializer
            Globals.screenSerializer = new GroBuf.Serializer(new GroBuf.DataMembersExtracters.PropertiesExtractor(), null, GroBuf.GroBufOptions.MergeOnRead);

            lblStatusFirmware.Text = "";
            lblStatusTime.Text = "";
            Wmi = new WmiWatcher();
            Wmi.RexChangedEvent = InvokeLoggerDetected;
            // Other forms reach the docking manager through `Globals` rather than through this
            // form.
            Globals.DockManager = dockingManager1;
            // A fresh object-model project and a fresh XML project are created; the XML one is
            // stamped with the product name and version taken from the assembly.
            Globals.MainProject = new Objects.Project();
            Globals.XMLProject = new gfProject();
            Globals.XMLProject.AppName = Application.ProductName;
            Globals.XMLProject.AppVer = Application.ProductVersion;

            Globals.FormMain = this;
            // The viewer's hooks, and the live-data hooks of the interface the program starts
            // with (USB).
            SetViewerHooks();
            Globals.UpdateOscilloscopeMethods();
            Globals.UpdateOnHint(this);
            // Tooltip timings are in milliseconds: shown for 5 s, after a 1 s hover, and re-shown
            // after 0.5 s. If `CreateConfigManager` below creates the tools form,
            // `CreateToolsManager` lowers `AutoPopDelay` to 1000, and that value then stands.
            Globals.ToolTip.AutoPopDelay = 5000;
            Globals.ToolTip.InitialDelay = 1000;
            Globals.ToolTip.ReshowDelay = 500;

            // Create Project Form
            CreateProjectsForm();

            PageMenu.ActiveTabForeColor = System.Drawing.Color.Black;
            dockingManager1.EnableDocumentMode = true;

            // Both menu items are shown or hidden once, from flags read at construction; later
            // changes to those flags do not update them here.
            encryptionManagerToolStripMenuItem.Visible = Globals.EnableEncryption;            

            showDatalogsToolStripMenuItem.Visible = Oscilloscope.Base.OscilloscopeSetup.ShowScope;

            // With the default argument this also calls `NewProject` on the configuration form,
            // and it creates the tools form first when none exists.
            CreateConfigManager();

            CreateLibraryForm();

            FillLayoutMenu();

            // Items left by the designer are removed; this constructor only fills
            // `RecentFilesList` and does not rebuild the menu items.
            tsmiRecentFiles.DropDownItems.Clear();
            // A recent-files list left in the application directory is moved to the ini-files
            // directory unless one is already there, so only the latter is read below.
            if(File.Exists(Globals.ApplicationDir+"RecentFiles.txt") && !File.Exists(Globals.IniFilesDir+"RecentFiles.txt"))
            {
                File.Move(Globals.ApplicationDir+"RecentFiles.txt",Globals.IniFilesDir+"RecentFiles.txt");
            }
            if(File.Exists(Globals.IniFilesDir+"RecentFiles.txt"))
            {
                using (StreamReader RecentFiles = new StreamReader(Globals.IniFilesDir+"RecentFiles.txt"))
                {
                    // `Peek` returns -1 at end of stream, so every line is read once; an empty
                    // line fails `File.Exists` and is skipped.
                    while (RecentFiles.Peek() >= 0)
                    {
                        string RecentFileLine = RecentFiles.ReadLine();
                        if (File.Exists(RecentFileLine))
                        {
                            RecentFilesList.Add(RecentFileLine);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Run at start-up so files left in the temp path by earlier sessions do not pile up;
        /// enumeration is lazy, so files are deleted as they are found.
        /// </summary>
        private static void DeleteTempFiles()
        {
            // Only files directly in the temp path are deleted. Subdirectories and their contents
            // are left in place, and a file that cannot be deleted is skipped.
            DirectoryInfo tempDirectoryInfo = new DirectoryInfo(PathHelper.TempPath);
            var tempFiles = tempDirectoryInfo.EnumerateFiles();

            foreach (var file in tempFiles)
            {
                 try
                 {
                     file.Delete();
                 }
                 catch (IOException) { }
                 catch (UnauthorizedAccessException) { }

            }
        }

        /// <summary>
        /// Builds the window title as "ReXdesk", the product version, a run of spaces, then the
        /// project name, and stores the file path in `Globals.ProjectName`. For example, a null
        /// argument gives an empty `ProjectName` and "New Project", while "C:\p\Truck.xml" gives
        /// the name "Truck".
        /// </summary>
        private void UpdateCaption(string filename = null)
        {            
            string caption = "             ";
            Globals.ProjectName = filename == null ? "" : filename;
            var projName = filename == null ? caption + "New Project" : caption + Path.GetFileNameWithoutExtension(Globals.ProjectName);
            this.Text = "ReXdesk " + Application.ProductVersion + projName; 
        }

        /// <summary>
        /// Replaces `Globals.FrmTools` with a new tools form and docks it on the left edge of this
        /// window.
        /// </summary>
        private void CreateToolsManager(bool startNewProject = true)
        {
            Globals.FrmTools = new FormTools();

            // FormTools
            dockingManager1.SetEnableDocking(Globals.FrmTools, true);
            dockingManager1.SetAllowFloating(Globals.FrmTools, true);
            dockingManager1.SetDockLabel(Globals.FrmTools, "Tools");
            // On screens narrower than 1800 pixels the tools panel is docked 260 pixels wide;
            // otherwise it keeps the form's own width. For example, a 1600-pixel screen gives 260,
            // and a 1920-pixel screen gives `Bounds.Width`.
            if (Screen.PrimaryScreen.Bounds.Width < 1800)
                dockingManager1.DockControl(Globals.FrmTools, this, DockingStyle.Left, 260);
            else
                dockingManager1.DockControl(Globals.FrmTools, this, DockingStyle.Left, Globals.FrmTools.Bounds.Width);

            // Stops the docked panel from being squeezed below 100 by 260 pixels.
            Globals.FrmTools.MinimumSize = new Size(100, 260);
            // Shortens the shared tooltip display to 1 s, which also affects every other tooltip
            // that uses `Globals.ToolTip`.
            Globals.ToolTip.AutoPopDelay = 1000;
            Globals.ToolTip.SetToolTip(Globals.FrmTools.btnLogAll, "Drag into a CAN bus to log all messages");
            Globals.ToolTip.SetToolTip(Globals.FrmTools.btnError, "Drag into a CAN bus to log errors");
            Globals.ToolTip.SetToolTip(Globals.FrmTools.btnFilter, "Drag into a CAN bus to log filtered messages");
            Globals.ToolTip.SetToolTip(Globals.FrmTools.btnJ1939, "Drag into a CAN bus to log J1939 filtered messages");
            Globals.ToolTip.SetToolTip(Globals.FrmTools.btnDigital, "Drag into a CAN bus to log Digital Channels");
            Globals.ToolTip.SetToolTip(Globals.FrmTools.btnAnalog, "Drag into a CAN bus to log Analogue Channels");
            Globals.ToolTip.SetToolTip(Globals.FrmTools.btnGNSS, "Drag into a CAN bus to log GNSS Channels");
            Globals.ToolTip.SetToolTip(Globals.FrmTools.btnAccelerometer, "Drag into a CAN bus to log Accelerometer data");
            Globals.ToolTip.SetToolTip(Globals.FrmTools.btnGyro, "Drag into a CAN bus to log Gyro data");

            // The global view settings are applied only after the panel is docked, so they act on
            // the docked form.
            Globals.ApplyView();
        }

        /// <summary>
        /// Makes sure a live tools form exists (recreated when it is null or disposed) before the
        /// configuration form is docked, so tools is always docked first on the left. Each call
        /// creates a new `FormConfigScheme` and replaces `Globals.FrmConfig`.
        /// </summary>
        public void CreateConfigManager(bool startNewProject = true)
        {
            if (Globals.FrmTools == null )
                CreateToolsManager();
            else if (Globals.FrmTools.IsDisposed)
                CreateToolsManager();

            Globals.FrmConfig = new FormConfigScheme();
            // Pass false to keep the current project instead of starting a new one in the fresh
            // configuration form.
            if (startNewProject)
                Globals.FrmConfig.NewProject();

            Globals.FrmConfig.Show();
            // The form is turned into a child control so the docking manager can host it inside
            // this window.
            Globals.FrmConfig.TopLevel = false;
            Globals.FrmConfig.DoDock();
            dockingManager1.SetEnableDocking(Globals.FrmConfig, true);
            dockingManager1.SetAllowFloating(Globals.FrmConfig, true);

            dockingManager1.SetDockLabel(Globals.FrmConfig, "Configuration");

            dockingManager1.DockControl(Globals.FrmConfig, this, DockingStyle.Left, Globals.FrmConfig.Bounds.Width);

            Globals.ApplyView();
        }

        /// <summary>
        /// Fix bug in MDI formatting when resizing
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // `WS_EX_COMPOSITED` makes Windows paint the window and all its descendants
                // bottom-to-top with double buffering, which reduces flicker while resizing.
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Update windows event
        /// </summary>
        /// <param name="connected"></param>
        private void InvokeLoggerDetected(bool connected)
        {
            // `BeginInvoke` queues the call on the thread that owns this form and returns at once,
            // so the watcher is not blocked and the controls are touched only from the UI thread.
            this.BeginInvoke(new Action(() => { LoggerDetected(connected); }));
        }

        private void LoggerDetected(bool connected)
        {
            // Check if we are locked
            connected = connected && ActiveRex.Interface != null && ActiveRex.Interface.Connected;
           
            if (connected)
            {
                // The lock state is reset on each connection; loggers with `Version` 1 or lower
                // are never checked and stay unlocked.
                ActiveRex.IsLocked = false;
                if (ActiveRex.Version > 1)
                {
                    // A return value of exactly 1 means locked. An unlock is then attempted with
                    // the encryption keys, and the logger stays locked when it fails.
                    ActiveRex.IsLocked = ActiveRex.Interface.IsDeviceLocked() == 1;
                    if (ActiveRex.IsLocked)
                        ActiveRex.IsLocked = !ActiveRex.Interface.UnlockDevice("ReXgen");
                }
            }
            // Set on every call, connected or not; a socket interface marks the logger as the Pro
            // variant.
            ActiveRex.IsRexgenPro = ActiveRex.Interface is SocketInterface;

            lblStatusLogger.Text = connected ? "CONNECTED" : "Not Connected";
            // Logger, SD card, reflash, set-time and send-config buttons need both a connection
            // and an unlocked logger.
            btnLogger.Enabled = connected &&!ActiveRex.IsLocked;
            btnLoggerSD.Enabled = connected && !ActiveRex.IsLocked;
            btnReflash.Enabled = connected && !ActiveRex.IsLocked;
            btnSetTime.Enabled = connected && !ActiveRex.IsLocked;
            btnSendCurrentConfig.Enabled = connected && !ActiveRex.IsLocked;
            Globals.FormProjects?.EnableDisableRunMenu();

            btnLiveData.Enabled = ToolItemSaveFromLogger.Enabled = ToolItemLoadFromLogger.Enabled = connected && !ActiveRex.IsLocked;
            // These menu items depend only on the connection, so they stay enabled even when the
            // logger is locked.
            miLiveData.Enabled = miSendConfig.Enabled = miSetTime.Enabled = miSendConfigExternal.Enabled = miSDCard.Enabled = miReflash.Enabled = miS3Root.Enabled = connected;

            if (connected)
            {
                SetFirmwareStatus();
                // A `MicroType` of 0 or less shows the label without a number.
                lblMT.Text = ActiveRex.MicroType > 0 ? $"| Micro:{ActiveRex.MicroType}" : "| Micro:";

                Globals.DeviceSN = ActiveRex.SerialNumber;
                lblStatusSN.Text = $"SN: {ActiveRex.SerialNumberFull}";
                // Get the device settings
                if (!ActiveRex.IsLocked)
                {
                    // Reading the active configuration is skipped while locked, but
                    // `AutoGetRexgenConfig` still runs and updates the project label.
                    GetActiveConfig(false);
                }
                AutoGetRexgenConfig();
                lblStatusTime.Text = $"Configuration: {ActiveRex.ActiveConfiguration}";
            }


            // Handles both failure cases: a disconnect clears the firmware, micro and project
            // labels, while a locked but connected logger keeps them and only replaces the
            // configuration label.
            if ((!connected || ActiveRex.IsLocked))
            {
                if (!connected)
                {
                    SetFirmwareStatus(true);
                    lblStatusFirmware.Text = "";
                    lblMT.Text = "";
                    Globals.FormProjects?.SetRexgenProject("Not Connected");
                }
                // Overwrites the "Configuration:" text set above, so a locked logger ends with
                // "LOCKED!!!" and a disconnected one with an empty label.
                lblStatusTime.Text = "";
                if (ActiveRex.Interface != null)
                    if (ActiveRex.IsLocked && connected)
                    {
                        lblStatusTime.Text = "LOCKED!!!";
                        MessageBox.Show("Your Encryption Key and the Logger Key doesn't match." + Environment.NewLine + "Try with another one from Tools -> Encryption Manager", "Logger is Locked!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                Globals.DeviceSN = ""; 
                lblStatusSN.Text = "";
                // Live data is stopped whenever the logger is gone or locked.
                Oscilloscope.Base.OscilloscopeSetup.StopLiveData();
                
                // Any docked SD-card form is undocked and disposed, since it cannot work without
                // an unlocked connection.
                foreach (var xdock in dockingManager1.ControlsArray)
                    if (xdock is FormLoggerSD)
                    {
                        dockingManager1.SetEnableDocking(xdock, false);
                        xdock.Dispose();
                    }
            }
        }

        /// <summary>
        /// Check if status is out of date and update message.
        /// </summary>
        private void SetFirmwareStatus(bool ForceOK = false)
        {
            var firmwareOutOfDate = Globals.isLastFirmware() || ForceOK;
            lblStatusFirmware.ForeColor = firmwareOutOfDate ? Color.White : Color.Crimson;
            lblStatusFirmware.Font = new Font(lblStatusFirmware.Font, firmwareOutOfDate ? FontStyle.Regular : FontStyle.Bold);
            lblStatusFirmware.DisplayStyle = firmwareOutOfDate ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            lblStatusFirmware.Text = $"Firmware: {ActiveRex.Firmware}" + (firmwareOutOfDate ? "" : " - Out of date");
            lblStatusFirmware.DoubleClickEnabled = !firmwareOutOfDate;
        }

        /// <summary>
        /// Figures out if the user should be given the configuration from auto mode
        /// </summary>
        private void AutoGetRexgenConfig()
        {
            if (Globals.MainProject == null )
            {
                return;
            }
            
            // The projects form learns the logger's configuration name before the auto-mode check,
            // so the name updates even when nothing is imported.
            Globals.FormProjects?.SetRexgenProject(ActiveRex.ActiveConfiguration);

            // Auto mode
            if (Globals.AppSettings.AutoImportConfig && !DelayRexgenConfigRetrieval || DelayRexgenConfigRetrieval && Globals.AppSettings.OnStartup == OnStartup.LoadfromLogger)
            {
                DelayRexgenConfigRetrieval = false;
                // By default the logger's configuration is imported only if the current project is
                // saved.
                var importRexgenData = Globals.ProjectSaved;
                // Dirty
                if ((!Globals.MainProject.IsEmpty() && Globals.MainProject.GUID != ActiveRex.ActiveGUID) || 
                    (Globals.MainProject.GUID == ActiveRex.ActiveGUID && !Globals.ProjectUploaded))
                {
                    if (MessageBox.Show("Do you want to import Configuration from ReXgen?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        importRexgenData = true;
                    }
                    else
                    {
                        importRexgenData = false;
                    }
                }
                if (importRexgenData)
                {
                    // A new project is started first so the imported configuration lands in an
                    // empty project.
                    StartNewProject();
                    GetActiveConfig(true);
                }
            }
            DelayRexgenConfigRetrieval = false;
        }

        /// <summary>
        /// Opens the last saved project only when the start-up setting asks for it; other start-up
        /// settings do nothing here.
        /// </summary>
        private void LoadLastConfig()
        {
            if(Globals.AppSettings.OnStartup == OnStartup.LoadLastProject ) // OnStartup.LoadLastProject
            {
                DoOpenProject(Globals.ProjectManager.LastSavedProject);
            }
        }
    }
}
