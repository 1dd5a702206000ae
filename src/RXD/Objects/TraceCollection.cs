using System.Collections.Generic;

namespace RXD.Objects
{
    /// <summary>
    /// One decoded value in a trace: the item's name and its value.
    /// </summary>
    public class TraceData
    {
        public string strItemName { get; set; } = "";

        public double Value { get; set; } = double.NaN;
    }

    /// <summary>
    /// The rows of a trace, in time order. Rows are of several kinds (bus frames, decoded values
    /// as TraceData), so the list holds objects and readers test each row's type.
    /// </summary>
    public class TraceCollection : List<object>
    {
    }
}
