/*
 * Lists four roles; None is 0 and so is the default value.
 */
namespace DbcParserLib.Model
{
    public enum MultiplexingRole
    {
        None,
        Unknown,
        Multiplexed,
        Multiplexor,
    }
}
