/*
 * Indexes four links; linkcount, the last member, equals 4.
 */
namespace MDF4xx.Blocks
{
	#region block definitions
	internal enum DGLinks
	{
		dg_dg_next,
		dg_cg_first,
		dg_data,
		dg_md_comment,
		linkcount
	};
	#endregion
}
