/*
 * Numeric codes for element data types and for matrix classes, each with explicit values, so
 * members can be matched directly against stored numbers.
 */
using System;

namespace MatlabFile.Data
{
    /// <summary>
    /// The values have gaps: nothing uses 8, 10 or 11, and Double is 9. Renumbering or filling the
    /// gaps would change what each stored code maps to.
    /// </summary>
    public enum MElementType : ushort
    {
        INT8 = 1,
        UINT8 = 2,
        INT16 = 3,
        UINT16 = 4,
        INT32 = 5,
        UINT32 = 6,
        Single = 7,
        Double = 9,
        INT64 = 12,
        UINT64 = 13,
        Matrix = 14,
        COMPRESSED = 15,
        UTF8 = 16,
        UTF16 = 17,
        UTF32 = 18,
    }

    /// <summary>
    /// Contiguous values from CellClass 1 through Uint64Class 15, backed by uint.
    /// </summary>
    public enum MMatrixType : uint
    {
        CellClass = 1,
        StructureClass = 2,
        ObjectClass = 3,
        CharacterClass = 4,
        SparseClass = 5,
        DoubleArray = 6,
        SingleArray = 7,
        Int8Class = 8,
        Uint8Class = 9,
        Int16Class = 10,
        Uint16Class = 11,
        Int32Class = 12,
        Uint32Class = 13,
        Int64Class = 14,
        Uint64Class = 15,
    }
}
