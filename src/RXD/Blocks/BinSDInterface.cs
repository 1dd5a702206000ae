using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// The SD card log (PartitionID 0) or one partition of it: log size and time limits, pre/post
    /// trigger times, and the triggers (EnableUID/DisableUID) that start and stop logging.
    /// </summary>
    public class BinSDInterface : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            PartitionID,
            MaxLogSize,
            MaxLogTime,
            LogFormat,
            PreLogTime,
            PostLogTime,
            IsPostTimeFromEnableStart,
            NumberOfLogs,
            IsEnableCreateNewLog,
            InitialEnableState,
            EnableUID,
            DisableUID
        }

        public BinSDInterface(BinHeader header = null) : base(header, BlockType.SDInterface, 1)
        {
            AddProperty(BinProp.PartitionID, typeof(byte));
            AddProperty(BinProp.MaxLogSize, typeof(uint));
            AddProperty(BinProp.MaxLogTime, typeof(uint));
            AddProperty(BinProp.LogFormat, typeof(LogFormatType));
            AddProperty(BinProp.PreLogTime, typeof(uint));
            AddProperty(BinProp.PostLogTime, typeof(uint));
            AddProperty(BinProp.IsPostTimeFromEnableStart, typeof(bool));
            AddProperty(BinProp.NumberOfLogs, typeof(byte));
            AddProperty(BinProp.IsEnableCreateNewLog, typeof(bool));
            AddProperty(BinProp.InitialEnableState, typeof(bool));
            AddProperty(BinProp.EnableUID, typeof(ushort));
            AddProperty(BinProp.DisableUID, typeof(ushort));
        }
    }
}
