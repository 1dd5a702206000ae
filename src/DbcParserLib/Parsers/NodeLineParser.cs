using System;
using System.Text.RegularExpressions;
using DbcParserLib.Model;

namespace DbcParserLib.Parsers
{
    /// <summary>
    /// "BU_: ECU1 ECU2": the network's nodes.
    /// </summary>
    public class NodeLineParser : ILineParser
    {
        static readonly Regex Pattern = new Regex(@"^BU_\s*:(?<nodes>.*)$");

        public bool TryParse(string line, IDbcBuilder builder)
        {
            var m = Pattern.Match(line);
            if (!m.Success)
                return false;
            foreach (var name in m.Groups["nodes"].Value.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                builder.AddNode(new Node { Name = name });
            return true;
        }
    }
}
