namespace MDF4xx.Blocks
{
	#region block definitions

	/// <summary>
	/// Indexes five links, ev_ev_next through ev_md_comment; linkcount equals 5.
	/// </summary>
	internal enum EVLinks
	{
		ev_ev_next,
		ev_ev_parent,
		ev_ev_range,
		ev_tx_name,
		ev_md_comment,
		linkcount
	};

	#endregion
}
