/*
 * Matches one message line, splits the id into a 31-bit ID and an extended flag, and passes the
 * Message to the builder, which makes it the target of the signal lines that follow.
 */
using System.Text.RegularExpressions;
using DbcParserLib.Model;

namespace DbcParserLib.Parsers
{
    /// <summary>
    /// "BO_ id name: dlc transmitter": a message; bit 31 of id marks an extended identifier.
    /// </summary>
    public class MessageLineParser : ILineParser
    {
        static readonly Regex Pattern = new Regex(@"^BO_\s+(?<id>\d+)\s+(?<name>\w+)\s*:\s*(?<dlc>\d+)\s+(?<tx>\w+)\s*$");

        public bool TryParse(string line, IDbcBuilder builder)
        {
            var m = Pattern.Match(line);
            // An id above the uint range or a dlc above 65535 fails like a mismatch, and nothing
            // is added. For example, id 2147483905 (0x80000101) gives ID 0x101 with IsExtID true.
            if (!m.Success || !uint.TryParse(m.Groups["id"].Value, out uint id) || !ushort.TryParse(m.Groups["dlc"].Value, out ushort dlc))
                return false;
            builder.AddMessage(new Message
            {
                ID = id & 0x7FFFFFFF,
                IsExtID = (id & 0x80000000) != 0,
                Name = m.Groups["name"].Value,
                DLC = dlc,
                Transmitter = m.Groups["tx"].Value
            });
            return true;
        }
    }
}
