/*
 * Builds the element list for a MATLAB-style file and places each new element's offsets after
 * everything already added. Add asks GetFileEnd for the current end, which starts at the header
 * size, and lets the element prepare its offsets from it. CreateElement and CreateMatrix2D both go
 * through this Add.
 */
using MatlabFile.Data;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MatlabFile.Base
{
    public class MCollection : List<MElement>
    {
        public Header header;
        public MCollection()
        {
            header = new Header();
        }
        /// <summary>
        /// new hides List.Add, so adds made through a List&lt;MElement&gt; reference skip offset
        /// preparation. A null element is ignored.
        /// </summary>
        new public void Add(MElement element)
        {
            if (element == null) return;
            element.PrepareOffsets(GetFileEnd()); base.Add(element);
        }
        public long GetFileEnd()
        {
            // An empty collection ends right after the header.
            long max = Marshal.SizeOf(typeof(Header));
            foreach (MElement element in this)
                if (element.FileEnd > max)
                    max = element.FileEnd;
            return max;
        }
        public MElement CreateElement(MElementType ElementType, UInt32 ElementCount)
        {
            MElement element = new MElement(ElementType, ElementCount);
            Add(element); return element;
        }
        public MElement CreateElement(MElementType ElementType)
        {
            MElement element = new MElement(ElementType);
            Add(element); return element;
        }
        public MElement CreateMatrix2D(string MatrixName, MMatrixType MatrixType, UInt32 Columns, UInt32 SampleCount)
        {
            MElement element;
            const UInt32 Rank = 2;
            List<MElement> childs = new List<MElement>();
            // The matrix children are the class and a zero flag, the dimensions SampleCount then
            // Columns, the name bytes, and a data element of Columns*SampleCount values of the
            // mapped type. Only the parent goes through Add. A MatrixType with no MatrixSubType
            // entry, such as Structure, throws KeyNotFoundException at the lookup.
            childs.Add(new MElement(MElementType.miUINT32, Rank) { Data = FennoRel.Generic.Bytes.ArrayToBytes(new UInt32[] { (UInt32)MatrixType, 0 }) });
            childs.Add(new MElement(MElementType.miINT32, Rank) { Data = FennoRel.Generic.Bytes.ArrayToBytes(new UInt32[] { SampleCount, Columns }) });
            childs.Add(new MElement(MElementType.miINT8, (UInt32)MatrixName.Length) { Data = System.Text.Encoding.ASCII.GetBytes(MatrixName) });
            childs.Add(new MElement(MType.MatrixSubType[MatrixType], Columns * SampleCount));
            element = new MElement(MElementType.miMATRIX) { Childs = childs }; Add(element);
            return element;
        }
    }
}
