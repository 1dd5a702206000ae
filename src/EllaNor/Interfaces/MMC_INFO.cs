using System.Runtime.InteropServices;

namespace EllaNor.Interfaces
{
    /// <summary>
    /// The logger's SD card, as the device reports it (GET_MMC_INFO over TCP/IP, GetMMCInfo over
    /// USB). Packed, little-endian, 12 bytes: the TCP/IP reply carries it from byte 5 of a 23-byte
    /// reply, so the record may not grow beyond 18 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MMC_INFO
    {
        /// <summary>
        /// The card type as the device codes it (for instance SD, SDHC, SDXC, MMC).
        /// </summary>
        public byte CardType;
        /// <summary>
        /// The manufacturer ID from the card's CID register.
        /// </summary>
        public byte ManufacturerID;
        /// <summary>
        /// Bytes per sector (512 for SD cards).
        /// </summary>
        public ushort SectorSize;
        /// <summary>
        /// Number of sectors on the card.
        /// </summary>
        public uint SectorCount;
        /// <summary>
        /// Card capacity in MiB.
        /// </summary>
        public uint CapacityMB;
    }
}
