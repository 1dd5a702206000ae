/*
 * Indexes two links, sr_sr_next and sr_data; linkcount equals 2.
 */
namespace MDF4xx.Blocks
{
	#region block definitions
	internal enum SRLinks
	{
		sr_sr_next,
		sr_data,
		linkcount
	};

	#endregion
}
