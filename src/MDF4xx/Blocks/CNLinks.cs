/*
 * Indexes eight links, cn_cn_next (0) through cn_md_comment (7); linkcount equals 8.
 */
namespace MDF4xx.Blocks
{
	#region block definitions

	internal enum CNLinks
	{
		cn_cn_next,
		cn_composition,
		cn_tx_name,
		cn_si_source,
		cn_cc_conversion,
		cn_data,
		cn_md_unit,
		cn_md_comment,
		linkcount
	};

	#endregion
}
