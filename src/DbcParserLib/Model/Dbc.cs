using System.Collections.Generic;

namespace DbcParserLib.Model
{
    /// <summary>
    /// A parsed DBC file: its messages (BO_) with their signals (SG_).
    /// </summary>
    public class Dbc
    {
        public Dbc(IEnumerable<Message> messages)
        {
            Messages = messages;
        }

        public IEnumerable<Message> Messages { get; }
    }
}
