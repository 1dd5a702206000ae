/*
 * Indexes two links, fh_fh_next and fh_md_comment; linkcount equals 2.
 */
namespace MDF4xx.Blocks
{
    #region block definitions
    internal enum FHLinks
	{
		fh_fh_next,
		fh_md_comment,
		linkcount
	};
	#endregion
}
