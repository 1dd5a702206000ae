using System;

namespace MDF4xx.Blocks
{
	/// <summary>
	/// Values are explicit, so reordering members does not change them.
	/// </summary>
	internal enum CNType : byte
	{
		FixedLength = 0,
		VLSD = 1,
		MasterChannel = 2,
		VirtualMasterChannel = 3,
		SynchronizationChannel = 4,	// No longer supported
		MLSD = 5,
		VirtualDataChannel = 6
	}

	/// <summary>
	/// Each member is one bit of a 32-bit field, so they combine, e.g. Virtual | DefaultXAxis =
	/// 0x00001200.
	/// </summary>
	[Flags]
	internal enum CNFlags : uint
	{
		AllValuesInvalid    = 0x00000001,
		InvalidationBit     = 0x00000002,
		ValidPrecision      = 0x00000004,
		ValidValueRange     = 0x00000008,
		ValidLimitRange     = 0x00000010,
		ValidExtendedLimitRange = 0x00000020,
		DiscreteValue       = 0x00000040,		// Also called step value.
		Calibration         = 0x00000080,
		Calculated          = 0x00000100,
		Virtual             = 0x00000200,    	// Virtual time channel.
		BusEvent            = 0x00000400,    	// Event signal, e.g. CAN frame event.
		StrictlyMonotonous  = 0x00000800,    	// All values always increasing.
		DefaultXAxis        = 0x00001000,    	// Default x-axis for this channel.
        EventSignal         = 0x00002000,   // Event signal, but not BusEvent set (either because cgBusEvent flag in channel group not set or bus type none), i.e. non-declouded I/O event signal
		VLSD                = 0x00004000    	// Contains reduced length, size data block
	};
	
	/// <summary>
	/// None is 0, the value for no synchronization.
	/// </summary>
	internal enum CNSyncType : byte
	{
		None = 0,
		Time = 1,
		Angle = 2,
		Distance = 3,
		Index = 4
	};

	/// <summary>
	/// For values 0 to 5 the low bit selects byte order, even for Intel and odd for Motorola, so
	/// IntelSigned (2) with that bit set gives MotorolaSigned (3). The rule also holds for 8/9 but
	/// not for 15/16, where the Intel member is odd.
	/// </summary>
	internal enum CNDataType : byte
	{
		IntelUnsigned = 0,
		MotorolaUnsigned = 1,
		IntelSigned = 2,
		MotorolaSigned = 3,
		IntelFloat = 4,
		MotorolaFloat = 5,
		ASCII = 6,
		UTF8 = 7,                     // UTF-8 encoded string (null terminated) (since version 4.2.0)
		IntelUTF16 = 8,					  // Deprecated UTF-16 little endian encoded string (null terminated) (since version 4.2.0)
		MotorolaUTF16 = 9,				  // Deprecated UTF-16 big endian encoded string (null terminated) (since version 4.2.0)
		ByteArray = 10,
		MimeSample = 11,				  // MIME sample, but distinction from ByteArray is unclear
		MimeStream = 12,                  // MIME stream, but distinction from ByteArray is unclear
		CANopenDate = 13,
		CANopenTime = 14,
		IntelComplex = 15,                  // Deprecated complex number little-endian since 4.20
		MotorolaComplex = 16                  // Deprecated complex number big-endian since 4.20
	};
}
