/*
 * Byte-wide flag bits (EqualLength 1, TimeValues 2, AngleValues 4, DistanceValues 8) and a single
 * link, so linkcount equals 1.
 */
using System;

namespace MDF4xx.Blocks
{
    #region block definitions

    [Flags]
    internal enum DLFlags : byte
    {
	    None = 0x00,
	    EqualLength = 0x01,
	    TimeValues = 0x02,
	    AngleValues = 0x04,
	    DistanceValues = 0x08
    }

    internal enum DLLinks
    {
        dl_dl_next,
        linkcount
    };

    #endregion

}
