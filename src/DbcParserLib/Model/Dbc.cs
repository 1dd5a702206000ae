namespace DbcParserLib.Model
{
    /// <summary>
    /// A parsed DBC file.
    /// </summary>
    public class Dbc
    {
    }
}
