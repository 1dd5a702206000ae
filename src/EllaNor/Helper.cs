/*
 * Reinterprets the raw 64 bits of a long as a double, or its first four bytes as a float, by
 * overlaying all three fields at offset 0 of an explicit-layout struct, so no numeric conversion
 * takes place.
 */
using FennoRel.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EllaNor
{
    public static class Helper
    {
        [StructLayout(LayoutKind.Explicit)]
        struct Int64Rec
        {
            [FieldOffset(0)] public double AsDouble;
            [FieldOffset(0)] public float AsSingle;
            [FieldOffset(0)] public long AsLong;

            public static explicit operator Int64Rec(long v)
            {
                return new Int64Rec { AsLong = v };
            }
        }
        internal static float ToSingle(this long Int64Var)
        {
            return ((Int64Rec)Int64Var).AsSingle;
        }

        internal static double ToDouble(this long Int64Var)
        {
            return ((Int64Rec)Int64Var).AsDouble;
        }
    }


}
