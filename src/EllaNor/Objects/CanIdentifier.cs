namespace SharedObjects
{
    /// <summary>
    /// The J1939 parts of a 29-bit CAN identifier: priority (bits 26-28), extended data page
    /// (bit 25), data page (bit 24), PDU format PF (bits 16-23), PDU specific PS (bits 8-15) and
    /// source address (bits 0-7). Bits above bit 28 (such as a DBC file's extended-frame flag,
    /// bit 31) are ignored.
    /// </summary>
    public class CanIdentifier
    {
        public CanIdentifier(uint canId)
        {
            Identifier = canId & 0x1FFFFFFF;
        }

        /// <summary>
        /// The 29-bit identifier.
        /// </summary>
        public uint Identifier { get; }

        public byte Priority
        {
            get { return (byte)((Identifier >> 26) & 0x07); }
        }

        public byte ExtendedDataPage
        {
            get { return (byte)((Identifier >> 25) & 0x01); }
        }

        public byte DataPage
        {
            get { return (byte)((Identifier >> 24) & 0x01); }
        }

        public byte PduFormat
        {
            get { return (byte)((Identifier >> 16) & 0xFF); }
        }

        public byte PduSpecific
        {
            get { return (byte)((Identifier >> 8) & 0xFF); }
        }

        public byte SourceAddress
        {
            get { return (byte)(Identifier & 0xFF); }
        }

        /// <summary>
        /// True for PDU1 (PF below 240): the message is addressed, and PS is the destination
        /// address.
        /// </summary>
        public bool IsPdu1
        {
            get { return PduFormat < 240; }
        }

        /// <summary>
        /// The destination address of a PDU1 message; 0xFF (global) for PDU2.
        /// </summary>
        public byte DestinationAddress
        {
            get { return IsPdu1 ? PduSpecific : (byte)0xFF; }
        }

        /// <summary>
        /// The 18-bit parameter group number: both data-page bits, PF, and PS only for PDU2 (for
        /// PDU1 the destination byte is left out, that is 0). Example: 0x18FEF121 gives 0xFEF1,
        /// 0x0CEA2100 gives 0xEA00.
        /// </summary>
        public uint PGN
        {
            get
            {
                uint pgn = (Identifier >> 8) & 0x3FFFF;
                if (IsPdu1)
                {
                    pgn &= 0x3FF00;
                }
                return pgn;
            }
        }
    }
}
