using System.Collections.Generic;

namespace DbcParserLib.Model
{
    /// <summary>
    /// A parsed DBC file: its nodes (BU_) and messages (BO_) with their signals (SG_).
    /// </summary>
    public class Dbc
    {
        public Dbc(IEnumerable<Node> nodes, IEnumerable<Message> messages)
        {
            Nodes = nodes;
            Messages = messages;
        }

        public IEnumerable<Node> Nodes { get; }
        public IEnumerable<Message> Messages { get; }
    }
}
