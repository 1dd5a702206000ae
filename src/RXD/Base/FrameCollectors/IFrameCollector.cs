/*
 * An internal contract whose TryCollect takes a record and a reader and returns a bool.
 */
using RXD.DataRecords;

namespace RXD.Base.FrameCollectors
{
    interface IFrameCollector
    {
	    bool TryCollect(RecBase record, RXDataReader reader);
    }
}
