using System.Collections.Generic;
using System.IO;
using System.Linq;
using DbcParserLib.Model;
using DbcParserLib.Parsers;

namespace DbcParserLib
{
    /// <summary>
    /// Reads a DBC text file into the parser's model (Dbc). An instance class: the console creates
    /// one per file (new Parser().ParseFromPath(path)). Each line goes to the line parsers in turn;
    /// a line none of them accepts (a section this model does not keep, or a line that is not
    /// valid DBC) is skipped and the rest of the file is still read.
    /// </summary>
    public class Parser
    {
        readonly ILineParser[] lineParsers =
        {
            new MessageLineParser(),
            new SignalLineParser(),
            new CommentLineParser(),
            new ValueTypeLineParser()
        };

        public Dbc ParseFromPath(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("Signal file not found: " + path, path);
            }
            return ParseFromLines(File.ReadLines(path));
        }

        public Dbc ParseFromLines(IEnumerable<string> lines)
        {
            var builder = new DbcBuilder();
            string pending = null;
            foreach (var raw in lines)
            {
                string line = pending == null ? raw.Trim() : pending + "\n" + raw.TrimEnd();
                // A comment's text runs on until its closing quote.
                if (line.StartsWith("CM_") && line.Count(c => c == '"') % 2 == 1)
                {
                    pending = line;
                    continue;
                }
                pending = null;
                lineParsers.Any(p => p.TryParse(line, builder));
            }
            return builder.Build();
        }
    }
}
