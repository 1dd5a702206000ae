/*
 * Its only member, linkcount, is 0, so no links are indexed.
 */
namespace MDF4xx.Blocks
{
	#region block definitions

	internal enum LDLinks
	{
		linkcount
	};
	#endregion
}
