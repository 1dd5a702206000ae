using EllaNor.Busses;
using EllaNor.Forms;
using EllaNor.Objects;
using EllaNor.PopupForms;
using FennoRel.Helpers;
using GroBuf;
using GroBuf.DataMembersExtracters;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using Xunit;
using static EllaNor.Tests.MainWindowTests;

namespace EllaNor.Tests
{
    /// <summary>
    /// Channel blocks, storage, sleep, encryption keys and cloud profiles, edited in their editors,
    /// saved as a configuration XML and opened again, as the user does.
    /// </summary>
    public class InputsTests
    {
        static FormMain Start()
        {
            var main = new FormMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Closes the window without the question about unsaved changes.
        /// </summary>
        static void Stop(FormMain main)
        {
            Globals.ProjectSaved = true;
            main.Dispose();
        }

        /// <summary>
        /// Double-clicks a toolbox button and returns the editor the new block opens.
        /// </summary>
        static T AddBlock<T>(Button toolButton) where T : Form
        {
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(toolButton, new object[] { EventArgs.Empty });
            return Application.OpenForms.OfType<T>().Last();
        }

        static C Find<C>(Control form, string name) where C : Control
        {
            return (C)form.Controls.Find(name, true).Single();
        }

        static void Click(Control form, string button)
        {
            Find<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        static void ClickItem(Form form, string item)
        {
            Field<ToolStripItem>(form, item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Types into grid cells of one row as the user does, starting at the first column.
        /// </summary>
        static void EditRow(DataGridView grid, int row, params string[] texts)
        {
            for (int col = 0; col < texts.Length; col++)
            {
                grid.CurrentCell = grid.Rows[row].Cells[col];
                grid.BeginEdit(true);
                if (grid.EditingControl is ComboBox combo)
                    combo.SelectedIndex = combo.FindStringExact(texts[col]);
                else
                    grid.EditingControl.Text = texts[col];
                grid.EndEdit();
            }
        }

        /// <summary>
        /// The public properties as the program's serializer writes them.
        /// </summary>
        static string Dump(object value)
        {
            return Encoding.UTF8.GetString(new Serializer(new PropertiesExtractor(), null, GroBufOptions.WriteEmptyObjects).Serialize(value));
        }

        static ChannelBus Channels
        {
            get { return Globals.MainProject.Busses.OfType<ChannelBus>().Single(); }
        }

        [Fact]
        public void ChannelBlocksComeBackEqual()
        {
            FormMain main = Start();
            try
            {
                FormDigitalIn digital = AddBlock<FormDigitalIn>(Globals.FrmTools.btnDigital);
                var grid = Find<DataGridView>(digital, "gridChannels");
                Click(digital, "btnAdd");
                Click(digital, "btnAdd");
                EditRow(grid, 0, "2", "50", "HI");
                EditRow(grid, 1, "3", "200");
                Click(digital, "btnOk");

                FormAnalog analog = AddBlock<FormAnalog>(Globals.FrmTools.btnAnalog);
                Click(analog, "btnAdd");
                EditRow(Find<DataGridView>(analog, "gridChannels"), 0, "1", "10", "0.5", "-3");
                Click(analog, "btnOk");

                FormAccelerometer accel = AddBlock<FormAccelerometer>(Globals.FrmTools.btnAccelerometer);
                Find<ComboBox>(accel, "cbRange").SelectedIndex = 3;
                Find<NumericUpDown>(accel, "numRate").Value = 20;
                Click(accel, "btnOk");

                FormGyro gyro = AddBlock<FormGyro>(Globals.FrmTools.btnGyro);
                Find<ComboBox>(gyro, "cbRange").SelectedIndex = 4;
                Find<TextBox>(gyro, "tbRate").Text = "40";
                Click(gyro, "btnOk");

                FormGNSS gnss = AddBlock<FormGNSS>(Globals.FrmTools.btnGNSS);
                Find<ComboBox>(gnss, "cbGNSS").Text = "GPS+Galileo";
                Find<ComboBox>(gnss, "cbPlatform").Text = "Sea";
                Find<TextBox>(gnss, "tbRate").Text = "5";
                Find<CheckBox>(gnss, "chbIMU").Checked = true;
                Find<CheckBox>(gnss, "chbUSeGeofence").Checked = true;
                Find<TextBox>(gnss, "tbLatitude").Text = "60.5";
                Find<TextBox>(gnss, "tbLongitude").Text = "24.25";
                Find<TextBox>(gnss, "tbRadius").Text = "300";
                Click(gnss, "btnOk");

                ChannelBus bus = Channels;
                // Temperature inputs have no editor; a loaded configuration brings them.
                bus.TcList.Add(new Tc { TcType = 1, TcMode = 2, PhysicalNumber = 3, Rate = 100, ParA = 1.5f, ParB = -2 });
                Assert.Equal(new[] { 2, 3 }, bus.DigitalInList.Select(x => (int)x.PhysicalNumber));
                Assert.Equal(-16, bus.Accel.RangeLow);
                Assert.Equal(200, bus.GNSS.SamplingRate);
                string[] before = { Dump(bus.DigitalInList), Dump(bus.ADCList), Dump(bus.Accel), Dump(bus.Gyro), Dump(bus.GNSS), Dump(bus.GNSSItems), Dump(bus.TcList) };

                SaveAndOpen(main);

                bus = Channels;
                string[] after = { Dump(bus.DigitalInList), Dump(bus.ADCList), Dump(bus.Accel), Dump(bus.Gyro), Dump(bus.GNSS), Dump(bus.GNSSItems), Dump(bus.TcList) };
                Assert.Equal(before, after);
            }
            finally
            {
                Stop(main);
            }
        }

        [Fact]
        public void StorageAndSleepComeBackEqual()
        {
            // Away from UTC, so an alarm turned to another time zone on loading shows.
            string zone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Europe/Helsinki");
            TimeZoneInfo.ClearCachedData();
            FormMain main = Start();
            try
            {
                Click(Globals.FrmConfig, "btnSDCard");
                FormSDCard storage = Application.OpenForms.OfType<FormSDCard>().Last();
                Find<NumericUpDown>(storage, "numLogSize").Value = 50;
                Find<NumericUpDown>(storage, "numLogTime").Value = 600;
                Find<CheckBox>(storage, "chbInitialEnable").Checked = false;
                Click(storage, "btnOk");

                // Backup partitions take Log All of CAN0 downsampled, as a configuration read from
                // such a logger sets them.
                SDCard.PartitionSpeedList.Clear();
                SDCard.PartitionSpeedList.AddRange(new uint[] { 5000, 30000 });
                SDCard.UsePartitions = true;
                CANBus can0 = (CANBus)Globals.MainProject.GetBus(EllaNor.xmlObjects.BusType.Can, 0);
                can0.AddBlock(EllaNor.Blocks.BlockType.LogAll);
                can0.LogAll = true;
                SDCard.DownsamplingCAN0 = true;

                Click(Globals.FrmConfig, "btnSleep");
                FormWakeUp sleep = Application.OpenForms.OfType<FormWakeUp>().Last();
                Find<ComboBox>(sleep, "cbSleep").SelectedIndex = 2;
                Find<CheckBox>(sleep, "chbWakeOnCan0").Checked = true;
                Find<CheckBox>(sleep, "chbWakeOnMove").Checked = true;
                Find<CheckBox>(sleep, "chbWakeOnAlarm").Checked = true;
                Find<RadioButton>(sleep, "rbWakeOnce").Checked = true;
                Find<DateTimePicker>(sleep, "dtpAlarmOnce").Value = new DateTime(2030, 5, 6, 7, 8, 0);
                Find<TextBox>(sleep, "tbTimeOut").Text = "5";
                sleep.Close();

                SleepWakeSettings sleepWake = Globals.MainProject.Logger.SleepWakeCfg;
                Assert.True(sleepWake.WakeOnAlarmOnce && !sleepWake.WakeOnAlarmSchedule);
                Assert.Equal(5, sleepWake.CANReceiveTimeOut);
                string before = Dump(sleepWake);

                SaveAndOpen(main);

                Assert.Equal(50u * 1024 * 1024, SDCard.MaxLogSize);
                Assert.Equal(600u, SDCard.MaxLogTime);
                Assert.False(SDCard.InitialEnableState);
                Assert.Equal(new uint[] { 5000, 30000 }, SDCard.PartitionSpeedList);
                Assert.True(SDCard.UsePartitions && SDCard.DownsamplingCAN0 && !SDCard.DownsamplingCAN1);
                Assert.Equal(before, Dump(Globals.MainProject.Logger.SleepWakeCfg));
            }
            finally
            {
                Stop(main);
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void NoSleepClearsTheWakeSources()
        {
            FormMain main = Start();
            try
            {
                Click(Globals.FrmConfig, "btnSleep");
                FormWakeUp sleep = Application.OpenForms.OfType<FormWakeUp>().Last();
                var mode = Find<ComboBox>(sleep, "cbSleep");
                mode.SelectedIndex = 2;
                Find<CheckBox>(sleep, "chbWakeOnMove").Checked = true;
                Find<CheckBox>(sleep, "chbWakeOnAlarm").Checked = true;
                mode.SelectedIndex = 0;
                mode.SelectedIndex = 2;
                Find<CheckBox>(sleep, "chbWakeOnAlarm").Checked = true;

                SleepWakeSettings sleepWake = Globals.MainProject.Logger.SleepWakeCfg;
                Assert.False(Find<CheckBox>(sleep, "chbWakeOnMove").Checked || sleepWake.WakeOnMove);
                // The alarm turned on again defaults to the daily alarm, in the form and the settings.
                Assert.True(Find<RadioButton>(sleep, "rbEveryDay").Checked && sleepWake.WakeOnAlarmSchedule);
                sleep.Close();
            }
            finally
            {
                Stop(main);
            }
        }

        [Fact]
        public void CloudProfilesComeBackEqual()
        {
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            var ftp = new FTP { Label = "ftp " + id, ServerName = "ftp.example.com", User = "logger", Pass = "secret", Port = 2121, StatusSendTime = 60, UploadAllLogsBeforeSleep = true };
            var mobile = new Mobile { Label = "mobile " + id, UseAPN = true, APN = "apn" + id, User = "u", Pass = "p", RealTimeSource = 2, NtpServer = "ntp.example.com", NoCommunicationRestartTimeOut = 5 };
            // A stored key that is not Base64 is plain text.
            var s3 = new S3Settings { Label = "bucket " + id, Bucket = "bucket-" + id, Region = "eu-north-1", EndPoint = "s3.eu-north-1.amazonaws.com", AccessKey = "minio admin", SecretKey = "AKIAIOSFODNN7EXAMPLE", Port = 443, KeepLogFileOnDevice = true, ConfigurationCheckTime = 120 };
            Globals.FTPs.Add(ftp);
            Globals.Mobiles.Add(mobile);
            Globals.S3List.Add(s3);
            FormMain main = Start();
            try
            {
                LoggerSettings logger = Globals.MainProject.Logger;
                logger.UseFtp = logger.UseMobile = true;
                logger.FtpSettings = ftp;
                logger.MobileSettings = mobile;
                string[] before = { Dump(ftp), Dump(mobile) };
                SaveAndOpen(main);
                logger = Globals.MainProject.Logger;
                Assert.Equal(before, new[] { Dump(logger.FtpSettings), Dump(logger.MobileSettings) });

                logger.UseFtp = false;
                logger.S3Settings = s3;
                s3.Enabled = true;
                // An open network: no key was typed.
                logger.UseWiFi = true;
                logger.WiFiSettings = new WiFi { Name = "wifi " + id, SSID = "cafe" };
                before = new[] { Dump(s3), Dump(mobile) };
                SaveAndOpen(main);
                logger = Globals.MainProject.Logger;
                Assert.Equal(before, new[] { Dump(logger.S3Settings), Dump(logger.MobileSettings) });
                Assert.Null(logger.FtpSettings);
                Assert.Equal(("wifi " + id, "cafe", ""), (logger.WiFiSettings.Name, logger.WiFiSettings.SSID, logger.WiFiSettings.PSK));
            }
            finally
            {
                Stop(main);
                Globals.FTPs.RemoveAll(x => x.Label == ftp.Label);
                Globals.Mobiles.RemoveAll(x => x.Label == mobile.Label);
                Globals.S3List.RemoveAll(x => x.Bucket == s3.Bucket);
                Globals.WifiList.RemoveAll(x => x.Name == "wifi " + id);
                Globals.SaveWifiList();
                Globals.SaveFtpList();
                Globals.SaveMobileList();
                Globals.SaveS3List();
            }
        }

        /// <summary>
        /// In a new application domain, as at a new start: the labels of the profile lists.
        /// </summary>
        static void ReadProfileLabels()
        {
            AppDomain.CurrentDomain.SetData("labels", string.Join("|", Globals.FTPs.Select(x => x.Label)
                .Concat(Globals.Mobiles.Select(x => x.Label)).Concat(Globals.WifiList.Select(x => x.Name)).Concat(Globals.S3List.Select(x => x.Label))));
        }

        [Fact]
        public void ProfileListsAreReadBackAtStart()
        {
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            Globals.FTPs.Add(new FTP { Label = "ftp " + id });
            Globals.Mobiles.Add(new Mobile { Label = "mobile " + id });
            Globals.WifiList.Add(new WiFi { Name = "wifi " + id, SSID = "net", PSK = "key" });
            Globals.S3List.Add(new S3Settings { Label = "s3 " + id });
            try
            {
                Globals.SaveFtpList();
                Globals.SaveMobileList();
                Globals.SaveWifiList();
                Globals.SaveS3List();
                AppDomain start = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
                start.DoCallBack(ReadProfileLabels);
                string[] labels = ((string)start.GetData("labels")).Split('|');
                AppDomain.Unload(start);
                Assert.Subset(labels.ToHashSet(), new[] { "ftp " + id, "mobile " + id, "wifi " + id, "s3 " + id }.ToHashSet());
            }
            finally
            {
                Globals.FTPs.RemoveAll(x => x.Label.EndsWith(id));
                Globals.Mobiles.RemoveAll(x => x.Label.EndsWith(id));
                Globals.WifiList.RemoveAll(x => x.Name.EndsWith(id));
                Globals.S3List.RemoveAll(x => x.Label.EndsWith(id));
                Globals.SaveFtpList();
                Globals.SaveMobileList();
                Globals.SaveWifiList();
                Globals.SaveS3List();
            }
        }

        [Fact]
        public void EncryptionManagerKeepsKeysAndSetsTheActiveOne()
        {
            string label = "test " + Guid.NewGuid().ToString("N").Substring(0, 8);
            byte[] savedList = File.Exists(FormEncryption.KeyListFile) ? File.ReadAllBytes(FormEncryption.KeyListFile) : null;
            var active = new Dalnono.Objects.Encryption("ReXgen");
            byte[] savedActive = active.ExportKeys();
            try
            {
                using (var manager = new FormEncryption("ReXgen"))
                {
                    manager.Show();
                    Find<TextBox>(manager, "tbLabel").Text = label;
                    Click(manager, "btnNew");
                    var grid = Find<DataGridView>(manager, "gridKeys");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == label).Cells[0];
                    Click(manager, "btnActive");
                }
                Assert.True(Globals.HasEncryptionKeys());
                KeyLabel key = FormEncryption.LoadKeyList().Single(x => x.Label == label);
                Assert.True(key.Active);
                Assert.Equal(new Dalnono.Objects.Encryption("DalnonoKey_" + label).GetModulus(), active.GetModulus());
            }
            finally
            {
                new Dalnono.Objects.Encryption("DalnonoKey_" + label).Delete();
                active.ImportKeys(savedActive);
                if (savedList != null)
                    File.WriteAllBytes(FormEncryption.KeyListFile, savedList);
                else
                    File.Delete(FormEncryption.KeyListFile);
            }
        }

        [Fact]
        public void EditingAMobileProfileKeepsItsNtpServer()
        {
            var mobile = new Mobile { Label = "mobile " + Guid.NewGuid(), RealTimeSource = 2, NtpServer = "ntp.example.com" };
            Globals.Mobiles.Add(mobile);
            FormMain main = Start();
            try
            {
                using (var settings = new FormMobileFtp())
                {
                    settings.Show();
                    settings.lbMobile.SelectedItem = mobile;
                    ClickItem(settings, "btnEditmobile");
                    Assert.Equal("ntp.example.com", Find<TextBox>(settings, "tbNtp").Text);
                    Click(settings, "btnOkMob");
                }
                Assert.Equal("ntp.example.com", mobile.NtpServer);
            }
            finally
            {
                Stop(main);
                Globals.Mobiles.Remove(mobile);
                Globals.SaveMobileList();
            }
        }

        [Fact]
        public void TurningFtpOnTakesTheProfilesItShowsAsNotUsedOff()
        {
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            var wifi = new WiFi { Name = "wifi " + id, SSID = "cafe" };
            var mobile = new Mobile { Label = "mobile " + id };
            Globals.FTPs.Add(new FTP { Label = "ftp " + id });
            Globals.Mobiles.Add(mobile);
            Globals.WifiList.Add(wifi);
            FormMain main = Start();
            try
            {
                LoggerSettings logger = Globals.MainProject.Logger;
                logger.MobileSettings = mobile;
                logger.WiFiSettings = wifi;
                Click(Globals.FrmConfig, "btnFTP");
                var popup = Application.OpenForms.OfType<FormFTPPopup>().Last();
                Find<CheckBox>(popup, "chbEnableFtp").Checked = true;
                Assert.False(logger.UseMobile || logger.UseWiFi);
                SaveAndOpen(main);
            }
            finally
            {
                Stop(main);
                Globals.FTPs.RemoveAll(x => x.Label == "ftp " + id);
                Globals.Mobiles.Remove(mobile);
                Globals.WifiList.Remove(wifi);
                Globals.SaveFtpList();
                Globals.SaveMobileList();
                Globals.SaveWifiList();
            }
        }

        [Fact]
        public void TwoNewFtpProfilesKeepTheirOwnLabels()
        {
            string id = Guid.NewGuid().ToString("N").Substring(0, 8);
            FormMain main = Start();
            try
            {
                using (var settings = new FormMobileFtp())
                {
                    settings.Show();
                    settings.ShowPage(2);
                    foreach (string label in new[] { "first " + id, "second " + id })
                    {
                        ClickItem(settings, "btnNewFtp");
                        Find<TextBox>(settings, "tbFtpLabel").Text = label;
                        Find<TextBox>(settings, "tbServerName").Text = "ftp.example.com";
                        // Leaving the boxes validates them, as OK does when the user clicks it.
                        settings.ValidateChildren();
                        Click(settings, "btnOkFtp");
                    }
                }
                Assert.Equal(new[] { "first " + id, "second " + id }, Globals.FTPs.Select(x => x.Label).Where(x => x.EndsWith(id)));
            }
            finally
            {
                Stop(main);
                Globals.FTPs.RemoveAll(x => x.Label.EndsWith(id));
                Globals.SaveFtpList();
            }
        }

        static TreeNodeAdv LibraryNode(TreeNodeAdvCollection nodes, string name)
        {
            foreach (TreeNodeAdv node in nodes)
            {
                TreeNodeAdv found = node.TagObject is FennoRel.FileObjects.DbcItem item && item.Name == name ? node : LibraryNode(node.Nodes, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void DaqSignalsDroppedFromTheLibraryComeBack()
        {
            FormMain main = Start();
            try
            {
                Globals.MainProject.Library.OpenDBCFile(Data("sample.dbc"));
                Globals.FormLibrary.LoadLibrary();
                AddBlock<Form>(Globals.FrmTools.btnSnapshot);
                FormSnapshots daq = Globals.FrmSnapshots;
                ClickItem(daq, "btnAddFile");
                EditRow(Find<DataGridView>(daq, "gridFiles"), 0, "engine", "20", "5");
                var items = Find<DataGridView>(daq, "gridItems");
                var signal = new DataObject(new[] { LibraryNode(Globals.FormLibrary.treeLib.Nodes, "EngineSpeed") });
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(items, new object[] { new DragEventArgs(signal, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                EditRow(items, 0, "1");

                SaveAndOpen(main);

                SnapshotFile file = Globals.MainProject.Snapshots.Single();
                Assert.Equal(("engine", 20u, 5u), (file.FileName, file.SamplingRate, file.UploadRate));
                Snapshot snapshot = file.Snapshots.Single();
                Assert.Equal(("EngineSpeed", (byte)1), (snapshot.Item.Name, snapshot.SourceCan));
            }
            finally
            {
                Stop(main);
            }
        }
    }
}
