/*
 * Byte-backed configuration outcomes: Ok is 0, Fail is 1 and BadConfig is 2.
 */
namespace USBDll
{
    public enum ConfigureResult : byte
    {
        Ok,
        Fail,
        BadConfig
    }

}
