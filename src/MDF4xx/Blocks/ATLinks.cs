/*
 * Indexes the links of this block; linkcount comes last, so its value, 4, is the number of links.
 */
namespace MDF4xx.Blocks
{
	#region block definitions

	internal enum ATLinks
	{
		at_at_next,
		at_tx_filename,
		at_tx_mimetype,
		at_md_comment,
		linkcount
	};

	#endregion
}
