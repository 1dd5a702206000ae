/*
 * Packing kinds with implicit int values, from NotPacked (0) through UDS2C (6).
 */
namespace RXD.DataRecords
{
    public enum PackType
    {
        NotPacked,
        J1939,
        UDS,
        UDS22,
        UDS23,
        UDS2A,
        UDS2C
    }
}
