/*
 * An internal contract for a disposable, enumerable store of struct elements, with a settable
 * Position, indexed access, Write, and a Read that fills a ref argument and returns a bool.
 */
using System;
using System.Collections.Generic;

namespace FennoRel.Interfaces
{
    interface IStorage<T> : IDisposable, IEnumerable<T> 
        where T : struct
    {
        int elementSize { get; }
        long elementCount { get; }
        long Length { get; }
        long Position { get; set; }
        T this[long index] { get; }

        void InitRead();
        void Write(T value);
        bool Read(ref T value);
    }
}
