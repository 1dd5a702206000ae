/*
 * Internal block kinds with implicit values: Unknown is 0, HD is 1 and HL is 25.
 */
namespace MDF4xx.Blocks
{
	internal enum BlockType
	{
		Unknown,
		HD,
		MD,
		TX,
		FH,
		CH,
		AT,
		EV,
		DG,
		CG,
		SI,
		CN,
		CC,
		CA,
		DI,
		DT,
		DV,
		SR,
		RD,
		RI,
		RV,
		SD,
		DL,
		LD,
		DZ,
		HL
	};
}
