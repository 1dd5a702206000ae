/*
 * Bit values 0x01 and 0x02, but the enum is not marked [Flags], so a combined value such as 3
 * prints as a number.
 */
namespace RXD.DataRecords
{
    public enum CanErrorFlags : byte
    {
        EDL         = 0x01,
        DIR         = 0x02
    }
}
