/*
 * Flag bits with the same values as DLFlags but stored as a ushort, plus one link, so linkcount
 * equals 1.
 */
using System;

namespace MDF4xx.Blocks
{
	#region block definitions

	[Flags]
	internal enum HLFlags : ushort
	{
		None = 0x0000,
		EqualLength = 0x0001,
		TimeValues = 0x0002,
		AngleValues = 0x0004,
		DistanceValues = 0x0008
	}

	internal enum HLLinks
	{
		hl_dl_first,
		linkcount
	}

	#endregion
}
