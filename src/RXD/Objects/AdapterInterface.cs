/*
 * Internal adapter interfaces for records. They expose the timestamp both as a raw uint and as a
 * double, display strings for grid rows and detail views, and trace text in three formats (ASCII,
 * TRC and CST).
 */
namespace RXD.Objects
{
    /// <summary>
    /// Both timestamp forms are settable, so an implementer decides how the raw and floating values
    /// relate.
    /// </summary>
    internal interface IRecordTimeAdapter
    {
        uint RawTimestamp { get; set; }
        double FloatTimestamp { get; set; }
    }

    internal interface IRecordGridItem
    {
        string strTimestamp { get; }
        string strBusChannel { get; }
        string strCanID { get; }
        string strFlags { get; }
        string strDLC { get; }
        string strData { get; }       
    }

    internal interface IItemGridDetails
    {
        string strItemName { get; }
        string strTimestamp { get; }
        string strFlags { get; }

        string strDLC { get; }
        string strData { get; }

    }

    internal interface ITraceConvertAdapter
    {
        string asASCII { get; }
        string asTRC { get; }
        string asCST { get; }
    }
}
