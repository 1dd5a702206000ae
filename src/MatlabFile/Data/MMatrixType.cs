/*
 * Lists matrix class codes and maps them to element types. MType.ElementType gives the CLR type
 * used to size fixed-size elements, and MatrixSubType picks the element type that stores a
 * matrix's data.
 */
namespace MatlabFile.Data
{
    public enum MMatrixType : ushort
    {
        Structure = 1,
        CharacterClass = 4,
        DoubleArray = 6,
        SingleArray = 7,
        Int8Class = 8,
        Uint8Class = 9,
        Int16Class = 10,
        Uint16Class = 11,
        Int32Class = 12,
        Uint32Class = 13,
        Int64Class = 14,
        Uint64Class = 15
    }

    public static class MType
    {
        /// <summary>
        /// The size comes from Marshal.SizeOf of the mapped CLR type, so miDOUBLE gives 8. Types
        /// without an entry, such as miMATRIX, throw KeyNotFoundException.
        /// </summary>
        public static int SizeOf(MElementType MType)
        {
            return System.Runtime.InteropServices.Marshal.SizeOf(ElementType[MType]);
        }
        public static System.Collections.Generic.Dictionary<MElementType, System.Type> ElementType = new System.Collections.Generic.Dictionary<MElementType, System.Type>()
        {
            {MElementType.miINT8,typeof(byte)}, {MElementType.miUINT8,typeof(sbyte)},
            {MElementType.miINT16,typeof(short)}, {MElementType.miUINT16,typeof(ushort)},
            {MElementType.miINT32,typeof(int)}, {MElementType.miUINT32,typeof(uint)},
            {MElementType.miINT64,typeof(long)}, {MElementType.miUINT64,typeof(ulong)},
            {MElementType.miSINGLE,typeof(float)}, {MElementType.miDOUBLE,typeof(double)},
        }; /* Fixed Size Data Elements Only */
        /// <summary>
        /// Structure has no entry, so a lookup for it throws. CharacterClass data is stored as
        /// miUINT8.
        /// </summary>
        public static System.Collections.Generic.Dictionary<MMatrixType, MElementType> MatrixSubType = new System.Collections.Generic.Dictionary<MMatrixType, MElementType>()
        {
            {MMatrixType.CharacterClass, MElementType.miUINT8},
            {MMatrixType.DoubleArray, MElementType.miDOUBLE}, {MMatrixType.SingleArray, MElementType.miSINGLE},
            {MMatrixType.Int8Class, MElementType.miINT8}, {MMatrixType.Uint8Class, MElementType.miUINT8},
            {MMatrixType.Int16Class, MElementType.miINT16}, {MMatrixType.Uint16Class, MElementType.miUINT16},
            {MMatrixType.Int32Class, MElementType.miINT32}, {MMatrixType.Uint32Class, MElementType.miUINT32},
            {MMatrixType.Int64Class, MElementType.miINT64}, {MMatrixType.Uint64Class, MElementType.miUINT64},
        };
    }
}
