namespace MDF4xx.Blocks
{
	#region block definitions
    /// <summary>
    /// Links in listed order; linkcount is 4.
    /// </summary>
    internal enum CCLinks
	{
		cc_tx_name,
		cc_md_unit,
		cc_md_comment,
		cc_cc_inverse,		// Not used in current specification
		linkcount
	};

	#endregion
}
