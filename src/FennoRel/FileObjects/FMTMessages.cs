/*
 * Enums selecting a sampling value source and a timestamp synchronization logic.
 */
namespace FennoRel.FileObjects
{
    public enum SamplingValueSource
    {
        Unknown,
        LastValue,
        NearestValue,
        Interpolation
    }

    public enum SyncTimestampLogic
    {
	    Unsynced,
	    Zero,
	    FirstSample
    }
}
