/*
 * Delegates that return a BinRXD for a file name and answer a yes/no debug-info question, plus
 * enums for data origin, read logic, read state and temperature units.
 */
namespace RXD.Base
{
    public delegate BinRXD FileLoaderFunc(string fn);
    public delegate bool AllowDebugInfo();

    public enum DataOrigin : byte
    {
        File,
        Memory
    }

    public enum ReadLogic
    {
	    ReadData,
	    UpdateLowestTimestamp,
	    OffsetTimestamps,
	    ReadPreBuffers
    }

    enum ReadState
    {
	    Begin,
	    Middle,
	    End
    }


    public enum TCModeUnits
    {
        Disabled,
        Celsius,
        Farenheit,
        Kelvin,
    }
}
