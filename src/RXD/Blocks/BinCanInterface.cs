/*
 * Declares the binary layout of one CAN bus block for BinBase. Each AddProperty call appends one
 * typed field, so the call order in the constructor is the block's field order and must match
 * BinProp. The filter arrays all name FilterCount, which is added before them. With FilterCount 3,
 * each of the five arrays therefore holds three entries, one per filter. The header and block type
 * are passed to BinBase, and null is the default header.
 */
using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// One physical CAN bus: speeds, bit timing, sleep/wake options and the hardware filter table
    /// (FilterCount entries in each of ID1, ID2, Accept, Extended and FilterType).
    /// </summary>
    public class BinCanInterface : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            PhysicalNumber,
            Type,
            CANBusSpeed,
            CANFDBusSpeed,
            CANFDNonISO,
            SilentMode,
            Autodetect,
            UseBitTiming,
            TSeg1,
            TSeg2,
            SJW,
            Prescaler,
            TSeg1FD,
            TSeg2FD,
            SJWFD,
            PrescalerFD,
            WakeUpOption,
            SleepOption,
            SleepNoActivityTime,
            FilterCount,
            ID1,
            ID2,
            Accept,
            Extended,
            FilterType
        }

        public BinCanInterface(BinHeader header = null) : base(header, BlockType.CANInterface, 1)
        {
            // Moving, adding or removing a call here shifts every later field, so files written
            // with the old order would no longer read the same.
            AddProperty(BinProp.PhysicalNumber, typeof(byte));
            AddProperty(BinProp.Type, typeof(CanType));
            AddProperty(BinProp.CANBusSpeed, typeof(uint));
            AddProperty(BinProp.CANFDBusSpeed, typeof(uint));
            AddProperty(BinProp.CANFDNonISO, typeof(bool));
            AddProperty(BinProp.SilentMode, typeof(bool));
            AddProperty(BinProp.Autodetect, typeof(bool));
            AddProperty(BinProp.UseBitTiming, typeof(bool));
            AddProperty(BinProp.TSeg1, typeof(byte));
            AddProperty(BinProp.TSeg2, typeof(byte));
            AddProperty(BinProp.SJW, typeof(byte));
            AddProperty(BinProp.Prescaler, typeof(byte));
            AddProperty(BinProp.TSeg1FD, typeof(byte));
            AddProperty(BinProp.TSeg2FD, typeof(byte));
            AddProperty(BinProp.SJWFD, typeof(byte));
            AddProperty(BinProp.PrescalerFD, typeof(byte));
            AddProperty(BinProp.WakeUpOption, typeof(WakeUpMode));
            AddProperty(BinProp.SleepOption, typeof(SleepMode));
            AddProperty(BinProp.SleepNoActivityTime, typeof(uint));
            AddProperty(BinProp.FilterCount, typeof(byte));
            // These five calls name FilterCount as their third argument, so filter arrays of
            // different lengths cannot be described by this layout.
            AddProperty(BinProp.ID1, typeof(uint[]), BinProp.FilterCount);
            AddProperty(BinProp.ID2, typeof(uint[]), BinProp.FilterCount);
            AddProperty(BinProp.Accept, typeof(bool[]), BinProp.FilterCount);
            AddProperty(BinProp.Extended, typeof(bool[]), BinProp.FilterCount);
            AddProperty(BinProp.FilterType, typeof(FilterType[]), BinProp.FilterCount);
        }
    }
}
