/*
 * Indexes four links; linkcount, the last member, equals 4.
 */
namespace MDF4xx.Blocks
{
	#region block definitions

	internal enum CHLinks
	{
		ch_ch_next,
		ch_ch_first,
		ch_tx_name,
		ch_md_comment,
		linkcount
	};

	#endregion
}
