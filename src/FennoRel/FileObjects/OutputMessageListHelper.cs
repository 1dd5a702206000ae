using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using FennoRel.Generic;
using FennoRel.Objects;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// Reads and writes lists of output messages.
    /// CSV layout: a header line naming the columns, then one message per line. Columns (any
    /// order, names ignore case; missing columns keep their defaults): UID, CanID, Type, BRS,
    /// DLC, Data, Period, Delay, Can0, Can1, Can2, Can3, LogTx, IsChild, Linked, NextOutputID,
    /// RxIdent, Timeout, Attempts, Protocol. Separator ';' or ','. CanID and RxIdent are hex
    /// with "0x" or decimal without; Type is a display name ("CAN FD Extended") or enum name;
    /// Data is hex bytes separated by spaces; flags are true/false or 1/0.
    /// </summary>
    public static class OutputMessageListHelper
    {
        static readonly string[] Columns =
        {
            "UID", "CanID", "Type", "BRS", "DLC", "Data", "Period", "Delay", "Can0", "Can1", "Can2", "Can3",
            "LogTx", "IsChild", "Linked", "NextOutputID", "RxIdent", "Timeout", "Attempts", "Protocol"
        };

        /// <summary>
        /// Appends the messages of a CSV file to list. The file's UIDs are renumbered after the
        /// highest UID already in the list, and NextOutputID links are renumbered with them.
        /// Throws FormatException for a line that cannot be read; the list is then unchanged.
        /// </summary>
        public static void LoadFromCsv(List<OutputMessage> list, string fileName)
        {
            string[] lines = File.ReadAllLines(fileName).Where(l => l.Trim().Length > 0).ToArray();
            if (lines.Length == 0)
                return;

            char sep = lines[0].Contains(';') ? ';' : ',';
            string[] header = lines[0].Split(sep).Select(h => h.Trim().Trim('"')).ToArray();
            int Col(string name) => Array.FindIndex(header, h => string.Equals(h, name, StringComparison.OrdinalIgnoreCase));

            var loaded = new List<OutputMessage>();
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split(sep).Select(c => c.Trim().Trim('"')).ToArray();
                string Cell(string name)
                {
                    int c = Col(name);
                    return c >= 0 && c < cells.Length && cells[c].Length > 0 ? cells[c] : null;
                }

                try
                {
                    var m = new OutputMessage();
                    m.UID = (ushort)ParseNumber(Cell("UID"), (uint)(loaded.Count + 1));
                    m.CanID = ParseNumber(Cell("CanID"), 0);
                    if (Cell("Type") != null)
                    {
                        if (!DbcHelper.TryParseDisplayName(Cell("Type"), out DBCMessageType type))
                            throw new FormatException("unknown message type " + Cell("Type"));
                        m.CanMsgType = type;
                    }
                    m.BRS = ParseBool(Cell("BRS"), false);
                    m.DLC = (byte)ParseNumber(Cell("DLC"), 8);
                    m.strData = Cell("Data") ?? "";
                    m.Period = ParseNumber(Cell("Period"), m.Period);
                    m.Delay = ParseNumber(Cell("Delay"), m.Delay);
                    m.Can0 = ParseBool(Cell("Can0"), false);
                    m.Can1 = ParseBool(Cell("Can1"), false);
                    m.Can2 = ParseBool(Cell("Can2"), false);
                    m.Can3 = ParseBool(Cell("Can3"), false);
                    m.LogTx = ParseBool(Cell("LogTx"), false);
                    m.IsChild = ParseBool(Cell("IsChild"), false);
                    m.Linked = ParseBool(Cell("Linked"), false);
                    m.NextOutputID = (ushort)ParseNumber(Cell("NextOutputID"), 0);
                    m.RxIdent = ParseNumber(Cell("RxIdent"), 0);
                    m.Timeout = ParseNumber(Cell("Timeout"), 0);
                    m.Attempts = (byte)ParseNumber(Cell("Attempts"), 0);
                    if (Cell("Protocol") != null)
                        m.ProtocolType = (Protocol_Type)Enum.Parse(typeof(Protocol_Type), Cell("Protocol"), true);
                    loaded.Add(m);
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException)
                {
                    throw new FormatException("line " + (i + 1) + ": " + ex.Message, ex);
                }
            }

            ushort first = (ushort)(list.Count == 0 ? 0 : list.Max(m => m.UID));
            var renumber = new Dictionary<ushort, ushort>();
            for (int i = 0; i < loaded.Count; i++)
            {
                ushort newUid = (ushort)(first + i + 1);
                if (!renumber.ContainsKey(loaded[i].UID))
                    renumber.Add(loaded[i].UID, newUid);
                loaded[i].UID = newUid;
            }
            foreach (var m in loaded)
            {
                if (m.NextOutputID != 0)
                    m.NextOutputID = renumber.TryGetValue(m.NextOutputID, out ushort n) ? n : (ushort)0;
            }
            list.AddRange(loaded);
        }

        /// <summary>
        /// Writes the list as CSV (';' separated, layout as LoadFromCsv reads it).
        /// </summary>
        public static void SaveToCsv(List<OutputMessage> list, string fileName)
        {
            var sb = new StringBuilder();
            sb.AppendLine(string.Join(";", Columns));
            foreach (var m in list)
            {
                string[] cells =
                {
                    m.UID.ToString(CultureInfo.InvariantCulture),
                    "0x" + m.CanID.ToString("X"),
                    m.CanType,
                    m.BRS.ToString(),
                    m.DLC.ToString(CultureInfo.InvariantCulture),
                    m.strData,
                    m.Period.ToString(CultureInfo.InvariantCulture),
                    m.Delay.ToString(CultureInfo.InvariantCulture),
                    m.Can0.ToString(),
                    m.Can1.ToString(),
                    m.Can2.ToString(),
                    m.Can3.ToString(),
                    m.LogTx.ToString(),
                    m.IsChild.ToString(),
                    m.Linked.ToString(),
                    m.NextOutputID.ToString(CultureInfo.InvariantCulture),
                    "0x" + m.RxIdent.ToString("X"),
                    m.Timeout.ToString(CultureInfo.InvariantCulture),
                    m.Attempts.ToString(CultureInfo.InvariantCulture),
                    m.ProtocolType.ToString()
                };
                sb.AppendLine(string.Join(";", cells));
            }
            File.WriteAllText(fileName, sb.ToString());
        }

        /// <summary>
        /// Decimal or "0x" hex text as a number; defaultValue when there is no text.
        /// </summary>
        internal static uint ParseNumber(string text, uint defaultValue)
        {
            if (text == null)
                return defaultValue;
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return uint.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return uint.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        #region Module XML
        /// <summary>
        /// The module's configuration messages, sent once (single events).
        /// </summary>
        public static void LoadCfgMessagesFromModuleXml(List<OutputMessage> list, ModuleXml module)
        {
            foreach (ModuleMessage m in module.CfgMessages)
                list.Add(FromModuleMessage(m, module.Config));
        }

        /// <summary>
        /// The module's periodic messages (repeated events).
        /// </summary>
        public static void LoadFromModuleXml(List<OutputMessage> list, ModuleXml module)
        {
            foreach (ModuleMessage m in module.Messages)
                list.Add(FromModuleMessage(m, module.Config));
        }

        /// <summary>
        /// UDS ReadDataByPeriodicIdentifier (0x2A): one request naming the transmission mode and the
        /// identifiers, sent once; with a keep-alive period, Tester Present (0x3E, no reply) is
        /// repeated at that period.
        /// </summary>
        public static void LoadMode2AFromModuleXml(List<OutputMessage> single, ModuleXml module, List<OutputMessage> repeat)
        {
            ModuleMode2A mode2A = module.Mode2A;
            if (mode2A == null || mode2A.Identifiers.Count == 0)
                return;
            uint request = mode2A.RequestId != 0 ? mode2A.RequestId : module.Config.RequestId;
            uint response = mode2A.ResponseId != 0 ? mode2A.ResponseId : module.Config.ResponseId;
            byte[] data = new byte[] { 0x2A, mode2A.TransmissionMode }.Concat(mode2A.Identifiers.Select(i => i.Id)).ToArray();
            single.Add(UdsRequest(request, response, module.Config.Extended, data));
            if (mode2A.KeepAlivePeriod > 0)
            {
                OutputMessage testerPresent = UdsRequest(request, 0, module.Config.Extended, new byte[] { 0x3E, 0x80 });
                testerPresent.ProtocolType = Protocol_Type.NO;
                testerPresent.Period = mode2A.KeepAlivePeriod;
                repeat.Add(testerPresent);
            }
        }

        /// <summary>
        /// XCP on CAN: the commands that set up and start one DAQ list holding the module's ODTs:
        /// CONNECT, FREE_DAQ, ALLOC_DAQ, ALLOC_ODT, ALLOC_ODT_ENTRY a ODT, then SET_DAQ_PTR and
        /// WRITE_DAQ an entry, SET_DAQ_LIST_MODE, START_STOP_DAQ_LIST (select) and START_STOP_SYNCH
        /// (start selected). Each waits for the slave's reply.
        /// </summary>
        public static void LoadXcpFromModuleXml(List<OutputMessage> single, ModuleXml module)
        {
            ModuleXcp xcp = module.Xcp;
            if (xcp == null || xcp.Odts.Count == 0)
                return;
            var commands = new List<byte[]>
            {
                new byte[] { 0xFF, 0x00 },
                new byte[] { 0xD6 },
                new byte[] { 0xD5, 0x00, 0x01, 0x00 },
                new byte[] { 0xD4, 0x00, 0x00, 0x00, (byte)xcp.Odts.Count }
            };
            for (int odt = 0; odt < xcp.Odts.Count; odt++)
                commands.Add(new byte[] { 0xD3, 0x00, 0x00, 0x00, (byte)odt, (byte)xcp.Odts[odt].Entries.Count });
            for (int odt = 0; odt < xcp.Odts.Count; odt++)
            {
                for (int entry = 0; entry < xcp.Odts[odt].Entries.Count; entry++)
                {
                    ModuleXcpEntry e = xcp.Odts[odt].Entries[entry];
                    commands.Add(new byte[] { 0xE2, 0x00, 0x00, 0x00, (byte)odt, (byte)entry });
                    commands.Add(new byte[] { 0xE1, 0xFF, e.Size, e.AddressExtension }.Concat(BitConverter.GetBytes(e.Address)).ToArray());
                }
            }
            commands.Add(new byte[] { 0xE0, 0x10, 0x00, 0x00, (byte)xcp.EventChannel, (byte)(xcp.EventChannel >> 8), xcp.Prescaler, 0x00 });
            commands.Add(new byte[] { 0xDE, 0x02, 0x00, 0x00 });
            commands.Add(new byte[] { 0xDD, 0x01 });
            foreach (byte[] command in commands)
            {
                OutputMessage msg = UdsRequest(xcp.MasterId, xcp.SlaveId, xcp.Extended, command);
                msg.ProtocolType = Protocol_Type.NO;
                single.Add(msg);
            }
        }

        static OutputMessage FromModuleMessage(ModuleMessage m, ModuleConfig config)
        {
            var msg = new OutputMessage
            {
                CanID = m.CanId,
                CanMsgType = m.CanFD ? (m.Extended ? DBCMessageType.CanFDExtended : DBCMessageType.CanFDStandard) : (m.Extended ? DBCMessageType.Extended : DBCMessageType.Standard),
                DLC = m.DLC,
                Period = m.Period,
                Delay = m.Delay,
                RxIdent = m.ResponseId,
                Timeout = m.Timeout,
                Attempts = m.Attempts,
                ProtocolType = m.ResponseId != 0 ? Protocol_Type.UDS : Protocol_Type.NO
            };
            msg.strData = m.Data;
            return msg;
        }

        static OutputMessage UdsRequest(uint canId, uint response, bool extended, byte[] data)
        {
            var msg = new OutputMessage
            {
                CanID = canId,
                CanMsgType = extended ? DBCMessageType.Extended : DBCMessageType.Standard,
                DLC = 8,
                RxIdent = response,
                Timeout = 1000,
                Attempts = 3,
                ProtocolType = Protocol_Type.UDS
            };
            msg.Data = data.Concat(new byte[Math.Max(0, 8 - data.Length)]).ToArray();
            return msg;
        }
        #endregion

        static bool ParseBool(string text, bool defaultValue)
        {
            if (text == null)
                return defaultValue;
            if (text == "1")
                return true;
            if (text == "0")
                return false;
            return bool.Parse(text);
        }
    }
}
