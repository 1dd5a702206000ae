using System.Collections.Generic;

namespace RXD.Objects
{
    /// <summary>
    /// CAN frame facts used in traces.
    /// </summary>
    public static class TraceCan
    {
        /// <summary>
        /// The data lengths a CAN FD frame can have, in DLC order.
        /// </summary>
        public static readonly List<byte> DlcFDList = new List<byte> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 12, 16, 20, 24, 32, 48, 64 };
    }
}
