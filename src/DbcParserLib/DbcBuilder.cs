/*
 * Collects messages in arrival order and attaches each signal to the message added last, so a
 * signal line must follow its message line. Comments and value types arrive later with a file id
 * and are looked up among the messages already added; a miss changes nothing. Build hands the
 * collected list to a new Dbc.
 */
using System.Collections.Generic;
using System.Linq;
using DbcParserLib.Model;

namespace DbcParserLib
{
    /// <summary>
    /// Builds a Dbc from the parsed lines. What names a message or signal the file does not define
    /// is dropped.
    /// </summary>
    public class DbcBuilder : IDbcBuilder
    {
        readonly List<Message> messages = new List<Message>();
        /// <summary>
        /// The message added last, or null before the first AddMessage, in which case AddSignal
        /// drops the signal.
        /// </summary>
        Message current;

        public void AddMessage(Message message)
        {
            messages.Add(message);
            current = message;
        }

        public void AddSignal(Signal signal)
        {
            if (current == null)
                return;
            current.Signals.Add(signal);
        }

        public void AddMessageComment(uint messageId, string comment)
        {
            var message = FindMessage(messageId);
            if (message != null)
                message.Comment = comment;
        }

        public void AddSignalComment(uint messageId, string signalName, string comment)
        {
            var signal = FindSignal(messageId, signalName);
            if (signal != null)
                signal.Comment = comment;
        }

        public void AddSignalValueType(uint messageId, string signalName, byte valueType)
        {
            var signal = FindSignal(messageId, signalName);
            if (signal != null)
                signal.ValueType = valueType;
        }

        public Dbc Build()
        {
            return new Dbc(messages);
        }

        Message FindMessage(uint fileId)
        {
            // Bit 31 is put back on extended messages so ids compare as written in the file:
            // extended ID 0x100 matches 0x80000100, while standard ID 0x100 matches 256. With
            // duplicate ids the first message wins.
            return messages.FirstOrDefault(m => (m.IsExtID ? m.ID | 0x80000000 : m.ID) == fileId);
        }

        Signal FindSignal(uint messageId, string signalName)
        {
            return FindMessage(messageId)?.Signals.FirstOrDefault(s => s.Name == signalName);
        }
    }
}
