/*
 * Drives the log viewer FormRXD as a user would and checks its trace lines, decoded scope
 * channels, export output and live-data handling. A log can be opened through the main window's
 * import dialog, streamed live from a test TCP logger, or given as a file that does not exist.
 * Answering and Pump handle modal dialogs: a WinForms timer inspects the topmost modal form while
 * the test pumps messages, and Pump fails after 30 seconds. The viewer's CSV export must match
 * DataHelper.Convert on the same log with the same signals.
 */
using EllaNor.Objects;
using FennoRel.FileObjects;
using FennoRel.Helpers;
using Oscilloscope.Windows;
using RXD.Base;
using RXD.Blocks;
using RXD.DataRecords;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using USBDll;
using Xunit;

namespace EllaNor.Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// Runs action and pumps the window messages until answer, given each modal dialog that is
        /// open, returns true (the last dialog answered).
        /// </summary>
        static void Answering(Action action, Func<Form, bool> answer)
        {
            bool done = false;
            // A WinForms Timer ticks on the UI thread even inside a modal dialog's message loop,
            // so it can answer a dialog that action opens and blocks on.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                // The OR keeps done true once any answer has returned true, even if later ticks
                // find no dialog.
                done |= dialog != null && answer(dialog);
            };
            timer.Start();
            action();
            // action may return before the last dialog is answered, so messages are pumped until
            // done is set.
            Pump(() => done);
            timer.Dispose();
        }

        static void Pump(Func<bool> until)
        {
            var time = Stopwatch.StartNew();
            while (!until())
            {
                // Fails the test instead of hanging when the expected state is never reached.
                Assert.True(time.Elapsed.TotalSeconds < 30, "the window did not get there");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The viewer's Export: CSV (the first type) to target; the message that follows is closed.
        /// </summary>
        static void Export(FormRXD viewer, string target)
        {
            Answering(() => MainWindowTests.Click(viewer, "btnAdvancedExport_Click"), dialog =>
            {
                // Any dialog other than the options form is the message shown after the export;
                // closing it ends the wait.
                if (!(dialog is FormExportOptions options))
                {
                    dialog.Close();
                    return true;
                }
                // The options form has exactly one TextBox, the target path. Returning false keeps
                // waiting for the message that follows.
                options.Controls.OfType<TextBox>().Single().Text = target;
                options.AcceptButton.PerformClick();
                return false;
            });
        }

        [Fact]
        public void LogShowsItsFramesAndTheSignalsAssignedAndExportsAsTheConsoleConverts()
        {
            using (var logs = new DataLogTests())
            {
                string log = logs.WriteLog("view.rxd", DataLogTests.Start, DataLogTests.Frames), dbc = Path.Combine(logs.dir, "test.dbc");
                File.WriteAllText(dbc, DataLogTests.Dbc);
                var form = new FormMain();
                form.Show();
                try
                {
                    // The DBC's signals are linked to bus channel 0 of the project before the log
                    // is opened, so the viewer can decode the frames.
                    Globals.MainProject.Library.OpenDBCFile(dbc).AddToReferenceCollection(Globals.MainProject.BusChannelsConfig, 0);
                    // File > Import Recorded Data, the log's name typed in the open dialog.
                    Answering(() => MainWindowTests.Click(form, "btnShowDatalog_Click"), dialog =>
                    {
                        MainWindowTests.OpenInFileDialog(dialog, log);
                        return true;
                    });
                    FormRXD viewer = Application.OpenForms.OfType<FormRXD>().Single();
                    // Each line is time, bus, ID, flags, DLC and data. The CAN FD frame with DLC 9
                    // carries 12 data bytes, and the zero-length frame ends with an empty data
                    // field.
                    Assert.Equal(new[] { "0.010000,CAN 0,100,,8,A0 0F FF 60 00 00 00 00", "0.020000,CAN 1,18FEF100,IDE DIR,8,00 20 03 00 00 00 00 00",
                        "0.030000,CAN 1,,,0,", "0.040000,CAN 0,200,EDL BRS,9,00 00 00 00 00 00 00 00 00 00 34 12", "0.050000,LIN 0,12,,2,01 02" },
                        viewer.trace.TraceData.Cast<RecBase>().Select(r => r.asCST));

                    // The DBC on CAN 0 in the Config tab; going back to the trace decodes it.
                    viewer.busconfig.RestoreConfiguration(Globals.MainProject.BusChannelsConfig);
                    // The docking manager is a private field read through reflection so the tabs
                    // can be switched as a user would.
                    var dock = (DockingManager)typeof(FormRXD).GetField("dockManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer);
                    dock.ActivateControl(viewer.busconfig);
                    dock.ActivateControl(viewer.trace);
                    // Each channel shows its points as time:value; "Rate " has no points, so only
                    // its name and a space remain.
                    Assert.Equal(new[] { "EngineSpeed 0.01:1000", "Temp 0.01:-20", "Rate ", "Far 0.04:4660" }, viewer.scope.Channels.Select(c =>
                        c.Name + " " + string.Join(" ", c.linePoints.Select(p => p.X.ToString("0.00", CultureInfo.InvariantCulture) + ":" + p.Y))));

                    string exported = Path.Combine(logs.dir, "viewer.csv"), converted = Path.Combine(logs.dir, "console.csv");
                    Export(viewer, exported);
                    Assert.Equal("Datalog exported to " + exported, DataHelper.LastConvertMessage);
                    using (BinRXD rxd = BinRXD.Load(log))
                        DataHelper.Convert(rxd, new BinRXD.ExportSettings { SignalsDatabase = viewer.extSignals }, converted, "");
                    Assert.Equal(File.ReadAllText(converted), File.ReadAllText(exported));
                    viewer.Close();
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void LiveDataFromTheTcpLoggerReachesTheTraceAndStartsAgainOnceStopped()
        {
            using (var logger = new DeviceTests.Logger())
            {
                // The test configuration, its CAN messages also sent to USB (live data).
                BinRXD config = DataLogTests.Configuration();
                var usb = new BinUsbInterface();
                config.Add(usb);
                var live = new BinUsbMessage();
                live[BinUsbMessage.BinProp.InterfaceUID] = usb.header.uniqueid;
                // The USB message forwards the first CAN message of the configuration by linking
                // its unique ID to the USB interface.
                live[BinUsbMessage.BinProp.InputUID] = config.First(b => b.Value is BinCanMessage).Value.header.uniqueid;
                config.Add(live);
                string file = Path.Combine(logger.Dir, "live.rxc");
                config.ToRXD(file, true);
                Assert.True(ActiveRex.Interface.Connected);
                Assert.Equal(ConfigureResult.Ok, ActiveRex.Interface.Reconfigure(file));
                // Timestamps of 1000, 1500 and 2000 show up as 0.010000, 0.015000 and 0.020000 in
                // the trace, so one unit is 10 µs.
                byte[] first = DataLogTests.Rec(RecordType.CanTrace, 0, live.header.uniqueid, 1000, 0x100, 2, 0xA0, 0x0F);
                byte[] second = DataLogTests.Rec(RecordType.CanTrace, 0, live.header.uniqueid, 1500, 0x101, 1, 0x01);
                byte[] third = DataLogTests.Rec(RecordType.CanTrace, 0, live.header.uniqueid, 2000, 0x102, 0);
                // The records are packed in 512-byte blocks: the first two share a block padded
                // with zeros, and the third starts a new one.
                File.WriteAllBytes(Path.Combine(logger.Dir, "live.bin"), first.Concat(second).Concat(new byte[512 - first.Length - second.Length])
                    .Concat(third).Concat(new byte[512 - third.Length]).ToArray());

                Globals.UpdateOscilloscopeMethods();
                // Closing the viewer stops live data; a second viewer starts it again.
                for (int run = 0; run < 2; run++)
                {
                    var viewer = new FormRXD();
                    viewer.Show();
                    // The task from StartLiveData completes only after live data stops, which
                    // closing the viewer triggers.
                    Task running = viewer.trace.StartLiveData();
                    Pump(() => viewer.trace.TraceData.Count >= 3);
                    viewer.Close();
                    Pump(() => running.IsCompleted);
                    // The live log and its binary file are removed each run, so the second run
                    // creates its own.
                    File.Delete(viewer.trace.liveRxd.rxdUri);
                    File.Delete(Path.ChangeExtension(viewer.trace.liveRxd.rxdUri, BinRXD.BinExtension));
                    Assert.Equal(new[] { "0.010000,CAN 0,100,,2,A0 0F", "0.015000,CAN 0,101,,1,01", "0.020000,CAN 0,102,,0," },
                        viewer.trace.TraceData.Take(3).Cast<RecBase>().Select(r => r.asCST));
                }
            }
        }

        [Fact]
        public void ExportSettingsShowTheProjectsSignalsPastOneNoLongerInTheDatabase()
        {
            using (var logs = new DataLogTests())
            {
                string file = Path.Combine(logs.dir, "test.dbc");
                File.WriteAllText(file, DataLogTests.Dbc);
                var form = new FormMain();
                form.Show();
                try
                {
                    DBC dbc = Globals.MainProject.Library.OpenDBCFile(file);
                    // This link on channel 1 names the signal "Gone", which is not in the DBC. The
                    // expected list has only channel 0 entries, so the stale link does not appear.
                    Globals.MainProject.BusChannelsConfig.Add(new ReferenceDbcChannel { BusChannelIndex = 1, FileName = dbc.FileNameSerialized, MessageID = 0x100, SignalName = "Gone" });
                    dbc.AddToReferenceCollection(Globals.MainProject.BusChannelsConfig, 0);
                    MainWindowTests.Click(form, "btnDbcConfiguration_Click");
                    // isRxdChild leaves out any FormDbcToBus belonging to a viewer, so only the
                    // main window's dialog is read.
                    ExportCollections shown = Application.OpenForms.OfType<FormDbcToBus>().Single(f => !FormRXD.isRxdChild(f)).GetExportCollection();
                    Assert.Equal(new[] { "0 Engine EngineSpeed Temp", "0 Fuel Rate", "0 Wide Far" },
                        shown.dbcCollection.Select(m => m.BusChannel + " " + m.Message.Name + " " + string.Join(" ", m.Signals.Select(s => s.Name))));
                }
                finally
                {
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void ExportWithoutALoadedLogSaysSo()
        {
            // The random file name does not exist, so the viewer opens with no log loaded.
            using (var viewer = new FormRXD(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rxd")))
            {
                viewer.Show();
                Assert.EndsWith(" - File not loaded", viewer.Text);
                Export(viewer, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv"));
                // The export fails and reports the missing log in the static status and message of
                // the last conversion.
                Assert.False(DataHelper.LastConvertStatus);
                Assert.Equal("No data log loaded", DataHelper.LastConvertMessage);
            }
        }
    }
}
