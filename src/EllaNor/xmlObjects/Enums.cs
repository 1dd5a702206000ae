/*
 * Declares enums for the xmlObjects namespace; all but ProjType are byte-backed, so each value
 * fits in one byte, and values count from 0 in declared order.
 */
namespace EllaNor.xmlObjects
{
    public enum BusIO : byte
    {
        Input,
        Output,
    }

    /// <summary>
    /// binBus_Beg embeds this type, so member order fixes the byte stored: Can is 0 and Lin is 8.
    /// </summary>
    public enum BusType : byte
    {
        Can,
        CANFD,
        FlexRay,
        SDCARD,
        USB,
        Channels,
        Partitions,
        Custom,
        Lin,
    }

    public enum EndianType : byte
    {
        Motorola,
        Intel,
    }

    public enum FileType : byte
    {
        None,
        DBC,
        Fibex,
    }

    public enum MessageDirection : byte
    {
        Input,
        Output,
        OutputEvent,
        OutputPeriod,
    }

    public enum MessageType : byte
    {
        Can,
        CanFD,
        CanFDBRS,
    }

    public enum NodeType : byte
    {
        Signal,
        Formula,
        Condition,
        Counter,
        Constant,
        Output,
        Sum,
        ADC,
        Switch,
        Custom,
        Message,
        Bus,
        SD,
        Error,
        Trigger,
        USB,
        Unknown,
    }

    public enum ObjectType : byte
    {
        Bus,
        InputMessage,
        InputSignal,
        BlockNode,
        OutputSignal,
        OutputMessage,
    }

    /// <summary>
    /// Having no byte base, ProjType is int-sized.
    /// </summary>
    public enum ProjType
    {
        Logger,
        Gateway,
        PassThru,
        None,
    }

    public enum SignalInputType : byte
    {
        Common,
        Message,
    }
}
