using Oscilloscope.Base;
using RXD.Base;
using RXD.Objects;
using Syncfusion.Windows.Forms;

namespace Oscilloscope.Windows
{
    /// <summary>
    /// The trace tab of a log viewer: the log's rows (TraceData), or those of a live recording
    /// (liveRxd).
    /// </summary>
    public class FormTrace : MetroForm
    {
        internal readonly FormRXD rxdMain = null;

        /// <summary>
        /// A live recording shown instead of the loaded file; null when there is none.
        /// </summary>
        internal BinRXD liveRxd = null;

        public TraceCollection TraceData { get; } = new TraceCollection();

        public FormTrace(FormRXD ParentForm)
        {
            rxdMain = ParentForm;
            Tag = ParentForm;
            Text = "Trace";
            BackColor = System.Drawing.Color.White;
            OscilloscopeSetup.OnFormInit?.Invoke(this);
        }
    }
}
