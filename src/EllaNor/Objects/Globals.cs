using EllaNor.Busses;
using EllaNor.Forms;
using EllaNor.xmlObjects;
using FennoRel.Objects;
using FennoRel.Helpers;
using Licensing.Base;
using Licensing.Products;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EllaNor.Objects
{
    /// <summary>
    /// What the licence allows in the window: the project manager lists every folder only for a
    /// licensed copy.
    /// </summary>
    public class LicenseOptions
    {
        public bool EnableProjectManager { get; set; }
    }

    /// <summary>
    /// The program's shared state: the open project, its windows, settings and profile lists.
    /// Settings and lists live in the ini-files folder and are read when the class is first used.
    /// </summary>
    public static class Globals
    {
        #region Paths and settings
        public static string ApplicationDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        public static string IniFilesDir = PathHelper.IniFilesPath + Path.DirectorySeparatorChar;
        public static ApplicationSettings AppSettings = ReadIniFile<ApplicationSettings>("AppSettings.isf");
        public static ProjectManager ProjectManager = new ProjectManager();
        public static LicenseOptions LicOptions = new LicenseOptions { EnableProjectManager = new LicensingSystem(GroupType.ReXdesk).ActiveLicense != null };
        public static bool EnableEncryption = true;
        public static VersionType VersionType = VersionType.Normal;
        public static ApplicationView View = ApplicationView.Expert;
        #endregion

        #region Windows
        public static FormMain FormMain;
        public static FormProjects FormProjects;
        public static FormConfigScheme FrmConfig;
        public static FormTools FrmTools;
        public static FormSnapshots FrmSnapshots;
        public static FormMessages FrmMessages;
        public static FormDbcLibrary FormLibrary;
        public static FormSummary FrmSummary;
        public static DockingManager DockManager;
        public static ToolTip ToolTip = new ToolTip();
        public static GroBuf.Serializer screenSerializer;
        #endregion

        #region Project state
        public static Project MainProject;
        public static gfProject XMLProject;
        public static RexdeskProjectFile RexdeskProjectFile;
        public static FileStream FileStream;
        public static string ProjectName = "";
        public static bool ProjectSaved = true;
        public static bool ProjectUploaded = false;
        public static string DeviceSN = "";
        public static Dictionary<short, FirmwareInfo> LatestFirmware = new Dictionary<short, FirmwareInfo>();
        #endregion

        #region Configuration panel state
        public static Bus CurrentBus;
        public static Control LastDraggedControl;
        public static bool ConfigButtonClicked;
        public static Point LastPopupFormPoint;
        // Indexes of FormConfigScheme.imageList24: a bus, and a bus with hardware filters.
        public static int image_bus = 6;
        public static int image_bus_filter = 27;
        #endregion

        #region Profile lists
        public static List<FTP> FTPs = ReadIniFile<List<FTP>>("FtpList.isf");
        public static List<Mobile> Mobiles = ReadIniFile<List<Mobile>>("MobileList.isf");
        public static List<WiFi> WifiList = ReadIniFile<List<WiFi>>("WifiList.isf");
        public static List<S3Settings> S3List = ReadIniFile<List<S3Settings>>("S3List.isf");

        public static void SaveAppSettings() { ObjectWriter.Write(AppSettings, IniFilesDir + "AppSettings.isf"); }
        public static void SaveFtpList() { ObjectWriter.Write(FTPs, IniFilesDir + "FtpList.isf"); }
        public static void SaveMobileList() { ObjectWriter.Write(Mobiles, IniFilesDir + "MobileList.isf"); }
        public static void SaveWifiList() { ObjectWriter.Write(WifiList, IniFilesDir + "WifiList.isf"); }
        public static void SaveS3List() { ObjectWriter.Write(S3List, IniFilesDir + "S3List.isf"); }

        /// <summary>
        /// The object kept in that file of the ini-files folder; a new one when the file is missing or unreadable.
        /// </summary>
        private static T ReadIniFile<T>(string name) where T : new()
        {
            try
            {
                if (File.Exists(IniFilesDir + name))
                    return ObjectReader.Read<T>(IniFilesDir + name) ?? new T();
            }
            catch (Exception) { }
            return new T();
        }

        /// <summary>
        /// The bucket name, numbered when an S3 profile already has that label: "logs", "logs (2)", ...
        /// </summary>
        public static string GenerateNewS3Label(string bucket)
        {
            string label = bucket;
            for (int n = 2; S3List.Any(x => x.Label == label); n++)
                label = bucket + " (" + n + ")";
            return label;
        }
        #endregion

        #region Window helpers
        /// <summary>
        /// Refreshes the summary panel, when it is open.
        /// </summary>
        public static void ShowSummary()
        {
            if (FrmSummary != null && !FrmSummary.IsDisposed)
                FrmSummary.UpdateSummary();
        }

        /// <summary>
        /// Shows the tooltip of the control under the mouse in the status bar; null clears it.
        /// </summary>
        public static void OnHint(object sender)
        {
            if (FormMain != null)
                FormMain.Hint = sender is Control control ? ToolTip.GetToolTip(control) : "";
        }

        /// <summary>
        /// Every control of the tree shows its tooltip in the status bar while the mouse is over it.
        /// </summary>
        public static void UpdateOnHint(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                control.MouseEnter += (s, e) => OnHint(s);
                control.MouseLeave += (s, e) => OnHint(null);
                UpdateOnHint(control);
            }
        }

        /// <summary>
        /// Shows the toolbox blocks of the current view: Basic has the logging blocks, Advanced adds
        /// J1939, LIN master, periodic, internal parameters and upload, Expert adds UDS and DAQ.
        /// </summary>
        public static void ApplyView()
        {
            if (FrmTools == null || FrmTools.IsDisposed)
                return;
            foreach (Button button in new[] { FrmTools.btnJ1939, FrmTools.btnLINMaster, FrmTools.btnPeriodic, FrmTools.btnParam, FrmTools.btnFTP })
                button.Visible = View != ApplicationView.Basic;
            foreach (Button button in new[] { FrmTools.btnUds, FrmTools.btnSnapshot })
                button.Visible = View == ApplicationView.Expert;
        }

        /// <summary>
        /// Selects the next cell after the current one whose text contains the search text, ignoring
        /// case, and wraps round at the end of the grid.
        /// </summary>
        public static void GridFindNext(DataGridView grid, string text)
        {
            if (string.IsNullOrEmpty(text) || grid.RowCount == 0 || grid.ColumnCount == 0)
                return;
            int cells = grid.RowCount * grid.ColumnCount;
            int start = grid.CurrentCell == null ? -1 : grid.CurrentCell.RowIndex * grid.ColumnCount + grid.CurrentCell.ColumnIndex;
            for (int i = 1; i <= cells; i++)
            {
                int pos = (start + i) % cells;
                DataGridViewCell cell = grid.Rows[pos / grid.ColumnCount].Cells[pos % grid.ColumnCount];
                if (cell.Visible && cell.FormattedValue != null && cell.FormattedValue.ToString().IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    grid.CurrentCell = cell;
                    return;
                }
            }
        }
        #endregion

        #region Input helpers
        /// <summary>
        /// Hex text, with or without "0x", as a number; def when it is not hex.
        /// </summary>
        public static uint HexToIntDef(string hex, uint def = 0)
        {
            hex = (hex ?? "").Trim();
            if (hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                hex = hex.Substring(2);
            return uint.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out uint value) ? value : def;
        }

        /// <summary>
        /// Key filter for whole numbers: digits and control keys.
        /// </summary>
        public static bool IsIntValue(char c)
        {
            return char.IsDigit(c) || char.IsControl(c);
        }

        /// <summary>
        /// Key filter for decimal numbers: digits, control keys, a leading minus and one decimal point.
        /// </summary>
        public static bool IsFloatValue(char c, string text)
        {
            return IsIntValue(c) || (c == '.' && !text.Contains('.')) || (c == '-' && !text.Contains('-'));
        }
        #endregion

        #region Logger
        /// <summary>
        /// False only when a newer firmware is known for the connected logger's micro type.
        /// </summary>
        public static bool isLastFirmware()
        {
            if (!LatestFirmware.TryGetValue(ActiveRex.MicroType, out FirmwareInfo latest) || latest.version == null)
                return true;
            byte[] current = ActiveRex.Firmware.Split(' ')[0].Split('.').Select(x => byte.TryParse(x, out byte b) ? b : (byte)0).ToArray();
            for (int i = 0; i < latest.version.Length; i++)
            {
                byte part = i < current.Length ? current[i] : (byte)0;
                if (part != latest.version[i])
                    return part > latest.version[i];
            }
            return true;
        }

        /// <summary>
        /// Points the viewer's live-data hooks at the active interface.
        /// </summary>
        public static void UpdateOscilloscopeMethods()
        {
            Oscilloscope.Base.OscilloscopeSetup.CommandGetLiveDataStruct = ActiveRex.Interface.GetActiveConfiguration;
            Oscilloscope.Base.OscilloscopeSetup.CommandStartLiveData = ActiveRex.Interface.StartLiveData;
            Oscilloscope.Base.OscilloscopeSetup.CommandStopLiveData = ActiveRex.Interface.StopLiveData;
            Oscilloscope.Base.OscilloscopeSetup.CommandGetLiveDataBuffer = ActiveRex.Interface.GetLiveData;
        }

        /// <summary>
        /// True when the key list of the Encryption Manager holds a key.
        /// </summary>
        public static bool HasEncryptionKeys()
        {
            return FormEncryption.LoadKeyList().Any();
        }
        #endregion
    }
}
