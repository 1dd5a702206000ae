using System.Collections.Generic;

namespace DbcParserLib.Model
{
    /// <summary>
    /// A message (BO_ line). The file marks an extended (29-bit) identifier with bit 31; ID is the
    /// identifier without that bit and IsExtID tells whether it was set.
    /// </summary>
    public class Message
    {
        public uint ID { get; set; }
        public bool IsExtID { get; set; }
        public string Name { get; set; }
        public ushort DLC { get; set; }
        public string Transmitter { get; set; }
        public string Comment { get; set; }
        public List<Signal> Signals { get; } = new List<Signal>();
    }
}
