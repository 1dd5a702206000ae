extern alias LoggerServer;
using Dalnono.Objects;
using EllaNor.Forms;
using EllaNor.Objects;
using EllaNor.RexSocket;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using USBDll;
using Xunit;

#pragma warning disable xUnit1031 // the waits are bounded, and the panels need the test's own thread

namespace EllaNor.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// The TCP/IP logger stand-in (stubs/LoggerServer) on 127.0.0.1 with a fresh state folder, made the active
        /// interface; Dispose stops it and goes back to USB.
        /// </summary>
        internal sealed class Logger : IDisposable
        {
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "ellanor-logger-" + Guid.NewGuid().ToString("N"));
            readonly Process server;

            public Logger(string state = "")
            {
                Directory.CreateDirectory(Path.Combine(Dir, "sd", "0"));
                File.WriteAllText(Path.Combine(Dir, "state.txt"), state);
                string exe = typeof(LoggerServer::USBDll.ConfigureResult).Assembly.Location;
                server = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" \"{Dir}\"") { UseShellExecute = false, RedirectStandardOutput = true });
                Task<string> ready = server.StandardOutput.ReadLineAsync();
                Assert.True(ready.Wait(20000) && ready.Result.StartsWith("Listening"), "the logger stand-in did not start");
                ActiveRex.Interface = new SocketInterface(new RexSocket.RexSocket(IPAddress.Loopback));
            }

            public void Dispose()
            {
                (ActiveRex.Interface as SocketInterface)?.EndConnection();
                ActiveRex.Interface = new UsbInterface();
                server.Kill();
                server.WaitForExit(5000);
                Directory.Delete(Dir, true);
            }
        }

        /// <summary>
        /// Runs a transfer on a worker thread and fails, instead of hanging, when it doesn't end.
        /// </summary>
        static T Within<T>(Func<T> transfer)
        {
            Task<T> task = Task.Run(transfer);
            Assert.True(task.Wait(30000), "the transfer did not end");
            return task.Result;
        }

        [Fact]
        public void ConnectOverTcpIpShowsTheLoggerInTheStatusBar()
        {
            using (new Logger("firmware=2.1.0 RC\nmicrotype=3\nserialtext=REXGEN 7654321"))
            {
                Globals.AppSettings.ReXgenIp = "127.0.0.1";
                Globals.LatestFirmware[3] = new FirmwareInfo { name = "fw.bin", microtype = 3, version = new byte[] { 2, 2, 0 } };
                var form = new FormMain();
                try
                {
                    form.Show();
                    // The status bar's TCP/IP item opens the connect dialog, which offers the address kept in the settings.
                    MainWindowTests.WithDialog(() => MainWindowTests.Click(form, "socketToolStripMenuItem_Click"), dialog => ((FormRexConnect)dialog).AcceptButton.PerformClick());

                    Assert.Equal("CONNECTED", StartupTests.Label(form, "lblStatusLogger"));
                    Assert.Equal("Firmware: 2.1.0 RC - Out of date", StartupTests.Label(form, "lblStatusFirmware"));
                    Assert.Equal("| Micro:3", StartupTests.Label(form, "lblMT"));
                    Assert.Equal("SN: REXGEN 7654321", StartupTests.Label(form, "lblStatusSN"));
                    Assert.StartsWith("Interface: Socket", StartupTests.Label(form, "lblInterface"));

                    MainWindowTests.Click(form, "uSBToolStripMenuItem_Click");
                    Assert.Equal("Not Connected", StartupTests.Label(form, "lblStatusLogger"));
                }
                finally
                {
                    Globals.LatestFirmware.Clear();
                    form.Close();
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void LockedLoggerUnlocksOnlyWithItsKey()
        {
            var other = new Encryption("EllaNorTestOtherKey");
            try
            {
                foreach (var (key, locked) in new[] { (new Encryption(ActiveRex.ActiveContainerName).GetModulus(), false), (other.GetModulus(), true) })
                    using (new Logger("locked=1\nlockkey=" + key))
                    {
                        Assert.True(ActiveRex.Interface.Connected);
                        Assert.Equal(locked, ActiveRex.IsLocked);
                    }
            }
            finally
            {
                other.Delete();
            }
        }

        [Fact]
        public void SentConfigurationReadsBackByteForByte()
        {
            using (var logger = new Logger())
            {
                Assert.True(ActiveRex.Interface.Connected);
                // 491 bytes end in a one-byte chunk; 70000 bytes take the read position past 65535.
                foreach (int length in new[] { 491, 70000 })
                {
                    var config = new byte[length];
                    new Random(length).NextBytes(config);
                    string sent = Path.Combine(logger.Dir, "sent.rxc"), back = Path.Combine(logger.Dir, "back.rxc");
                    File.WriteAllBytes(sent, config);
                    Assert.Equal(ConfigureResult.Ok, Within(() => ActiveRex.Interface.Reconfigure(sent)));
                    Assert.Equal(0, Within(() => ActiveRex.Interface.GetActiveConfiguration(back)));
                    Assert.Equal(config, File.ReadAllBytes(back));
                }
            }
        }

        [Fact]
        public void ClockIsSetAndReadBack()
        {
            using (new Logger())
            {
                uint dayAgo = (uint)DateTimeOffset.UtcNow.AddDays(-1).ToUnixTimeSeconds();
                Assert.Equal(0, ActiveRex.Interface.SetDateTime(dayAgo));
                Assert.Equal(0, ActiveRex.Interface.GetDateTime(out uint time));
                Assert.InRange(time, dayAgo, dayAgo + 5);
            }
        }

        [Fact]
        public void StoragePanelListsAndDownloadsALog()
        {
            using (var logger = new Logger("partitions=2"))
            {
                var log = new byte[1000];
                new Random(1).NextBytes(log);
                File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(Path.Combine(logger.Dir, "sd", "1")).FullName, "trip.rxd"), log);
                string folder = Directory.CreateDirectory(Path.Combine(logger.Dir, "download")).FullName;
                Assert.True(ActiveRex.Interface.Connected);
                using (var panel = new FormLoggerSD())
                {
                    panel.Show();
                    Assert.Equal(new[] { "Master", "Partition 1" }, panel.cbPartition.Items.Cast<string>());
                    panel.cbPartition.SelectedIndex = 1;
                    ListViewItem item = Assert.Single(panel.lvLogs.Items.Cast<ListViewItem>());
                    Assert.Equal(new[] { "trip.rxd", 1000.ToString("N0") }, new[] { item.Text, item.SubItems[3].Text });
                    item.Selected = true;
                    Assert.Equal(1, Within(() => panel.DownloadLogs(folder)));
                    Assert.Equal(log, File.ReadAllBytes(Path.Combine(folder, "trip.rxd")));
                }
            }
        }

        [Fact]
        public void DownloadEndsWhenTheLoggerGoesAwayEarly()
        {
            var device = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 5053);
            device.Start();
            string file = Path.GetTempFileName();
            try
            {
                Task.Run(() =>
                {
                    using (var client = device.AcceptTcpClient())
                    {
                        client.GetStream().Read(new byte[14], 0, 14);
                        // One of the four sectors asked for, then the logger closes.
                        client.GetStream().Write(new byte[512], 0, 512);
                    }
                });
                var rex = new RexSocket.RexSocket(IPAddress.Loopback);
                Assert.False(Within(() => rex.SendCmd(RexCmds.START_SEND_DATA.ToBytes(0u, 3u), 4, file).Result));
                Assert.Equal(512, new FileInfo(file).Length);
            }
            finally
            {
                device.Stop();
                File.Delete(file);
            }
        }

        [Fact]
        public void FormatClearsTheCardIntoPartitions()
        {
            using (var logger = new Logger())
            {
                File.WriteAllBytes(Path.Combine(logger.Dir, "sd", "0", "old.rxd"), new byte[10]);
                Assert.True(ActiveRex.Interface.Connected);
                // The partitions dialog shares the card equally, the last taking the remainder.
                byte[] sizes;
                using (var choose = new FormPartitions())
                {
                    choose.Show();
                    ((NumericUpDown)choose.Controls.Find("numPartitions", true).Single()).Value = 3;
                    ((Button)choose.Controls.Find("btnOK", true).Single()).PerformClick();
                    sizes = choose.PartitionSizes;
                }
                Assert.Equal(new byte[] { 33, 33, 34 }, sizes);
                Assert.Equal(0, ActiveRex.Interface.SDFormat(1, (byte)sizes.Length, sizes, out short status));
                Assert.Equal(0, status);
                Assert.Equal(0, ActiveRex.Interface.GetRexgenInfo(out byte partitions, out _));
                Assert.Equal(3, partitions);
                Assert.Equal(0, ActiveRex.Interface.SDLogCount(0));
            }
        }

        [Fact]
        public void WithoutALoggerNothingIsConnected()
        {
            foreach (string[] args in new[] { new[] { "configure", "-I", "x.rxc" }, new[] { "reflash", "-I", "x.bin" }, new[] { "format" } })
                Assert.Contains("ReXgen is not connected", StartupTests.RunConsole(args));
            Assert.False(new SocketInterface(new RexSocket.RexSocket(IPAddress.Loopback)).Connected);
        }
    }
}
