using System;
using System.IO;
using DbcParserLib.Model;

namespace DbcParserLib
{
    /// <summary>
    /// Reads a DBC text file into the parser's model (Dbc). An instance class: the console creates
    /// one per file (new Parser().ParseFromPath(path)).
    /// </summary>
    public class Parser
    {
        public Dbc ParseFromPath(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("Signal file not found: " + path, path);
            }
            throw new NotImplementedException("DBC parsing: later step");
        }
    }
}
