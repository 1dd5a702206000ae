using System;
using FennoRel.FileObjects;
using Oscilloscope.Base;
using Syncfusion.Windows.Forms;

namespace Oscilloscope.Windows
{
    /// <summary>
    /// The chart tab of a log viewer: the decoded channels of the log (Channels).
    /// </summary>
    public class FormScope : MetroForm
    {
        internal readonly FormRXD rxdMain = null;

        public ChannelCollection Channels { get; private set; } = new ChannelCollection(new DoubleDataCollection());

        /// <summary>
        /// True when the chart holds decoded channels.
        /// </summary>
        public bool ContainData
        {
            get { return Channels.Count > 0; }
        }

        public FormScope(FormRXD ParentForm)
        {
            rxdMain = ParentForm;
            Tag = ParentForm;
            Text = "Chart";
            BackColor = System.Drawing.Color.White;
            OscilloscopeSetup.OnFormInit?.Invoke(this);
        }

        /// <summary>
        /// Decodes the log's channels again with the viewer's bus signal assignment
        /// (rxdMain.extSignals). With no signal assigned the chart is emptied.
        /// </summary>
        public void UpdateData(Action<object> ProgressCallback)
        {
            ExportCollections signals = rxdMain?.extSignals;
            if (signals == null || (signals.dbcCollection.Count == 0 && signals.ldfCollection.Count == 0))
            {
                SetChannels(new DoubleDataCollection());
                return;
            }
            throw new NotImplementedException("Chart data (decoding the log's signals): later step");
        }

        /// <summary>
        /// Moves the chart view to the start of the data, showing the given span.
        /// </summary>
        public void ForceDataToFirst(int span)
        {
            if (!ContainData)
            {
                return;
            }
            throw new NotImplementedException("Chart view: later step");
        }

        void SetChannels(DoubleDataCollection data)
        {
            ChannelCollection old = Channels;
            Channels = new ChannelCollection(data);
            old?.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Channels?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
