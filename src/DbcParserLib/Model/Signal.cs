namespace DbcParserLib.Model
{
    /// <summary>
    /// A signal (SG_ line). ByteOrder is the file's digit: 1 Intel (little endian), 0 Motorola
    /// (big endian). IsSigned is 1 for "-" and 0 for "+". ValueType is the SIG_VALTYPE_ number:
    /// 0 integer, 1 32-bit float, 2 64-bit float.
    /// </summary>
    public class Signal
    {
        public string Name { get; set; }
        public ushort StartBit { get; set; }
        public ushort Length { get; set; }
        public byte ByteOrder { get; set; } = 1;
        public byte IsSigned { get; set; }
        public byte ValueType { get; set; }
        public double Factor { get; set; } = 1;
        public double Offset { get; set; }
        public string Unit { get; set; }
        public string Comment { get; set; }

        /// <summary>
        /// The multiplexer indicator as written: empty, "M", "m" and a value, or "m" a value and "M".
        /// </summary>
        public string Multiplexing { get; set; }

        public MultiplexingRole MultiplexingRole
        {
            get
            {
                if (string.IsNullOrEmpty(Multiplexing))
                    return MultiplexingRole.None;
                if (Multiplexing == "M")
                    return MultiplexingRole.Multiplexor;
                if (Multiplexing[0] == 'm')
                    return MultiplexingRole.Multiplexed;
                return MultiplexingRole.Unknown;
            }
        }
    }
}
