/*
 * Reads an LDF file in three steps. It strips comments, cuts the text into a tree of braced
 * Sections, and looks up the top-level sections by their header. Signal sizes, encoding types and
 * the signal-to-encoding representation are first gathered into dictionaries, because ReadFrame
 * needs them to fill in each signal's bit count and scaling. Diagnostic frames are parsed only so
 * that schedule slots can resolve them; they are not added to Messages. Statements are taken apart
 * by splitting on ':' and ',' rather than by a full grammar.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// Reads a LIN description file (LDF): the frames of its Frames section with their signals
    /// (sizes from Signals, scaling and units from Signal_encoding_types through
    /// Signal_representation) and its schedule tables. Other sections are read past.
    /// </summary>
    internal static class LdfReader
    {
        /// <summary>
        /// A braced section: its header (the text before "{"), its statements (the text before each
        /// ";") and its sub-sections.
        /// </summary>
        class Section
        {
            /// <summary>
            /// The header is trimmed, and the root's header is "".
            /// </summary>
            public string Header = "";
            /// <summary>
            /// Statements are trimmed and do not include their ';'.
            /// </summary>
            public List<string> Statements = new List<string>();
            public List<Section> Sections = new List<Section>();
        }

        public static LDF Read(string fileName)
        {
            string text = Regex.Replace(File.ReadAllText(fileName), @"/\*.*?\*/|//[^\n]*", "", RegexOptions.Singleline);
            int pos = 0;
            // Reading stops at the first unmatched "}" or at the end of the text.
            var root = ReadSection(text, ref pos, "");
            // A missing section gives an empty one, so the lookups below simply see no entries. If
            // a header occurs twice, the first section is used.
            Section Find(string header) => root.Sections.FirstOrDefault(s => s.Header == header) ?? new Section();

            // The size is the first comma field after the colon: "Speed: 8, 0, Master" gives 8. If
            // a signal name repeats, the first entry is kept.
            var sizes = Find("Signals").Statements.Concat(Find("Diagnostic_signals").Statements)
                .Select(s => s.Split(':')).Where(p => p.Length > 1)
                .GroupBy(p => p[0].Trim()).ToDictionary(g => g.Key, g => int.Parse(g.First()[1].Split(',')[0].Trim()));
            // Each encoding maps to its first physical_value statement with at least five parts:
            // the keyword, minimum, maximum, factor, offset and an optional unit. An encoding
            // without one maps to null.
            var encodings = Find("Signal_encoding_types").Sections.ToDictionary(s => s.Header,
                s => s.Statements.Select(st => st.Split(',').Select(p => p.Trim()).ToArray()).FirstOrDefault(p => p[0] == "physical_value" && p.Length >= 5));
            // Each signal listed after "Encoding:" gets that encoding's parts, or null when the
            // encoding is unknown. A later statement overwrites an earlier one.
            var representation = new Dictionary<string, string[]>();
            foreach (var st in Find("Signal_representation").Statements.Select(s => s.Split(':')).Where(p => p.Length > 1))
                foreach (var sig in st[1].Split(',').Select(s => s.Trim()))
                    representation[sig] = encodings.TryGetValue(st[0].Trim(), out var enc) ? enc : null;

            var ldf = new LDF();
            ldf.Messages.AddRange(Find("Frames").Sections.Select(f => ReadFrame(f, sizes, representation)));
            // Schedule slots may name diagnostic frames too, so those are searched alongside the
            // normal frames.
            var known = ldf.Messages.Concat(Find("Diagnostic_frames").Sections.Select(f => ReadFrame(f, sizes, representation))).ToList();
            foreach (var t in Find("Schedule_tables").Sections)
            {
                var table = new LdfTable { Name = t.Header };
                // Only "Frame delay N ms" slots match, and other slot commands are skipped. The
                // delay is rounded half to even, so "2.5" becomes 2.
                foreach (var slot in t.Statements.Select(s => Regex.Match(s, @"^(\w+)\s+delay\s+([\d.]+)\s*ms$")).Where(m => m.Success))
                {
                    // A slot whose frame name is unknown is dropped.
                    var frame = known.FirstOrDefault(f => f.Name == slot.Groups[1].Value);
                    if (frame != null)
                        table.Slots.Add(new LdfSlot { Frame = frame.Name, FrameID = frame.ID, DLC = frame.DLC, Delay = (ushort)Math.Round(Number(slot.Groups[2].Value)) });
                }
                ldf.ScheduleTables.Add(table);
            }
            return ldf;
        }

        /// <summary>
        /// "name: id, publisher, size { signal, offset; ... }"; without a size the frame is as long
        /// as its signals reach.
        /// </summary>
        static LdfMessage ReadFrame(Section frame, Dictionary<string, int> sizes, Dictionary<string, string[]> representation)
        {
            // The text before ':' is the name. The comma fields after it are the identifier, the
            // publisher and an optional size, so "0x30" gives ID 48.
            var head = frame.Header.Split(':');
            var parts = head.Length > 1 ? head[1].Split(',').Select(p => p.Trim()).ToArray() : new string[0];
            var msg = new LdfMessage { Name = head[0].Trim(), ID = (byte)Number(parts.FirstOrDefault() ?? "0"), Publisher = parts.Length > 1 ? parts[1] : "" };
            // Each statement is "signal, offset". Statements without a comma are ignored.
            foreach (var st in frame.Statements.Select(s => s.Split(',')).Where(p => p.Length > 1))
            {
                var item = new LdfItem { Name = st[0].Trim(), StartBit = (int)Number(st[1]) };
                // A signal missing from Signals gets 0 bits.
                item.BitCount = sizes.TryGetValue(item.Name, out int size) ? size : 0;
                if (representation.TryGetValue(item.Name, out var enc) && enc != null)
                {
                    // For "physical_value, 0, 250, 0.5, -40, "degC"", the factor is 0.5, the
                    // offset is -40 and the unit is degC.
                    item.Conversion = new Conversion { Type = ConversionType.Formula, Formula = new Formula { CoeffB = Number(enc[3]), CoeffC = Number(enc[4]) } };
                    item.Units = enc.Length > 5 ? enc[5].Trim('"') : "";
                }
                msg.Items.Add(item);
            }
            // Without a size, the end bit of the farthest signal is rounded up to bytes: signals
            // reaching bit 20 give (20 + 7) / 8 = 3. A frame without signals gives 0.
            msg.DLC = parts.Length > 2 ? (byte)Number(parts[2]) : (byte)((msg.Items.Select(i => i.StartBit + i.BitCount).DefaultIfEmpty(0).Max() + 7) / 8);
            return msg;
        }

        /// <summary>
        /// A character scanner that recurses at each "{". pos is shared by reference, so the caller
        /// resumes just after the matching "}".
        /// </summary>
        static Section ReadSection(string text, ref int pos, string header)
        {
            var section = new Section { Header = header };
            var sb = new StringBuilder();
            while (pos < text.Length)
            {
                char c = text[pos++];
                // A "{" that follows a comma starts an initial value, not a sub-section, so
                // everything from it up to the next "}" is copied into the statement.
                if (c == '{' && sb.ToString().TrimEnd().EndsWith(","))
                {
                    // A byte-array initial value ("{0, 0}") belongs to the statement.
                    int end = text.IndexOf('}', pos);
                    // With no closing brace, the copy runs to the end of the text.
                    end = end < 0 ? text.Length - 1 : end;
                    // pos - 1 is the "{", and the length end - pos + 2 reaches the "}". For "{" at
                    // 10 and "}" at 14, pos is 11 and the length is 5, covering 10 through 14.
                    sb.Append(text, pos - 1, end - pos + 2);
                    pos = end + 1;
                }
                else if (c == '{')
                {
                    // Any pending text becomes the sub-section's header rather than a statement.
                    section.Sections.Add(ReadSection(text, ref pos, sb.ToString().Trim()));
                    sb.Clear();
                }
                else if (c == ';')
                {
                    section.Statements.Add(sb.ToString().Trim());
                    sb.Clear();
                }
                else if (c == '}')
                {
                    // Text after the last ';' before "}" is not kept as a statement.
                    return section;
                }
                else
                {
                    sb.Append(c);
                }
            }
            // When the text ends without a closing brace, whatever was read so far is returned.
            return section;
        }

        /// <summary>
        /// A decimal number, or a hexadecimal one written with "0x".
        /// </summary>
        static double Number(string s)
        {
            s = s.Trim();
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return Convert.ToUInt32(s.Substring(2), 16);
            return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
