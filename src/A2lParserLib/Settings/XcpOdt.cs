/*
 * Holds a FilledSize value and a list of uint Items that starts empty, never null.
 */
using A2lParserLib.Interfaces;
using System.Collections.Generic;

namespace A2lParserLib.Settings
{
    public class XcpOdt : IXcpOdt
    {
        public ushort FilledSize { get; set; }
        public List<uint> Items { get; set; } = new List<uint>();
    }
}
