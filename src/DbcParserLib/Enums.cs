/*
 * Declares three int-backed enums, ApplyTo, DataType and EnvVarType, each numbered from 0 in
 * declared order.
 */
namespace DbcParserLib
{
    public enum ApplyTo
    {
        Project,
        Node,
        Message,
        Signal,
        EnvVar,
    }

    public enum DataType
    {
        Int,
        Hex,
        Float,
        Enum,
        String,
    }

    public enum EnvVarType
    {
        Int,
        Float,
        String,
        Data,
    }
}
