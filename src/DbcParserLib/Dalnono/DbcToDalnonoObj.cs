using System;
using DbcParserLib.Model;
using FennoRel.FileObjects;

namespace DbcParserLib.Dalnono
{
    /// <summary>
    /// Turns the parser's model (Dbc) into the program's signal database (DBC).
    /// </summary>
    public static class DbcToDalnonoObj
    {
        /// <summary>
        /// Messages keep identifier, type, name, DLC, transmitter and comment; signals keep their
        /// layout as the file writes it, the linear formula (factor as CoeffB, offset as CoeffC, as
        /// DbcExtensions writes and reads it), units, comment and their multiplexing role. The file
        /// names are left to the caller.
        /// </summary>
        public static DBC FromDBC(Dbc dbc)
        {
            if (dbc == null)
            {
                throw new ArgumentNullException(nameof(dbc));
            }
            var result = new DBC();
            foreach (var m in dbc.Messages)
            {
                var msg = new DbcMessage
                {
                    Name = m.Name,
                    CANID = m.ID,
                    MsgType = m.IsExtID ? DBCMessageType.Extended : DBCMessageType.Standard,
                    DLC = (byte)m.DLC,
                    Transmitter = m.Transmitter ?? "",
                    Comment = m.Comment ?? ""
                };
                foreach (var s in m.Signals)
                    msg.Items.Add(ToItem(s, m.ID));
                result.Messages.Add(msg);
            }
            return result;
        }

        static DbcItem ToItem(Signal s, uint canId)
        {
            return new DbcItem
            {
                Name = s.Name,
                Units = s.Unit ?? "",
                Comment = s.Comment ?? "",
                StartBit = s.StartBit,
                BitCount = s.Length,
                ByteOrder = s.ByteOrder == 0 ? DBCByteOrder.Motorola : DBCByteOrder.Intel,
                ValueType = s.ValueType == 1 ? DBCValueType.IEEEFloat : s.ValueType == 2 ? DBCValueType.IEEEDouble : s.IsSigned == 1 ? DBCValueType.Signed : DBCValueType.Unsigned,
                Type = s.MultiplexingRole == MultiplexingRole.Multiplexor ? DBCSignalType.Mode : s.MultiplexingRole == MultiplexingRole.Multiplexed ? DBCSignalType.ModeDependent : DBCSignalType.Standard,
                Ident = canId,
                Conversion = new Conversion { Type = ConversionType.Formula, Formula = new Formula { CoeffB = s.Factor, CoeffC = s.Offset } }
            };
        }
    }
}
