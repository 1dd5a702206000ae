using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MatlabFile.Data
{
    /// <summary>
    /// A MAT (level 5) data element: the tag (type, bytes of data), the data and zero padding to
    /// the next 8-byte boundary. The data of a matrix (miMATRIX) are its sub-elements (Childs);
    /// a numeric element holds ElementCount values, its bytes set as Data.
    /// </summary>
    public class MElement
    {
        public MElementType ElementType { get; }
        public UInt32 ElementCount { get; }
        public byte[] Data { get; set; }
        public List<MElement> Childs { get; set; }
        /// <summary>
        /// Where the tag begins in the file (PrepareOffsets).
        /// </summary>
        public long Offset { get; private set; }

        public MElement(MElementType ElementType, UInt32 ElementCount)
        {
            this.ElementType = ElementType; this.ElementCount = ElementCount;
        }
        public MElement(MElementType ElementType) : this(ElementType, 0) { }

        public UInt32 DataSize => Childs != null ? (UInt32)Childs.Sum(c => c.FileEnd - c.Offset) : ElementCount * (UInt32)MType.SizeOf(ElementType);
        public long FileEnd => Offset + 8 + (DataSize + 7) / 8 * 8;

        public void PrepareOffsets(long start)
        {
            Offset = start;
            long at = start + 8;
            foreach (MElement child in Childs ?? new List<MElement>())
            {
                child.PrepareOffsets(at); at = child.FileEnd;
            }
        }

        public void Write(BinaryWriter bw)
        {
            bw.Write((UInt32)ElementType); bw.Write(DataSize);
            if (Childs != null)
            {
                Childs.ForEach(c => c.Write(bw)); return;
            }
            byte[] data = Data ?? new byte[0];
            bw.Write(data); bw.Write(new byte[FileEnd - Offset - 8 - data.Length]);
        }
    }
}
