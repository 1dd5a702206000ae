using System.Text.RegularExpressions;

namespace DbcParserLib.Parsers
{
    /// <summary>
    /// "SIG_VALTYPE_ id signal : type;": 1 marks a 32-bit and 2 a 64-bit IEEE float signal.
    /// </summary>
    public class ValueTypeLineParser : ILineParser
    {
        static readonly Regex Pattern = new Regex(@"^SIG_VALTYPE_\s+(?<id>\d+)\s+(?<sig>\w+)\s*:?\s*(?<type>[0-3])\s*;\s*$");

        public bool TryParse(string line, IDbcBuilder builder)
        {
            var m = Pattern.Match(line);
            if (!m.Success || !uint.TryParse(m.Groups["id"].Value, out uint id))
                return false;
            builder.AddSignalValueType(id, m.Groups["sig"].Value, byte.Parse(m.Groups["type"].Value));
            return true;
        }
    }
}
