using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// A value the logger itself provides (firmware version, serial number, clock, voltage ...),
    /// sampled every SamplingRate ms; a BinCanSignal with InputUID = this block puts it in a message.
    /// </summary>
    public class BinInternalParameter : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            Parameter_Type,
            Value_Type,
            SamplingRate,
            InputUID
        }

        /// <summary>
        /// Size of the value. TYPE_UINT32 is another name of ui32.
        /// </summary>
        public enum Value_Type : byte
        {
            ui8 = 0,
            ui16 = 1,
            ui32 = 2,
            TYPE_UINT32 = ui32
        }

        public enum Parameter_Type : byte
        {
            Firmware_Major = 0,
            Firmware_Minor = 1,
            Firmware_Branch = 2,
            Firmware_Type = 3,
            ConfigVersionNumber = 4,
            ProductNumber = 5,
            AssemblyNumber = 6,
            BatchNumber = 7,
            SerialNumber = 8,
            RTC = 9,
            CurrMsgTimeStamp = 10,
            Voltage = 11,
            CPUTIMESTAMPLOW32BITS = 12,
            RTCLOW32BITS = 13
        }

        public BinInternalParameter(BinHeader header = null) : base(header, BlockType.INTERNAL_PARAMETER, 1)
        {
            AddProperty(BinProp.Parameter_Type, typeof(Parameter_Type));
            AddProperty(BinProp.Value_Type, typeof(Value_Type));
            AddProperty(BinProp.SamplingRate, typeof(ushort));
            AddProperty(BinProp.InputUID, typeof(ushort));
        }
    }
}
