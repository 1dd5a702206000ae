/*
 * Shows a log's records in a grid that holds no values of its own. The constructor reads every
 * record of the parent's loaded log, sorts them by time into TraceData, and the grid asks
 * grid_CellValueNeeded for each visible cell. StartLiveData switches to a live session: it turns
 * the logger's configuration into an empty log (liveRxd), then a worker thread polls blocks of
 * records, appends them to that file and posts them to the UI thread to extend TraceData. ShowRows
 * must follow every change of TraceData so that the row count and status line match it. Only one
 * session runs at a time, guarded by OscilloscopeSetup.ssLiveData, and disposing the form cancels
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FennoRel.Helpers;
using Oscilloscope.Base;
using RXD.Base;
using RXD.DataRecords;
using RXD.Objects;
using Syncfusion.Windows.Forms;

namespace Oscilloscope.Windows
{
    /// <summary>
    /// The trace tab of a log viewer: the log's frames in time order (TraceData), or those of a
    /// live recording (liveRxd).
    /// </summary>
    public partial class FormTrace : MetroForm
    {
        /// <summary>
        /// The parent viewer; the form also accepts null, in which case nothing is loaded.
        /// </summary>
        internal readonly FormRXD rxdMain = null;

        /// <summary>
        /// A live recording shown instead of the loaded file; null when there is none.
        /// </summary>
        internal BinRXD liveRxd = null;

        /// <summary>
        /// Rows of the grid in display order, read by index. It is changed only on the UI thread:
        /// in the constructor and inside BeginInvoke.
        /// </summary>
        public TraceCollection TraceData { get; } = new TraceCollection();

        /// <summary>
        /// The bytes of one live data read: records as in a log (RXDataReader), each naming the
        /// USB message block that sent it, up to a record type 0 or the end of the block.
        /// </summary>
        internal const int LiveBlockSize = 512;

        /// <summary>
        /// The source of the running session's token, taken from OscilloscopeSetup.ctsLiveData. It
        /// stays null until StartLiveData passes the semaphore.
        /// </summary>
        CancellationTokenSource live;

        public FormTrace(FormRXD ParentForm)
        {
            rxdMain = ParentForm;
            InitializeComponent();
            Tag = ParentForm;
            Disposed += FormTrace_Disposed;
            // Without a loaded log the grid keeps zero rows until live data starts.
            if (rxdMain?.rxd != null)
            {
                var frames = new List<RecBase>();
                // A damaged log ends enumeration with InvalidDataException. Records already
                // enumerated stay in frames and are still shown, with the message as the status.
                try
                {
                    frames.AddRange(new RXDataReader(rxdMain.rxd));
                }
                catch (InvalidDataException ex)
                {
                    status.Text = ex.Message;
                }
                // OrderBy is stable, so records with equal timestamps keep their file order.
                TraceData.AddRange(frames.OrderBy(r => r.FloatTimestamp));
                ShowRows(status.Text);
            }
            OscilloscopeSetup.OnFormInit?.Invoke(this);
        }

        /// <summary>
        /// The column index follows the Designer's column order (Time, Bus, ID, Flags, DLC, Data),
        /// and any index above 4 gives the data text. Records that do not implement IRecordGridItem
        /// show as empty cells.
        /// </summary>
        void grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var row = TraceData[e.RowIndex] as IRecordGridItem;
            e.Value = row == null ? "" : e.ColumnIndex switch
            {
                0 => row.strTimestamp, 1 => row.strBusChannel, 2 => row.strCanID, 3 => row.strFlags, 4 => row.strDLC, _ => row.strData
            };
        }

        void ShowRows(string error = "")
        {
            // Setting RowCount makes the virtual grid request the new rows' cells.
            grid.RowCount = TraceData.Count;
            // With 3 records and no error this gives "3 frames"; Trim drops the trailing spaces.
            status.Text = (TraceData.Count + " frames  " + error).Trim();
            // During and after a live session the view jumps to the newest row.
            if (liveRxd != null && TraceData.Count > 0)
                grid.FirstDisplayedScrollingRowIndex = TraceData.Count - 1;
        }

        /// <summary>
        /// Shows live data of the connected logger until OscilloscopeSetup.StopLiveData: reads its
        /// active configuration, starts live data (channel 0) and reads blocks of records, which
        /// are added to the trace and to liveRxd, a log in the temporary folder.
        /// </summary>
        internal async Task StartLiveData()
        {
            await OscilloscopeSetup.StopLiveData();
            string name = Path.Combine(PathHelper.TempPath, "Live_" + DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            // A null command gives null, which is not equal to 0, so a missing command is handled
            // the same as a failed one.
            BinRXD config = OscilloscopeSetup.CommandGetLiveDataStruct?.Invoke(name + BinRXD.BinExtension) == 0 ? BinRXD.Load(name + BinRXD.BinExtension) : null;
            if (config == null)
            {
                status.Text = "The logger's configuration could not be read";
                return;
            }
            // Writes the configuration as a log that has no records yet; ReadLiveData appends to
            // this file.
            config.ToRXD(name + BinRXD.Extension, false);
            liveRxd = BinRXD.Load(name + BinRXD.Extension);
            // The reader is built on the live log so that Place can interpret the live records
            // against its structure.
            var reader = new RXDataReader(liveRxd);
            await OscilloscopeSetup.ssLiveData.WaitAsync();
            live = OscilloscopeSetup.ctsLiveData;
            CancellationToken token = live.Token;
            try
            {
                // Success here is 1, whereas the configuration command above succeeds with 0.
                if (OscilloscopeSetup.CommandStartLiveData?.Invoke(0) != 1)
                {
                    status.Text = "The logger did not start live data";
                    return;
                }
                status.Text = "Live data";
                // When StartLiveData is called from the UI thread, the code after this await runs
                // there again and can touch controls.
                await Task.Run(() => ReadLiveData(reader, token));
            }
            finally
            {
                // Runs on the early return as well, so once the semaphore has been taken the stop
                // command and the release always happen.
                OscilloscopeSetup.CommandStopLiveData?.Invoke(0);
                OscilloscopeSetup.ssLiveData.Release();
            }
            // The form may have been closed while the session ran.
            if (!IsDisposed)
                ShowRows("(live data stopped)");
        }

        void ReadLiveData(RXDataReader reader, CancellationToken token)
        {
            // Unmanaged buffer for the native read, freed in finally.
            IntPtr buffer = Marshal.AllocHGlobal(LiveBlockSize);
            var block = new byte[LiveBlockSize];
            try
            {
                using (var log = new FileStream(liveRxd.rxdUri, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                {
                    while (!token.IsCancellationRequested)
                    {
                        // Zeroed before each read so that a partly filled block ends in a zero
                        // byte, which stops the parse loop below.
                        Marshal.Copy(new byte[LiveBlockSize], 0, buffer, LiveBlockSize);
                        if (OscilloscopeSetup.CommandGetLiveDataBuffer(0, buffer) != 0)
                        {
                            // No block is ready; waits up to 10 ms, or less if cancelled, instead
                            // of spinning.
                            token.WaitHandle.WaitOne(10);
                            continue;
                        }
                        Marshal.Copy(buffer, block, 0, LiveBlockSize);
                        var records = new List<RecBase>();
                        using (var br = new BinaryReader(new MemoryStream(block)))
                        {
                            try
                            {
                                // Stops at the block's end or at a zero type byte. A record that
                                // fails to parse ends the block, but the records before it are
                                // kept.
                                while (br.BaseStream.Position < LiveBlockSize && block[br.BaseStream.Position] != 0)
                                    records.Add(reader.Place(RecBase.Read(br)));
                            }
                            catch (InvalidDataException)
                            {
                            }
                        }
                        // The parsed records are written again rather than the raw block, so the
                        // log receives no zero padding.
                        byte[] bytes = records.SelectMany(r => r.ToBytes()).ToArray();
                        log.Write(bytes, 0, bytes.Length);
                        // Flushed per block so that the file is complete on disk during the
                        // session; FileShare.ReadWrite lets others read it.
                        log.Flush();
                        try
                        {
                            // A new records list is created each pass, so the posted action never
                            // shares it with the next read.
                            BeginInvoke((Action)(() =>
                            {
                                TraceData.AddRange(records);
                                ShowRows();
                            }));
                        }
                        catch (InvalidOperationException)
                        {
                            break; // the viewer was closed
                        }
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        void FormTrace_Disposed(object sender, EventArgs e)
        {
            // Cancelling ends ReadLiveData's loop, after which StartLiveData's finally stops the
            // logger.
            live?.Cancel();
        }
    }
}
