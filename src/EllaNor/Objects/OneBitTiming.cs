/*
 * Declares a bit-timing record and its three-state ErrorType; NoError is 0, so a default
 * OneBitTiming has Err equal to NoError.
 */
namespace EllaNor.Objects
{
    public enum ErrorType
    {
        NoError,
        InRange,
        OutOfRange,
    }

    public struct OneBitTiming
    {
        public byte NBT;
        public byte BRP;
        public float BRD;
        public byte Tseg1;
        public short Tseg2;
        public byte SJW;
        public short PropSeg;
        public short PhaseSeg1;
        public short PhaseSeg2;
        public short PropSegLen;
        public float CSP;
        public float MPD;
        public ulong BR;
        public ulong BRi;
        public byte SJWmax;
        public ErrorType Err;
    }
}
