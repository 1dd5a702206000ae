/*
 * An internal contract for a data block that creates and frees write buffers, takes BaseDataFrame
 * frames, ends writing, and exposes a MemoryStream and an original data length.
 */
using MDF4xx.Frames;
using System.IO;

namespace MDF4xx.Blocks
{
    internal interface IDataBlock
    {
        MemoryStream GetStream { get; }
        ulong OrigDatalength { get; }

        void CreateWriteBuffers();
        void WriteFrame(BaseDataFrame frame);
        void EndWriting();
        void FreeWriteBuffers();
    }
}
