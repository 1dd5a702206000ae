namespace EllaNor.Objects
{
    /// <summary>
    /// One J1939 hardware filter. 0xFF in an address and 0xFFFF as PGN mean "not filtered".
    /// </summary>
    public class J1939Filter
    {
        public bool Active { get; set; }
        public byte SourceAddress { get; set; } = 0xFF;
        public byte DestinationAddress { get; set; } = 0xFF;
        public uint PGN { get; set; } = 0xFFFF;
    }
}
