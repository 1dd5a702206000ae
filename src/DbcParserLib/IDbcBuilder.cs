using DbcParserLib.Model;

namespace DbcParserLib
{
    /// <summary>
    /// Collects what the line parsers read. Signals belong to the message added last; comments and
    /// value types name their message by the identifier as the file writes it (bit 31 set for
    /// extended identifiers).
    /// </summary>
    public interface IDbcBuilder
    {
        void AddMessage(Message message);
        void AddSignal(Signal signal);
        void AddMessageComment(uint messageId, string comment);
        void AddSignalComment(uint messageId, string signalName, string comment);
        void AddSignalValueType(uint messageId, string signalName, byte valueType);
        Dbc Build();
    }
}
