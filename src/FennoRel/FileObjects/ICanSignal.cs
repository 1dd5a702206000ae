namespace FennoRel.FileObjects
{
    /// <summary>
    /// A signal of a CAN message (ICanMessage.Signals). DbcItem implements it.
    /// </summary>
    public interface ICanSignal
    {
        string Name { get; set; }
        string Units { get; set; }
        string Comment { get; set; }
        int StartBit { get; set; }
        int BitCount { get; set; }
        DBCByteOrder ByteOrder { get; set; }
        DBCValueType ValueType { get; set; }
        Conversion Conversion { get; set; }
        bool Log { get; set; }
        bool EqualProps(object obj);
    }
}
