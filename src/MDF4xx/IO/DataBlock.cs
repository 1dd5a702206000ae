using MDF4xx.Blocks;
using MDF4xx.Frames;
using System.IO;
using System.IO.Compression;

namespace MDF4xx.IO
{
    /// <summary>
    /// The records of one data block: as they are (DT), or zipped (DZ: zlib, that is a two-byte
    /// header, the deflated records and their Adler-32 checksum).
    /// </summary>
    internal class DataBlock : IDataBlock
    {
        private readonly bool zip;
        private MemoryStream records;

        public DataBlock(bool zipped)
        {
            zip = zipped;
        }

        /// <summary>
        /// The block's data after EndWriting.
        /// </summary>
        public MemoryStream GetStream { get; private set; }

        /// <summary>
        /// Bytes of records written.
        /// </summary>
        public ulong OrigDatalength { get; private set; }

        public void CreateWriteBuffers()
        {
            records = new MemoryStream();
        }

        public void WriteFrame(BaseDataFrame frame)
        {
            records.Write(frame.Data, 0, frame.Data.Length);
            OrigDatalength += (ulong)frame.Data.Length;
        }

        public void EndWriting()
        {
            if (!zip)
            {
                GetStream = records;
                return;
            }
            byte[] buffer = records.GetBuffer();
            GetStream = new MemoryStream();
            GetStream.Write(new byte[] { 0x78, 0x9C }, 0, 2);
            using (DeflateStream deflate = new DeflateStream(GetStream, CompressionMode.Compress, true))
            {
                deflate.Write(buffer, 0, (int)records.Length);
            }
            uint a = 1, b = 0;
            for (int i = 0; i < records.Length; i++)
            {
                a = (a + buffer[i]) % 65521;
                b = (b + a) % 65521;
            }
            GetStream.Write(new byte[] { (byte)(b >> 8), (byte)b, (byte)(a >> 8), (byte)a }, 0, 4);
        }

        public void FreeWriteBuffers()
        {
            records?.Dispose();
            GetStream?.Dispose();
            records = GetStream = null;
        }
    }
}
