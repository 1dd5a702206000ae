using RXD.Blocks;
using System;
using System.IO;

namespace RXD.Base
{
    /// <summary>
    /// Header of a configuration block: its type, the version of its layout and its unique id
    /// (UID). UID 0 means "no block" wherever one block points to another.
    /// </summary>
    public class BinHeader
    {
        /// <summary>
        /// Bytes of the header in the binary form: type, version, block length, UID (4 x ushort).
        /// </summary>
        public const int Size = 8;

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
        /// the whole block (header included) and the UID, each a little-endian ushort.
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
                    bw.Write(uniqueid);
                }
                return ms.ToArray();
            }
        }

        public override string ToString() => type + " v" + version + " UID " + uniqueid;
    }
}
