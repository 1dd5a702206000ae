using RXD.Blocks;
using System;
using System.IO;

namespace RXD.Base
{
    /// <summary>
    /// Header of a configuration block: its type, the version of its layout and its unique id
    /// (UID). UID 0 means "no block" wherever one block points to another.
    /// In the binary form, as the older builder (EllaNor.xmlObjects BinHeader, binConfig_P1) lays
    /// it out: type, version, block length, UID, each a little-endian ushort; the Config block
    /// has no UID there, so its GUID starts at byte 6 of the file, where the logger and
    /// SocketInterface.Reconfigure take it.
    /// </summary>
    public class BinHeader
    {
        /// <summary>
        /// Bytes of the header in the binary form: 8, or 6 for the Config block.
        /// </summary>
        public int Size => type == BlockType.Config ? 6 : 8;

        public BlockType type { get; set; }
        public ushort version { get; set; }
        public ushort uniqueid { get; set; }

        public BinHeader()
        {
        }
        public BinHeader(BlockType type, ushort version, ushort uniqueid = 0)
        {
            this.type = type;
            this.version = version;
            this.uniqueid = uniqueid;
        }

        /// <summary>
        /// The header as written in front of the block's settings: type, version, the length of
        /// the whole block (header included) and the UID (not for Config).
        /// </summary>
        public byte[] ToBytes(int dataLength)
        {
            int length = Size + dataLength;
            if (length > ushort.MaxValue)
                throw new InvalidDataException("Block " + uniqueid + " (" + type + ") is longer than " + ushort.MaxValue + " bytes");
            using (var ms = new MemoryStream())
            {
                using (var bw = new BinaryWriter(ms))
                {
                    bw.Write((ushort)type);
                    bw.Write(version);
                    bw.Write((ushort)length);
                    if (type != BlockType.Config)
                        bw.Write(uniqueid);
                }
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Reads a header written by ToBytes; length is the whole block's length.
        /// </summary>
        internal static BinHeader Read(BinaryReader br, out int length)
        {
            BinHeader header = new BinHeader((BlockType)br.ReadUInt16(), br.ReadUInt16());
            length = br.ReadUInt16();
            if (header.type != BlockType.Config)
                header.uniqueid = br.ReadUInt16();
            return header;
        }

        public override string ToString() => type + " v" + version + " UID " + uniqueid;
    }
}
