/*
 * Type codes for data elements. After 0xC the implicit values give miUINT64 = 13 and miMATRIX =
 * 14.
 */
namespace MatlabFile.Data
{
    public enum MElementType : ushort
    {
        miINT8 = 1,
        miUINT8 = 2,
        miINT16 = 3,
        miUINT16 = 4,
        miINT32 = 5,
        miUINT32 = 6,
        miSINGLE = 7,
        miDOUBLE = 9,
        miINT64 = 0xC,
        miUINT64,
        miMATRIX
    }
}
