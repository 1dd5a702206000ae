/*
 * Keeps the latest value and a running minimum and maximum for each named live channel.
 * LiveChannelCollection turns trace records into channels by name, creating a channel the first
 * time a name appears and updating it on later records. Init empties the list before loading a
 * trace, while AddRecords appends. VisibleIndex maps a channel to its position among the visible
 * ones.
 */
using RXD.Objects;
using System;
using Syncfusion.Windows.Forms.Chart;
using System.Linq;
using System.Collections.Generic;

namespace Oscilloscope.Base
{
    public class LiveChannel : IChannel
    {
        public bool Visible { get; set; } = true;
        public double Value { get; set; } = double.NaN;
        public double MinValue { get; set; } = double.NaN;
        public double MaxValue { get; set; } = double.NaN;

        public ChartSeries series;
        public ChartAxis axis;
        public ChartAxisLayout layout;

        public string Name { get; set; }
        public string Units { get; set; }
        public string strValue { get { return Value.ToString(); } }
        public string strMinValue { get { return MinValue.ToString(); } }
        public string strMaxValue { get { return MaxValue.ToString(); } }

        public LiveChannel()
        {
        }

        public void SetValue(double value)
        {
            // A NaN Value marks no sample yet, so the first value seeds MinValue and MaxValue; a
            // later NaN sample makes the next call reseed them.
            if (double.IsNaN(Value))
            {
                Value = value;
                MinValue = value;
                MaxValue = value;
            }
            else
            {
                Value = value;
                if (value < MinValue)
                    MinValue = value;
                else if (value > MaxValue)
                    MaxValue = value;
            }
        }


    }

    public class LiveChannelCollection : List<LiveChannel>
    {
        public void Init(TraceCollection trace)
        {
            Clear();
            AddRecords(trace);
        }

        /// <summary>
        /// Linear search returning the index of the first channel with a matching Name, or -1 with
        /// item set to null.
        /// </summary>
        private int Find(string key, out LiveChannel item)
        {
            for (int i = 0; i < Count; i++)
            {
                item = this[i];
                if (item.Name == key)
                {
                    return i;
                }
            }

            item = null;
            return -1;
        }

        internal LiveChannel AddValue(string key, double value)
        {
            if (Find(key, out LiveChannel item) < 0)
            {
                item = new LiveChannel() { Name = key };
                this.Add(item);
            }
            item.SetValue(value);

            return item;
        }

        internal void AddRecord(TraceData record)
        {
            AddValue(record.strItemName, record.Value);
        }

        public void AddRecords(TraceCollection trace)
        {
            foreach (var t in trace)
            {
                // Entries that are not TraceData are skipped.
                if (t is TraceData record)
                {
                    AddRecord(record);
                }
            }
        }

        public int VisibleIndex(LiveChannel channel)
        {
            var i = this.IndexOf(channel);

            // Counts visible channels before this one: [visible, hidden, visible, channel] gives
            // 2, and a channel not in the list gives 0 because Take(-1) is empty.
            return this.Take(i).Where(x => x.Visible == true).Count();
        }
    }
}
