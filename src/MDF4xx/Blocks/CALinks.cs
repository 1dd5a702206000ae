/*
 * Its only member, linkcount, is 0, so this block declares no links.
 */
namespace MDF4xx.Blocks
{
	#region block definitions

	internal enum CALinks
	{
		linkcount
	};
	#endregion
}
