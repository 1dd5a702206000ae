/*
 * An interface for a channel with settable visibility, a name, and its current, minimum and
 * maximum values as strings.
 */
namespace Oscilloscope.Base
{
    public interface IChannel
    {
        bool Visible { get; set; }
        string Name { get; }
        string strValue { get; }
        string strMinValue { get; }
        string strMaxValue { get; }
    }
}
