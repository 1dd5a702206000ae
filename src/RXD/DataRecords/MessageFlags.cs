/*
 * Bit flags in one byte: IDE, SRR, EDL, BRS and DIR occupy bits 0 through 4.
 */
using System;

namespace RXD.DataRecords
{
    [Flags]
    public enum MessageFlags : byte
    {
        IDE = 0x01,
        SRR = 0x02,
        EDL = 0x04,
        BRS = 0x08,
        DIR = 0x10
    }
}
