/*
 * Indexes six links, hd_dg_first through hd_md_comment; linkcount equals 6.
 */
namespace MDF4xx.Blocks
{
    #region block definitions
    internal enum HDLinks
	{
		hd_dg_first,
		hd_fh_first,
		hd_ch_first,
		hd_at_first,
		hd_ev_first,
		hd_md_comment,
		linkcount
    };

    #endregion



}
