/*
 * Matches one signal line, converts its numbers and hands a Signal to the builder, which attaches
 * it to the message added last. A failed match or number returns false and adds nothing.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using DbcParserLib.Model;

namespace DbcParserLib.Parsers
{
    /// <summary>
    /// "SG_ name [M|mN] : start|length@order sign (factor,offset) [min|max] "unit" receivers": a
    /// signal of the message read last. The range and the receivers are checked, not kept.
    /// </summary>
    public class SignalLineParser : ILineParser
    {
        /// <summary>
        /// The multiplexing part may be absent, "M", or "m" with digits and an optional trailing
        /// "M". The receivers after the quoted unit fall into the final .* and are not captured.
        /// </summary>
        static readonly Regex Pattern = new Regex(@"^SG_\s+(?<name>\w+)(?:\s+(?<mux>M|m\d+M?))?\s*:\s*(?<start>\d+)\s*\|\s*(?<len>\d+)\s*@\s*(?<order>[01])\s*(?<sign>[+-])\s*" +
            @"\(\s*(?<factor>[^,\s]+)\s*,\s*(?<offset>[^)\s]+)\s*\)\s*\[\s*(?<min>[^|\s]+)\s*\|\s*(?<max>[^\]\s]+)\s*\]\s*""(?<unit>[^""]*)""\s*.*$");

        public bool TryParse(string line, IDbcBuilder builder)
        {
            var m = Pattern.Match(line);
            // Min and max are parsed only so that a malformed range rejects the line; their values
            // are discarded.
            if (!m.Success || !ushort.TryParse(m.Groups["start"].Value, out ushort start) || !ushort.TryParse(m.Groups["len"].Value, out ushort length) ||
                !TryNumber(m, "factor", out double factor) || !TryNumber(m, "offset", out double offset) ||
                !TryNumber(m, "min", out _) || !TryNumber(m, "max", out _))
                return false;
            // Multiplexing is the empty string when the line has no multiplexing part.
            builder.AddSignal(new Signal
            {
                Name = m.Groups["name"].Value,
                Multiplexing = m.Groups["mux"].Value,
                StartBit = start,
                Length = length,
                ByteOrder = byte.Parse(m.Groups["order"].Value),
                IsSigned = (byte)(m.Groups["sign"].Value == "-" ? 1 : 0),
                Factor = factor,
                Offset = offset,
                Unit = m.Groups["unit"].Value
            });
            return true;
        }

        static bool TryNumber(Match m, string group, out double value)
        {
            // The invariant culture makes "0.5" read the same under any locale. Float accepts a
            // sign, a decimal point and an exponent such as "1e-3", but no thousands separators.
            return double.TryParse(m.Groups[group].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
