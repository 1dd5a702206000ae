using System;
using System.Linq;
using System.Windows.Forms;
using FennoRel.FileObjects;
using FennoRel.Helpers;
using Oscilloscope.Base;
using OxyPlot;
using OxyPlot.Axes;
using RXD.Base;
using Syncfusion.Windows.Forms;

namespace Oscilloscope.Windows
{
    /// <summary>
    /// The chart tab of a log viewer: the decoded channels of the log (Channels), one band each
    /// over a common time axis, with a list to show or hide them.
    /// </summary>
    public partial class FormScope : MetroForm
    {
        internal readonly FormRXD rxdMain = null;

        public ChannelCollection Channels { get; private set; } = new ChannelCollection(new DoubleDataCollection());

        readonly PlotModel model = new PlotModel();
        readonly LinearAxis timeAxis = new LinearAxis { Key = "time", Position = AxisPosition.Bottom, Title = "Time [s]" };
        bool zoomed;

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
            InitializeComponent();
            Tag = ParentForm;
            model.Axes.Add(timeAxis);
            view.Model = model;
            timeAxis.AxisChanged += timeAxis_AxisChanged;
            Disposed += FormScope_Disposed;
            OscilloscopeSetup.OnFormInit?.Invoke(this);
        }

        void timeAxis_AxisChanged(object sender, AxisChangedEventArgs e)
        {
            zoomed = e.ChangeType != AxisChangeTypes.Reset;
            ReducePoints();
        }

        void view_SizeChanged(object sender, EventArgs e)
        {
            ReducePoints();
        }

        void channelList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            Channels[e.Index].Visible = e.NewValue == CheckState.Checked;
        }

        /// <summary>
        /// Decodes the log's channels again with the viewer's bus signal assignment
        /// (rxdMain.extSignals) from the frames of the trace: the live recording when the trace
        /// holds one, else the file. With no signal assigned the chart is emptied.
        /// </summary>
        public void UpdateData(Action<object> ProgressCallback)
        {
            ExportCollections signals = rxdMain?.extSignals;
            BinRXD log = rxdMain?.trace?.liveRxd ?? rxdMain?.rxd;
            if (log == null || signals == null || (signals.dbcCollection.Count == 0 && signals.ldfCollection.Count == 0))
            {
                SetChannels(new DoubleDataCollection());
                return;
            }
            SetChannels(DataHelper.Decode(log, signals, rxdMain.trace?.TraceData));
            ProgressCallback?.Invoke(100);
        }

        /// <summary>
        /// Moves the chart view to the start of the data, showing the given span (seconds).
        /// </summary>
        public void ForceDataToFirst(int span)
        {
            if (!ContainData)
            {
                return;
            }
            double first = Channels.Where(c => c.linePoints.Count > 0).Select(c => c.linePoints[0].X).DefaultIfEmpty().Min();
            timeAxis.Zoom(first, first + span);
        }

        void SetChannels(DoubleDataCollection data)
        {
            ChannelCollection old = Channels;
            Channels = new ChannelCollection(data);
            old?.Dispose();
            channelList.Items.Clear();
            foreach (ChannelData channel in Channels)
            {
                channel.linePoints.AddRange(channel.data.Timestamps.Zip(channel.data.Values, (t, v) => new DataPoint(t, v)));
                // Adding the item checked sets Visible; the layout follows once all are listed.
                channelList.Items.Add(channel.Name + (channel.Units == "" ? "" : " [" + channel.Units + "]"), channel.Visible);
                channel.OnVisible = LayoutChannels;
            }
            timeAxis.Reset();
            LayoutChannels();
        }

        /// <summary>
        /// Gives each visible channel its band of the chart, top down, with its axis, line and
        /// a light background in its colour.
        /// </summary>
        void LayoutChannels()
        {
            model.Series.Clear();
            model.Annotations.Clear();
            model.Axes.Clear();
            model.Axes.Add(timeAxis);
            var shown = Channels.Where(c => c.Visible).ToList();
            for (int i = 0; i < shown.Count; i++)
            {
                ChannelData channel = shown[i];
                channel.lineAxis.StartPosition = 1 - (i + 1.0) / shown.Count;
                channel.lineAxis.EndPosition = 1 - (double)i / shown.Count;
                channel.lineRect.Fill = OxyColor.FromAColor(24, channel.lineSeries.Color);
                model.Axes.Add(channel.lineAxis);
                model.Series.Add(channel.lineSeries);
                model.Annotations.Add(channel.lineRect);
            }
            ReducePoints();
        }

        /// <summary>
        /// Hands each line the points of the time span shown (zoomed or panned to, else all the
        /// data) and one span either side, at most two per pixel.
        /// </summary>
        void ReducePoints()
        {
            double min = zoomed ? timeAxis.ActualMinimum : 0, max = zoomed ? timeAxis.ActualMaximum : 0;
            var ends = Channels.Where(c => c.linePoints.Count > 0).SelectMany(c => new[] { c.linePoints[0].X, c.linePoints[c.linePoints.Count - 1].X }).ToList();
            if (!(max > min) && ends.Count > 0)
            {
                min = ends.Min();
                max = ends.Max();
            }
            double span = Math.Max(max - min, 1e-6);
            foreach (ChannelData channel in Channels.Where(c => c.Visible))
            {
                channel.lineSeries.ItemsSource = channel.GetReducedPoints(min - span, max + span, 3 * Math.Max(view.Width, 1));
            }
            view.InvalidatePlot(true);
        }

        void FormScope_Disposed(object sender, EventArgs e)
        {
            Channels?.Dispose();
        }
    }
}
