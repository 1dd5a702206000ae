using System.Text.RegularExpressions;

namespace DbcParserLib.Parsers
{
    /// <summary>
    /// "CM_ BU_ node "text";", "CM_ BO_ id "text";" and "CM_ SG_ id signal "text";". The text may
    /// run over several lines. A comment on a node or on the whole network is accepted and not
    /// kept.
    /// </summary>
    public class CommentLineParser : ILineParser
    {
        static readonly Regex Pattern = new Regex(@"^CM_\s+(?:BU_\s+\w+|BO_\s+(?<msg>\d+)|SG_\s+(?<sid>\d+)\s+(?<sig>\w+)|EV_\s+\w+)?\s*""(?<text>.*)""\s*;\s*$", RegexOptions.Singleline);

        public bool TryParse(string line, IDbcBuilder builder)
        {
            var m = Pattern.Match(line);
            if (!m.Success)
                return false;
            string text = m.Groups["text"].Value.Replace("\r\n", "\n");
            if (m.Groups["msg"].Success && uint.TryParse(m.Groups["msg"].Value, out uint msgId))
                builder.AddMessageComment(msgId, text);
            else if (m.Groups["sig"].Success && uint.TryParse(m.Groups["sid"].Value, out uint sigMsgId))
                builder.AddSignalComment(sigMsgId, m.Groups["sig"].Value, text);
            return true;
        }
    }
}
