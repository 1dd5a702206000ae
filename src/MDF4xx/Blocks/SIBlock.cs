/*
 * Byte-backed source type and bus type codes with explicit values, plus the indexes of three
 * links, with linkcount equal to 3.
 */
namespace MDF4xx.Blocks
{
	internal enum SIType : byte
	{
		Other = 0,
		ECU = 1,
		BUS = 2,
		IO = 3,
		Tool = 4,
		User = 5,
	};

	internal enum SIBusType : byte
	{
		None = 0,
		Other = 1,
		CAN = 2,
		LIN = 3,
		Most = 4,
		FlexRay = 5,
		KLine = 6,
		Ethernet = 7,
		USB = 8
	};

    #region block definitions

	internal enum SILinks
	{
		si_tx_name,
		si_tx_path,
		si_md_comment,
		linkcount
	};
	#endregion
}
