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
    }
}
