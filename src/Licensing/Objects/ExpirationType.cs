/*
 * Byte-backed expiration kinds with implicit values, from None (0) to Unlimited (5).
 */
namespace Licensing.Objects
{
    public enum ExpirationType : byte
    {
        None,
        ExpireDate,
        StopDate,
        ExpirePeriod,
        StopPeriod,
        Unlimited
    }
}
