namespace MDF4xx.Blocks
{
	/// <summary>
	/// Values are implicit, from Identical = 0 through tblBitfieldText = 11, so inserting a member
	/// shifts all later ones. This is a separate type from the [Flags] ConversionType in
	/// FennoRel.FileObjects.
	/// </summary>
	internal enum ConversionType : byte
	{
		Identical,					// 1:1 conversation
		Linear,						// Linear function with 2 parameters p1 + p2*pys
		Rational,					// Rational conversation with 6 parameters
		Formula,					// Formula conversation

		tblValueToValueInt,			// Table with integer support
		tblValueToValue,			// Table without interpolation and fixed number of value<==>value parameters pairs
		tblRangeToVal,				// Table with intervals for physical values
		tblValueToText,				// Value to value tabular look-up with interpolation and variable number of value/value parameters pairs.
		tblRangeToText,				// Table with intervals for text translation.
		tblTextToValue,				// Inverse text to value translation, reverse lookup.
		tblTextToText,				// Table for text translation 

		tblBitfieldText,			// Added in 4.2.0		
	};
}
