/*
 * Byte-backed license states, from lsUnavailable (0) through lsBlocked (4).
 */
namespace Licensing.Base
{
    public enum LicenseStatus : byte { lsUnavailable, lsNotActivated, lsActive, lsExpired, lsBlocked }
}
