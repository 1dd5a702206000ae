/*
 * Holds editable models for LIN messages and mobile settings that copy their values into and out
 * of binary RXD blocks, plain holders for logger and network settings, and a ProjectManager that
 * tracks project files grouped by folder. ProjectManager keeps its state in ProjectFolders.txt
 * under Globals.IniFilesDir. The first line of that file is the last saved project and every later
 * line is a folder, which is rescanned for .rpf and .xml files on construction. If the file is
 * missing, folders are seeded from RecentFiles.txt and the file is written at once. Changes to the
 * list refresh the projects form through Globals.FormProjects when that form exists.
 */
using FennoRel.Generic;
using FennoRel.Helpers;
using RXD.Base;
using RXD.Blocks;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace EllaNor.Objects
{
    /////////////////////////////////////////////////////////////////////////////
    public class LinMessage
    {
        public string Name { get; set; }
        public byte IdentStart { get; set; }
        public byte IdentEnd { get; set; }
        public byte Respond { get; set; }

        public byte DLC { get; set; }
        /// <summary>
        /// Text view of DLC for editing. On a successful parse the setter also resizes Data to the
        /// new length, cutting or zero-padding it. For example, with DLC 8, setting "4" keeps the
        /// first four bytes. Text that does not parse leaves both DLC and Data unchanged.
        /// </summary>
        public string strDLC
        {
            get
            {
                return DLC.ToString();
            }
            set
            {
                if (int.TryParse(value, out int dlc))
                {
                    DLC = (byte)dlc;
                    var data = Data;
                    Array.Resize(ref data, dlc);
                    Data = data;
                }
            }
        }

        public byte[] Data { get; set; }
        /// <summary>
        /// The getter shows Data as hex rows of eight bytes. The setter strips spaces and newlines,
        /// then pads with '0' or cuts to exactly DLC*2 hex digits, so the result always matches
        /// DLC. For example, with DLC 4, "12 3" becomes "123" and then "12300000" before it is
        /// parsed.
        /// </summary>
        public string strData
        {
            get
            {
                return ArrayToString(Data);
            }
            set
            {
                string hexString = value.Replace(" ", "").Replace(Environment.NewLine, "").PadRight((DLC * 2), '0').Substring(0, DLC * 2);
                Data = Bytes.FromHexBinary(hexString);
            }
        }

        /// <summary>
        /// The argument must be an Array. Its bytes are written eight per line, each row as
        /// space-separated hex pairs. Trim removes the newline left after the last row.
        /// </summary>
        public static string ArrayToString(object obj)
        {
            string tableTxt = "";
            byte[] data = Bytes.ArrayToBytes(obj, (obj as Array).Length);
            if (data != null)
            { 
                // Each pass formats one eight-byte row. BitConverter puts hyphens between the
                // bytes, and these are replaced with spaces.
                for (int ptr = 0; ptr < data.Length; ptr += 8)
                {
                    tableTxt += BitConverter.ToString(data.Slice(ptr, 8)).Replace("-", " ") + Environment.NewLine;
                }
            }
            return tableTxt.Trim();
        }

        public ushort Delay { get; set; }
        public ushort ScheduleTablePos { get; set; }
        public ushort InputUID { get; set; }

        /// <summary>
        /// A new message starts as a full eight-byte frame of zeros.
        /// </summary>
        public LinMessage()
        {
            DLC = 8;
            Data = new byte[DLC];
        }

        /// <summary>
        /// Creates the block, gives it the UID, adds it to rxd and then copies every field into it.
        /// </summary>
        public BinLinMessage AddToRXD(BinRXD rxd, ushort UID)
        {
            BinLinMessage msg = new BinLinMessage(null);
            msg.header.uniqueid = UID;         
            rxd.Add(msg);

            msg[BinLinMessage.BinProp.MessageIdentStart] = IdentStart;
            msg[BinLinMessage.BinProp.MessageIdentEnd] = IdentEnd;
            msg[BinLinMessage.BinProp.Respond] = Respond;
            msg[BinLinMessage.BinProp.DLC] = DLC;
            // Data is trimmed or padded to DLC so that DefaultHex and DLC agree in the block. This
            // also changes this object's own Data.
            var data = Data;
            Array.Resize(ref data, DLC);
            Data = data;
            msg[BinLinMessage.BinProp.DefaultHex] = Data;
            msg[BinLinMessage.BinProp.Delay] = Delay;
            msg[BinLinMessage.BinProp.ScheduleTablePosition] = ScheduleTablePos;
            msg[BinLinMessage.BinProp.InputUID] = InputUID;
            // NameSize is taken from Name.Length, so Name must be set before this call.
            msg[BinLinMessage.BinProp.NameSize] = Name.Length;
            msg[BinLinMessage.BinProp.Name] = Name;
            return msg;
        }

        /// <summary>
        /// Reverse of AddToRXD. NameSize is not read back, and Name is taken directly from its
        /// property.
        /// </summary>
        public void FromRXD(BinLinMessage binLinMsg)
        {
            IdentStart = binLinMsg[BinLinMessage.BinProp.MessageIdentStart];
            IdentEnd = binLinMsg[BinLinMessage.BinProp.MessageIdentEnd];
            Respond = binLinMsg[BinLinMessage.BinProp.Respond];
            DLC = binLinMsg[BinLinMessage.BinProp.DLC];
            Data = binLinMsg[BinLinMessage.BinProp.DefaultHex];
            Delay = binLinMsg[BinLinMessage.BinProp.Delay];
            ScheduleTablePos = binLinMsg[BinLinMessage.BinProp.ScheduleTablePosition];
            InputUID = binLinMsg[BinLinMessage.BinProp.InputUID];
            Name = binLinMsg[BinLinMessage.BinProp.Name];
        }
    }
    /////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////
    public class LoggerSettings
    {
        public bool SupportLiveData { get; set; }
        public bool UseMobile { get; set; }
        public bool UseWiFi { get; set; }

        public SleepWakeSettings SleepWakeCfg { get; set; }

        public ConfigEncryption Encryption { get; set; }
        public bool UseFtp { get; set; }
        public FTP FtpSettings { get; set; }
        public Mobile MobileSettings { get; set; }
        public S3Settings S3Settings { get; set; }
        public WiFi WiFiSettings { get; set; }

        /// <summary>
        /// FtpSettings and MobileSettings are left null here, so code that reads them must allow
        /// for null.
        /// </summary>
        public LoggerSettings()
        {
            UseFtp = false;
            SupportLiveData = true;
            SleepWakeCfg = new SleepWakeSettings();
            Encryption = new ConfigEncryption();
            S3Settings = new S3Settings();
            WiFiSettings = new WiFi();
        }
    }
    /////////////////////////////////////////////////////////////////////////////    
    /////////////////////////////////////////////////////////////////////////////    
    public class Mobile
    {
        public string Label { get; set; } = "";
        public bool UseAPN { get; set; }
        public String APN { get; set; } = "";
        public String User { get; set; } = "";
        public String Pass { get; set; } = "";

        public byte PinSize { get; set; }
        public String PIN { get; set; } = "";

        public byte RealTimeSource { get; set; }

        public bool UsePIN { get; set; }
        /// <summary>
        /// Held in minutes. AddToRXD stores it in milliseconds and FromRXD converts it back; for
        /// example, 5 becomes 300000.
        /// </summary>
        public uint NoCommunicationRestartTimeOut { get; set; } = 1;
        public string NtpServer { get; set; } = "";

        public override bool Equals(object obj) => Equals(obj as Mobile);

        /// <summary>
        /// Compares APN, PIN, UseAPN, User, Pass, RealTimeSource and the restart timeout. Label,
        /// PinSize, UsePIN and NtpServer are ignored, so configs that differ only in those fields
        /// count as equal.
        /// </summary>
        public bool Equals(Mobile comparedObj)
        {
            // Casting to object avoids the overloaded == operator, which would call back into
            // Equals.
            if (((object)comparedObj) == null)
            {
                return false;
            }

            if(APN == comparedObj.APN && PIN == comparedObj.PIN && UseAPN == comparedObj.UseAPN &&
                User == comparedObj.User && Pass == comparedObj.Pass && RealTimeSource == comparedObj.RealTimeSource && 
                this.NoCommunicationRestartTimeOut == comparedObj.NoCommunicationRestartTimeOut)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Two nulls are equal and null against a non-null value is not. Otherwise the member-wise
        /// Equals decides.
        /// </summary>
        public static bool operator ==(Mobile obj1, Mobile obj2)
        {
            if (((object)obj1) == null)
            {
                if (((object)obj2) == null)
                {
                    return true;
                }

                return false;
            }

            return obj1.Equals(obj2);
        }

        public static bool operator !=(Mobile obj1, Mobile obj2)
        {
            return !(obj1 == obj2);
        }

        public BinConfigMobile AddToRXD(BinRXD rxd, ushort UID)
        {
            BinConfigMobile cmd = new BinConfigMobile(null);
            cmd.header.uniqueid = UID;
            rxd.Add(cmd);

            cmd[BinConfigMobile.BinProp.UseAPN] = UseAPN;
            cmd[BinConfigMobile.BinProp.APNSize] = APN.Length;
            cmd[BinConfigMobile.BinProp.APN] = APN;
            // When UsePIN is off, this clears the object's own PIN. The block gets a PIN of size 0
            // and an empty string either way.
            if (!UsePIN) { PIN = ""; } //none physical pin code No pin is passed
            cmd[BinConfigMobile.BinProp.PinSize] = 0;
            cmd[BinConfigMobile.BinProp.PIN] = "";
            cmd[BinConfigMobile.BinProp.PassSize] = Pass.Length;
            cmd[BinConfigMobile.BinProp.Pass] = Pass;
            cmd[BinConfigMobile.BinProp.RealTimeSource] = RealTimeSource;
            // Minutes to milliseconds; for example, 2 becomes 120000.
            cmd[BinConfigMobile.BinProp.NoCommunicationRestartTimeOut] = this.NoCommunicationRestartTimeOut * 1000 * 60; //min to ms
            cmd[BinConfigMobile.BinProp.User] = (string)User;
            cmd[BinConfigMobile.BinProp.UserSize] = User.Length;

            // Adds an extra UsePIN property to the block, and it is always written as false.
            cmd.external.AddProperty("UsePIN", typeof(bool));            
            cmd.external["UsePIN"] = false; //none physical pin code No pin is passed

            // The NTP server goes into rxd.Config, which is shared by the whole RXD rather than
            // this block. It is filled only when RealTimeSource is 2 and is otherwise cleared, so
            // the last Mobile written sets it.
            if (RealTimeSource != 2)
            {
                rxd.Config[BinConfig.BinProp.NTPServer] = ""; //no records - Send an empty string
                rxd.Config[BinConfig.BinProp.NTPServerSize] = 0;
            } 
            else
            {
                rxd.Config[BinConfig.BinProp.NTPServer] = NtpServer;
                rxd.Config[BinConfig.BinProp.NTPServerSize] = NtpServer.Length;
            }

            return cmd;
        }

        /// <summary>
        /// PIN fields are reset and UsePIN is set to false whatever the block holds, and NtpServer
        /// is not read back. The Label falls back to a fixed name when the APN is empty.
        /// </summary>
        public void FromRXD(BinConfigMobile binMobile)
        {
            APN = binMobile[BinConfigMobile.BinProp.APN];
            PinSize = 0;
            PIN = "";
            Pass = binMobile[BinConfigMobile.BinProp.Pass];
            RealTimeSource = (byte)binMobile[BinConfigMobile.BinProp.RealTimeSource];
            // Integer division drops partial minutes; for example, 90000 ms becomes 1.
            NoCommunicationRestartTimeOut = binMobile[BinConfigMobile.BinProp.NoCommunicationRestartTimeOut] / 1000 / 60; //ms to min
            User = binMobile[BinConfigMobile.BinProp.User];

            if (APN.Length > 0)
            { 
                Label = APN;
            } 
            else
            {
                Label = "Mobile Config 1";
            }

            UseAPN = binMobile[BinConfigMobile.BinProp.UseAPN];
            UsePIN = false;
        }
    }
    /////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////
    public class ProjectInfo
    {
        /// <summary>
        /// Full path of the project file. ProjectName and Folder are worked out from it on every
        /// read.
        /// </summary>
        public string FileName { get; set; }

        public String ProjectName
        {
            get
            {
                return System.IO.Path.GetFileName(FileName);
            }
        }

        public string GUID{ get; set; }

        public String Folder
        {
            get
            {
                return System.IO.Path.GetDirectoryName(FileName);
            }
        }
    }

    /////////////////////////////////////////////////////////////////////////////
    public class ProjectManager
    {
        /// <summary>
        /// Folders exist only through the files listed here, so a folder with no project files
        /// never shows in GetFolders and is not saved.
        /// </summary>
        public List<ProjectInfo> Projects { get; set; }
        public string LastProject { get; set; }
        public string LastSavedProject { get; set; } = "";

        /// <summary>
        /// Loading runs inside the constructor, so Globals.IniFilesDir and Globals.AppSettings must
        /// already be set.
        /// </summary>
        public ProjectManager()
        {
            Projects = new List<ProjectInfo>();
            LoadProjectFolders();
        }

        //View
        public void AddFolder(String folder)
        {
            if (!Projects.Any(x => x.Folder == folder))
            {
                ScanFolderForProjects(folder);
            }
        }

        //Model
        private void ScanFolderForProjects(String folder)
        {
            // Searches only the top level of the folder, .rpf files first and then .xml files.
            String[] files = Directory.GetFiles(folder, "*.rpf").Concat(Directory.GetFiles(folder, "*.xml")).ToArray();
            
            if (files != null && files.Length != 0)
            {
                // Duplicates are found by exact path text only.
                String[] newfiles = files.Where(file => !Projects.Any(x => x.FileName == file)).ToArray();
                foreach (String fn in newfiles)
                {
                    AddProject(fn);
                }    
            }
        }

        public List<String> GetFolders()
        {
            // Returns each folder once, in the order its first project appears in the list.
            var result = Projects.GroupBy(projInfo => projInfo.Folder).Select(g => g.Key).ToList();
            return result;
        }

        public List<ProjectInfo> GetProjects(String folder)
        {
            var result = Projects.Where(x => x.Folder == folder).ToList();
            return result;
        }

        //Model
        public void AddProject(String file)
        {
            var pi = new ProjectInfo();
            Projects.Add(pi);

            pi.FileName = file;
        }

        //Model
        public void AddNewProject(string file)
        {
            // Because the file is added before AddFolder runs, that folder already has a listed
            // project and is not scanned. The last project is recorded and saved even when the
            // file was already known.
            if (!Projects.Any(x => x.FileName == file))
            {
                AddProject(file);
                AddFolder(System.IO.Path.GetDirectoryName(file));

                if (Globals.FormProjects != null)
                {
                    Globals.FormProjects.BuildProjectsTree();
                }
            }

            LastProject = file;
            LastSavedProject = file;
            SaveProjectFolders();
            if (Globals.FormProjects != null)
            {
                Globals.FormProjects.SelectProject(file);
            }
        }

        //Model
        private void LoadProjectFolders()
        {
            // The first line counts as the last project only if that file exists. Any other line,
            // including a first line that fails that check, is added if it is an existing
            // directory.
            if (File.Exists(Globals.IniFilesDir + "ProjectFolders.txt"))
            {
                List<string> lines = new List<string>(File.ReadAllLines(Globals.IniFilesDir + "ProjectFolders.txt"));
                for (int i = 0; i < lines.Count; i++)
                {
                    if (i == 0 && File.Exists(lines[i]))
                    {
                        LastProject = lines[i];
                        LastSavedProject = lines[i];
                    }
                    else
                    {
                        if (Directory.Exists(lines[i]))
                        {
                            AddFolder(lines[i]);                   
                        }
                    }
                }
            }
            else
            {
                LoadRecentFiles();
                SaveProjectFolders();
            }

            // Only LastProject is cleared, while LastSavedProject keeps the value so the next save
            // still records it.
            if(Globals.AppSettings.OnStartup != OnStartup.LoadLastProject)
            {
                LastProject = "";
            }
        }

        /// <summary>
        /// Collects the distinct folders of the listed files that still exist, then registers each
        /// folder. Lines for missing files are skipped.
        /// </summary>
        public void LoadRecentFiles()
        {
            List<string> folders = new List<string>();
            if (File.Exists(Globals.IniFilesDir + "RecentFiles.txt"))
            {
                using (StreamReader stream = new StreamReader(Globals.IniFilesDir + "RecentFiles.txt"))
                {
                    while (stream.Peek() >= 0)
                    {
                        string line = stream.ReadLine();
                        if (File.Exists(line))
                        {
                            var folder = Path.GetDirectoryName(line);
                            if(!folders.Contains(folder))
                            { 
                                folders.Add(folder);
                            }
                        }
                    }
                }
            }

            foreach(var folder in folders)
            {
                AddFolder(folder);
            }
        }

        //Model
        private void SaveProjectFolders()
        {
            // Writes the same layout that LoadProjectFolders reads: the last saved project first,
            // then the folders. An empty first line matches no file or directory on load and is
            // ignored.
            List<string> lines = GetFolders();
            lines.Insert(0, LastSavedProject);
            File.WriteAllLines(Globals.IniFilesDir + "ProjectFolders.txt", lines);
        }

        //View
        public void Delete(String fileName)
        {
            foreach (var prInfo in Projects)
            {
                if (prInfo.FileName == fileName)
                {
                    File.Delete(prInfo.FileName);
                    Projects.Remove(prInfo);
                    SaveProjectFolders();
                    break;
                }
            }
        }

        //View
        public void DeleteFolder(String folder)
        {
            // Runs backwards so that removing an entry does not skip the next one. Only listed
            // project files are deleted, matched by exact directory text, and other files in the
            // folder stay.
            for(int i = (Projects.Count -1); i>=0; i=i-1)
            {
                if (System.IO.Path.GetDirectoryName(Projects[i].FileName) == folder)
                {
                    File.Delete(Projects[i].FileName);
                    Projects.Remove(Projects[i]);
                }
            }

            SaveProjectFolders();
        }

        //Model
        public void OpenProject(string fileName)
        {
            // A file in an unknown folder causes that folder to be scanned and shown in the form.
            // A new file in a folder that is already known is not added to Projects here, but it
            // is still recorded as the last project.
            if (!Projects.Any(x => x.Folder == Path.GetDirectoryName(fileName))) 
            { 
                AddFolder(Path.GetDirectoryName(fileName));

                if (Globals.FormProjects != null)
                {
                    Globals.FormProjects.AddFolder(Path.GetDirectoryName(fileName));
                }
            }

            LastProject = fileName;
            LastSavedProject = fileName;
            SaveProjectFolders();
            if (Globals.FormProjects != null)
            {
                Globals.FormProjects.SelectProject(fileName);
            }
        }
    }
    /////////////////////////////////////////////////////////////////////////////
    /////////////////////////////////////////////////////////////////////////////
    class RexIpSettings
    {
        public string Name { get; set; } = "";
        public Int32 Port { get; set; } 
        public string Ip { get; set; } = "";
        public Boolean Active { get; set; }
    }
    /////////////////////////////////////////////////////////////////////////////
}
