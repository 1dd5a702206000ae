/*
 * One-method contract: TryParse takes a line and an IDbcBuilder and returns a bool.
 */
namespace DbcParserLib.Parsers
{
    public interface ILineParser
    {
        bool TryParse(string line, IDbcBuilder builder);
    }
}
