using System;
using System.Collections.Generic;
using System.Linq;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// Rules applied to decoded channels on export (resampling); GeneralRules apply to every
    /// channel.
    /// </summary>
    public class ProcessingRulesCollection
    {
        public ProcessingRules GeneralRules { get; set; }
    }

    /// <summary>
    /// Resampling of a channel: every SamplingRate ms a value is taken by SamplingMethod; the time
    /// axis starts as InitialTimestamp says; SampleBeforeBeginning / SampleAfterEnd repeat the
    /// first / last value before / after the channel's own data.
    /// </summary>
    public class ProcessingRules
    {
        public ProcessingRules(ProcessingRulesCollection parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// The collection the rules belong to (may be null).
        /// </summary>
        public ProcessingRulesCollection Parent { get; internal set; }

        public SyncTimestampLogic InitialTimestamp { get; set; } = SyncTimestampLogic.Unsynced;
        public SamplingValueSource SamplingMethod { get; set; } = SamplingValueSource.Unknown;

        /// <summary>
        /// Resampling period in ms.
        /// </summary>
        public ulong SamplingRate { get; set; }

        public bool SampleBeforeBeginning { get; set; }
        public bool SampleAfterEnd { get; set; }

        /// <summary>
        /// The channels resampled (new channel objects, the given ones stay as they are). The time
        /// axis runs in steps of SamplingRate from 0 (Zero), from the first sample of all the
        /// channels (FirstSample) or from each channel's first sample (Unsynced). A channel gets
        /// the axis points from its first to its last sample; SampleBeforeBeginning starts it at
        /// the axis origin and SampleAfterEnd ends it at the last sample of all the channels, with
        /// the first and last value repeated there. LastValue takes the latest sample at or before
        /// a point, NearestValue the closest (the earlier of two as close), Interpolation the
        /// straight line between the samples around it. No rate or method: no resampling.
        /// </summary>
        public DoubleDataCollection Apply(DoubleDataCollection channels)
        {
            var data = channels.Where(c => c.Timestamps.Count > 0).ToList();
            if (SamplingRate == 0 || SamplingMethod == SamplingValueSource.Unknown || data.Count == 0)
                return channels;
            // Sample times come from whole ticks, so a point within a nanosecond of one is at it.
            const double same = 1e-9;
            double step = SamplingRate / 1000.0;
            double first = data.Min(c => c.Timestamps[0]), last = data.Max(c => c.Timestamps[c.Timestamps.Count - 1]);
            var result = new DoubleDataCollection();
            foreach (DoubleData channel in channels)
            {
                var resampled = new DoubleData() { identifier = channel.identifier, ChannelName = channel.ChannelName, ChannelUnits = channel.ChannelUnits };
                result.Add(resampled);
                List<double> t = channel.Timestamps, v = channel.Values;
                if (t.Count == 0)
                    continue;
                double origin = InitialTimestamp == SyncTimestampLogic.Zero ? 0 : InitialTimestamp == SyncTimestampLogic.FirstSample ? first : t[0];
                double end = SampleAfterEnd ? last : t[t.Count - 1];
                int i = 0;
                for (long k = SampleBeforeBeginning ? 0 : (long)Math.Ceiling((t[0] - origin) / step - same); origin + k * step <= end + same; k++)
                {
                    double time = origin + k * step;
                    while (i + 1 < t.Count && t[i + 1] <= time + same)
                        i++;
                    bool after = i + 1 < t.Count;
                    double value = time < t[0] - same ? v[0]
                        : SamplingMethod == SamplingValueSource.NearestValue && after && t[i + 1] - time < time - t[i] ? v[i + 1]
                        : SamplingMethod == SamplingValueSource.Interpolation && after ? v[i] + (v[i + 1] - v[i]) * (time - t[i]) / (t[i + 1] - t[i])
                        : v[i];
                    resampled.Timestamps.Add(time);
                    resampled.Values.Add(value);
                }
            }
            return result;
        }
    }
}
