using System;

namespace RXD.DataRecords
{
    [Flags]
    public enum LinMessageFlags : byte
    {
        DIR = 0x01,     // Direction: 0 – Receive, 1 – Transmit
        LPE = 0x02,     // Low-Power-Error Event
        LCSE = 0x04,     // LIN Controller State Error 
        LTE = 0x08,     // LIN Transceiver Error

        /// <summary>
        /// Equals 0x0E and leaves out DIR, so (flags &amp; Error) != 0 detects any error whatever
        /// the direction.
        /// </summary>
        Error = LPE | LCSE | LTE,
    }

}
