/*
 * Hosts one datalog in a window of three docked tabs: a trace, a chart and a bus configuration.
 * The constructor loads the log if the file exists, then builds the three child forms with this
 * window as their parent. It docks them as tabs of one group and opens the chart if it has data,
 * otherwise the trace. Each time the active tab changes, the bus configuration's current export
 * collection is compared with the cached extSignals, and the chart is refreshed if they differ.
 * The export handlers apply that collection the same way, then run DataHelper.Convert on a worker
 * task.
 */
using FennoRel.Helpers;
using FennoRel.FileObjects;
using MatlabFile.Base;
using Oscilloscope.Base;
using RXD.Base;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Oscilloscope.Windows
{
    public partial class FormRXD : MetroForm
    {
        /// <summary>
        /// Returns true only for a FormTrace, FormScope or FormDbcToBus whose rxdMain is set. The
        /// match is on the exact type, so a subclass of these forms returns false.
        /// </summary>
        public static bool isRxdChild(MetroForm form)
        {
            if (form.GetType() == typeof(FormTrace))
                return (form as FormTrace).rxdMain != null;
            if (form.GetType() == typeof(FormScope))
                return (form as FormScope).rxdMain != null;
            return form.GetType() == typeof(FormDbcToBus) && (form as FormDbcToBus).rxdMain != null;
        }

        /// <summary>
        /// Stays null when the file named in the constructor does not exist; every later use goes
        /// through a null-conditional or is passed on as is.
        /// </summary>
        internal BinRXD rxd;
        /// <summary>
        /// The bus collection last pushed into the chart; null until the first
        /// ApplyExportCollection that finds a change.
        /// </summary>
        internal ExportCollections extSignals;
        internal FormScope scope;
        internal FormTrace trace;
        internal FormDbcToBus busconfig;
        internal string rxdFileName = "";

        /// <summary>
        /// FileName may be empty or point to a missing file, in which case the window is still
        /// built but rxd stays null.
        /// </summary>
        public FormRXD(string FileName = "")
        {
            rxdFileName = FileName;
            InitializeComponent();
            dockManager.EnableDocumentMode = true;
            this.IsMdiContainer = false;
            dockManager.DockToFill = true;
            Tag = this;
            // Lets the host application adjust the form through its optional hook before the
            // children are created.
            OscilloscopeSetup.OnFormInit?.Invoke(this);

            BackColor = System.Drawing.Color.White;

            // Hides every view button, so the only visible toolbar item is btnAdvancedExport,
            // since btnExport is hidden in the designer.
            btnBusConfig.Visible = false;
            btnTrace.Visible = false;
            btnChart.Visible = false;
            btnStatistic.Visible = false;
            btnHistogram.Visible = false;
            btnMap.Visible = false;
            btnTrackOverlay.Visible = false;

            if (File.Exists(rxdFileName))
                rxd = BinRXD.Load(rxdFileName);

            // Example: a loaded log at "C:\logs\run1.rxd" gives the title "run1"; without a log
            // the requested name is used and " - File not loaded" is appended.
            Text = Path.GetFileNameWithoutExtension(rxd?.rxdUri ?? rxdFileName);
            if (rxd == null)
                Text += " - File not loaded";

            // Unhooked while the children are created and docked, so any activation raised in that
            // phase cannot reach ApplyExportCollection, which needs both busconfig and scope. It
            // is hooked again at the end of the constructor.
            dockManager.DockControlActivating -= dockManager_DockControlActivating;

            SuspendLayout();
            try
            {
                scope = new FormScope(this);
                trace = new FormTrace(this);
                busconfig = new FormDbcToBus(this);

                AddControl(trace, "Trace  ");
                AddControl(scope, "Chart  ");
                AddControl(busconfig, "Config  ");

                // The chart is docked into the client panel first, and the other two are docked
                // onto it with Fill so that all three become tabs of one group.
                dockManager.DockControl(scope, dockClientPnl, DockingStyle.Fill, -1, true);
                dockManager.DockControl(trace, scope, DockingStyle.Fill, -1, true);
                dockManager.DockControl(busconfig, scope, DockingStyle.Fill, -1, true);

                // The indexes match the key order set on dockImages in the designer: 0 for config,
                // 1 for trace, 2 for chart.
                dockManager.SetDockIcon(busconfig, 0);
                dockManager.SetDockIcon(trace, 1);
                dockManager.SetDockIcon(scope, 2);

                // The chart form is still created and docked; only its tab is hidden.
                if (!OscilloscopeSetup.ShowScope)
                {
                    dockManager.SetDockVisibility(scope, false);
                }
            }
            finally
            {
                ResumeLayout();
            }

            if (scope.ContainData)
            {
                dockManager.ActivateControl(scope);
            }
            else
            {
                dockManager.ActivateControl(trace);
            }


            dockManager.DockControlActivating += dockManager_DockControlActivating;
        }

        /// <summary>
        /// Makes the form borderless and registers it with the dock manager as a dockable,
        /// floatable document. The tab label is TabText, or the form's own Text when TabText is
        /// null.
        /// </summary>
        void AddControl(MetroForm frm, string TabText = null)
        {
            frm.FormBorderStyle = FormBorderStyle.None;
            dockManager.SetAsMDIChild(frm, true);
            dockManager.SetEnableDocking(frm, true);
            dockManager.SetAllowFloating(frm, true);
            dockManager.SetDockLabel(frm, TabText == null ? frm.Text : TabText);
        }

        void ShowControl(MetroForm frm) => dockManager.DockControl(frm, dockClientPnl, DockingStyle.Fill, -1);


        /// <summary>
        /// Disposes the three children and the loaded log, if any, and never cancels the close.
        /// </summary>
        void FormRXD_FormClosing(object sender, FormClosingEventArgs e)
        {
            scope.Dispose();
            trace.Dispose();
            busconfig.Dispose();
            rxd?.Dispose();
            e.Cancel = false;
        }

        private void dockManager_DockAllow(object sender, DockAllowEventArgs arg)
        {
            // Cancels any dock request that was not raised by this window's own dock manager.
            arg.Cancel = sender != dockManager;
        }

        private void dockManager_PreviewDockHints(object sender, PreviewDockHintsEventArgs e)
        {
            e.DockAbility = DockAbility.All;
        }

        /// <summary>
        /// Compare two ExportCollection data for equality
        /// </summary>
        /// <returns>true if both collection are the same, false otherwise</returns>
        bool isSameBusConfig(ExportCollections list1, ExportCollections list2)
        {
            // A null list2 with an empty list1 counts as equal, which covers the first comparison
            // against a still-null extSignals. list1 must not be null, because its collections are
            // read before the null test.
            if (list2 == null && list1.dbcCollection.Count == 0 && list1.ldfCollection.Count == 0)
                return true;
            if (list1 == null || list2 == null)
                return false;
            if (list1.dbcCollection.Count != list2.dbcCollection.Count ||
                list1.ldfCollection.Count != list2.ldfCollection.Count)
                return false;

            if (list1.dbcCollection.Count == list2.dbcCollection.Count)
            {
                // Every DBC message in list1 needs an == match in list2 with the same signal
                // count, and each signal on either side needs an EqualProps counterpart on the
                // other.
                foreach (var msg in list1.dbcCollection)
                {
                    bool found = false;
                    foreach (var m in list2.dbcCollection)
                    {
                        if (msg == m)
                        {
                            if (msg.Signals.Count != m.Signals.Count)
                                return false;
                            foreach (var sig in msg.Signals)
                            {
                                if (null == m.Signals.FirstOrDefault(s => s.EqualProps(sig)))
                                    return false;
                            }

                            foreach (var sig in m.Signals)
                            {
                                if (null == msg.Signals.FirstOrDefault(s => s.EqualProps(sig)))
                                    return false;
                            }
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                        return false;
                }

                // Reverse pass that checks message presence only. Example: list1 {A, B} and list2
                // {A, C} have equal counts, but B is never found in list2, so the result is false.
                foreach (var msg in list2.dbcCollection)
                {
                    bool found = false;
                    foreach (var m in list1.dbcCollection)
                    {
                        if (m == msg)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                        return false;
                }
            }

            // Same two-pass check for LDF messages, except that signals are matched with == rather
            // than EqualProps.
            if (list1.ldfCollection.Count == list2.ldfCollection.Count)
            {
                foreach (var msg in list1.ldfCollection)
                {
                    bool found = false;
                    foreach (var m in list2.ldfCollection)
                    {
                        if (msg == m)
                        {
                            if (msg.Signals.Count != m.Signals.Count)
                                return false;
                            foreach (var sig in msg.Signals)
                            {
                                if (null == m.Signals.FirstOrDefault(s => s == sig))
                                    return false;
                            }

                            foreach (var sig in m.Signals)
                            {
                                if (null == msg.Signals.FirstOrDefault(s => s == sig))
                                    return false;
                            }

                            found = true;
                            break;
                        }
                    }
                    if (!found)
                        return false;
                }

                foreach (var msg in list2.ldfCollection)
                {
                    bool found = false;
                    foreach (var m in list1.ldfCollection)
                    {
                        if (m == msg)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                        return false;
                }
            }

            return true;
        }

        private void dockManager_DockControlActivating(object sender, DockControlActivatingEventArgs e)
        {
            if (e.NewValue == e.OldValue)
                return;

            // NewValue is null when no tab becomes active. Example: a working area of 1920x1040
            // with a caption height of 22 gives a maximum size of 1932x1024.
            if (e.NewValue != null)
            {
                // Alter form size with regards to TabStrip size
                (e.NewValue as Form).MaximumSize =
                    System.Drawing.Size.Subtract(
                        System.Drawing.Size.Add(
                            System.Windows.Forms.Screen.FromControl(e.NewValue as Form).WorkingArea.Size,
                            new System.Drawing.Size(12, 6)),
                        new System.Drawing.Size(0, dockManager.CaptionHeight));
            }

            // Runs on every real tab change, so edits made on the config tab reach the chart as
            // soon as another tab is opened.
            ApplyExportCollection();
        }

        /// <summary>
        /// Only when the config tab's collection differs from extSignals does it replace the cache,
        /// reload the chart data with the optional progress callback, and call
        /// ForceDataToFirst(10). Otherwise it does nothing.
        /// </summary>
        private void ApplyExportCollection(Action<object> ProgressCallback = null)
        {
            var busdb = busconfig.GetExportCollection();
            if (!isSameBusConfig(busdb, extSignals))
            {
                extSignals = busdb;
                scope.UpdateData(ProgressCallback);
                scope.ForceDataToFirst(10);
            }
        }

        private async void btnExport_Click(object sender, EventArgs e)
        {
            // The trace's live log, when present, takes precedence over the log loaded from disk.
            var r = trace.liveRxd == null ? rxd : trace.liveRxd;

            // FilterIndex 1 preselects the first entry, comma separated values. The file name is
            // derived from the chosen log's URI.
            using var dlg = new SaveFileDialog
            {
                Filter = string.Join("|",
                    "Comma separated values (*.csv)|*.csv",
                    "Separated values (*.csv)|*.csv",
                    Matlab.Filter,
                    ASC.Filter,
                    BLF.Filter,
                    "Peak Can Trace File (*.trc)|*.trc",
                    MDF4xx.IO.MDF.Filter,
                    BinRXD.Filter
                ),
                FilterIndex = 1,
                Title = "Export datalog",
                FileName = Path.GetFileNameWithoutExtension(r?.rxdUri),
            };

            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            // When no progress hook is installed, pb is null and the callback op does nothing.
            var pb = OscilloscopeSetup.ProgressInit?.Invoke();
            try
            {
                Action<object> op = (change) =>
                {
                    if (pb != null)
                        OscilloscopeSetup.ProgressChange?.Invoke(pb, change);
                };
                if (pb != null)
                    OscilloscopeSetup.ProgressStart?.Invoke(pb);

                string outputformat = DataHelper.FileTypeCollection.TypeName(dlg.SelectedFilter());
                // Applied before converting, so the export uses the config tab's current state
                // even if the user never switched tabs after editing it.
                ApplyExportCollection(op);

                // The conversion runs on the thread pool and its return value is discarded. The
                // outcome is read afterwards from LastConvertStatus and LastConvertMessage.
                _ = await Task.Run(async () => await DataHelper.Convert(
                        r,
                        trace.TraceData,
                        scope.Channels.DataCollection,
                        new BinRXD.ExportSettings { SignalsDatabase = extSignals },
                        dlg.FileName,
                        outputformat,
                        op
                    ));
            }
            finally
            {
                // The progress display is closed even if the conversion throws.
                if (pb != null)
                    OscilloscopeSetup.ProgressEnd?.Invoke(pb);
            }

            if (DataHelper.LastConvertStatus)
            {
                MessageBox.Show(DataHelper.LastConvertMessage, "Information",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MessageBox.Show(DataHelper.LastConvertMessage, "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Export through <see cref="FormExportOptions"/>
        /// </summary>
        private async void btnAdvancedExport_Click(object sender, EventArgs e)
        {
            var r = trace.liveRxd == null ? rxd : trace.liveRxd;

            // The dialog gets one input, the current log's URI, and is told not to pick files from
            // disk.
            var frmExport = new FormExportOptions
            {
                FilesFromDisk = false,
                InputFiles = new List<string> { r?.rxdUri }
            };
            try
            {
                // Offers only the file types whose Flags differ from AvailFct.None.
                foreach (var f in DataHelper.FileTypeCollection.Where(f => f.Flags != DataHelper.AvailFct.None))
                    frmExport.OutputFileTypes.Add(f.Filter);

                if (frmExport.ShowDialog() != DialogResult.OK)
                    return;

                var pb = OscilloscopeSetup.ProgressInit?.Invoke();
                try
                {
                    Action<object> op = (change) =>
                    {
                        if (pb != null)
                            OscilloscopeSetup.ProgressChange?.Invoke(pb, change);
                    };
                    if (pb != null)
                        OscilloscopeSetup.ProgressStart?.Invoke(pb);

                    string outputformat = frmExport.TargetType.Name;
                    ApplyExportCollection(op);
                    // The suffix is added to the target type's name, so a type named X is
                    // requested as "X_FullDateTime".
                    if (frmExport.TargetFullDateTime)
                        outputformat += "_FullDateTime";

                    // Unlike the simple export, this passes the dialog's channel filter and
                    // processing rules along with the current bus collection.
                    _ = await Task.Run(async () => await DataHelper.Convert(
                            r,
                            trace.TraceData,
                            scope.Channels.DataCollection,
                            new BinRXD.ExportSettings
                            {
                                ChannelFilter = frmExport.TargetChanels,
                                SignalsDatabase = extSignals,
                                ProcessingRules = frmExport.rules
                            },
                            frmExport.TargetPath,
                            outputformat,
                            op
                        ));
                }
                finally
                {
                    if (pb != null)
                        OscilloscopeSetup.ProgressEnd?.Invoke(pb);
                }
                if (DataHelper.LastConvertStatus)
                {
                    MessageBox.Show(DataHelper.LastConvertMessage, "Information",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                MessageBox.Show(DataHelper.LastConvertMessage, "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, including a cancelled dialog, so the options form is always
                // disposed.
                frmExport?.Dispose();
            }
        }
    }
}
