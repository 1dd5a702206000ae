/*
 * Declares get/set contracts for DAQ, event and ODT objects. IXcpDaq.Odts is a List of the
 * concrete A2lParserLib.Settings.XcpOdt rather than of IXcpOdt, so any implementation is tied to
 * that class.
 */
using System.Collections.Generic;

namespace A2lParserLib.Interfaces
{
    public interface IXcpDaq
    {
        string Name { get; set; }
        byte DaqIndex { get; set; }
        uint Ident { get; set; }
        ulong Sampling { get; set; }
        string SamplingStr { get; set; }
        byte MaxOdt { get; set; }
        short FirstPid { get; set; }
        byte MaxOdtEntries { get; set; }
        byte EventChannel { get; set; }
        bool EventFixed { get; set; }
        List<A2lParserLib.Settings.XcpOdt> Odts { get; set; }
    }

    public interface IXcpEvent
    {
        string Name { get; set; }
        string ShortName { get; set; }
        byte Channel { get; set; }
        int MaxDaqList { get; set; }
        byte TimeCycle { get; set; }
        byte TimeUnit { get; set; }
    }

    public interface IXcpOdt
    {
        ushort FilledSize { get; set; }
        List<uint> Items { get; set; }
    }
}
