/*
 * Channel-group flag bits (VLSD 1, BusEvent 2, PlainBusEvent 4) and the indexes of six links, with
 * linkcount equal to 6.
 */
using System;

namespace MDF4xx.Blocks
{
	#region block definitions

    [Flags]
    internal enum CGFlags : ushort
    {
	    VLSD = 0x0001,
	    BusEvent = 0x0002,
	    PlainBusEvent = 0x0004
    }

    internal enum CGLinks
	{
		cg_cg_next,
		cg_cn_first,
		cg_tx_acq_name,
		cg_si_acq_source,
        cg_sr_first,
		cg_md_comment,
		linkcount
	};
	#endregion
}
