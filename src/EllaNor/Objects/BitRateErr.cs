/*
 * Value type grouping BR (UInt64), BRD (float) and BRP (byte), copied on assignment.
 */
using System;

namespace EllaNor.Objects
{
    public struct BitRateErr
    {
        public UInt64 BR;
        public float BRD;
        public byte BRP;
    }
}
