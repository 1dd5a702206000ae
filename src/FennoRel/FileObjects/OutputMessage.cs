using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FennoRel.Generic;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// A CAN message the logger sends (periodic, event or diagnostic). A chain of messages is
    /// built with NextOutputID: a parent points at the UID of the message that follows it, which
    /// is a child (IsChild) sent Delay ms later.
    /// </summary>
    public class OutputMessage
    {
        byte dlc = 8;
        byte[] data = new byte[8];

        /// <summary>
        /// Identifies the message within its list (and in the configuration).
        /// </summary>
        public ushort UID { get; set; }

        /// <summary>
        /// Same as UID.
        /// </summary>
        public ushort ID
        {
            get { return UID; }
        }

        /// <summary>
        /// UID of the message sent after this one; 0 for none.
        /// </summary>
        public ushort NextOutputID { get; set; }

        public uint CanID { get; set; }

        /// <summary>
        /// Identifier of the expected response (diagnostic messages); 0 for none.
        /// </summary>
        public uint RxIdent { get; set; }

        public DBCMessageType CanMsgType { get; set; } = DBCMessageType.Standard;

        /// <summary>
        /// CanMsgType by its display name (DbcHelper.ToDisplayName); an unknown name leaves it
        /// unchanged.
        /// </summary>
        public string CanType
        {
            get { return DbcHelper.ToDisplayName(CanMsgType); }
            set
            {
                if (DbcHelper.TryParseDisplayName(value, out DBCMessageType type))
                    CanMsgType = type;
            }
        }

        /// <summary>
        /// Bit-rate switch, for CAN FD messages.
        /// </summary>
        public bool BRS { get; set; }

        /// <summary>
        /// Classic CAN, CAN FD, or CAN FD with bit-rate switch, from CanMsgType and BRS.
        /// </summary>
        public CanFDMessageType CanFDOption
        {
            get
            {
                if (CanMsgType == DBCMessageType.CanFDStandard || CanMsgType == DBCMessageType.CanFDExtended)
                    return BRS ? CanFDMessageType.FD_FAST_CAN : CanFDMessageType.FD_CAN;
                return CanFDMessageType.NORMAL_CAN;
            }
        }

        public bool Can0 { get; set; }
        public bool Can1 { get; set; }
        public bool Can2 { get; set; }
        public bool Can3 { get; set; }

        /// <summary>
        /// Log the sent message.
        /// </summary>
        public bool LogTx { get; set; }

        /// <summary>
        /// Sent after the message before it in the chain.
        /// </summary>
        public bool IsChild { get; set; }

        /// <summary>
        /// Followed by a child message.
        /// </summary>
        public bool Linked { get; set; }

        /// <summary>
        /// Send period in ms (parent messages).
        /// </summary>
        public uint Period { get; set; } = 100;

        /// <summary>
        /// Delay after the previous message in ms (child messages).
        /// </summary>
        public uint Delay { get; set; }

        /// <summary>
        /// Response timeout in ms.
        /// </summary>
        public uint Timeout { get; set; }

        /// <summary>
        /// Send attempts when no response comes.
        /// </summary>
        public byte Attempts { get; set; }

        public Protocol_Type ProtocolType { get; set; } = Protocol_Type.NO;

        /// <summary>
        /// Data length in bytes. Changing it does not change Data; strData's setter pads or cuts
        /// Data to it.
        /// </summary>
        public byte DLC
        {
            get { return dlc; }
            set { dlc = value; }
        }

        /// <summary>
        /// The payload.
        /// </summary>
        public byte[] Data
        {
            get { return data; }
            set { data = value ?? new byte[0]; }
        }

        /// <summary>
        /// DLC as text; text that is not a number leaves it unchanged.
        /// </summary>
        public string strDLC
        {
            get { return DLC.ToString(CultureInfo.InvariantCulture); }
            set
            {
                if (byte.TryParse(value?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out byte b))
                    DLC = b;
            }
        }

        /// <summary>
        /// Data as hex bytes separated by spaces, for example "01 A2 00". The setter reads hex
        /// bytes (separated by spaces, commas, dashes or nothing; "0x" prefixes allowed) and pads
        /// with zeros or cuts to DLC bytes; text that is not hex leaves Data unchanged but still
        /// brings it to DLC bytes.
        /// </summary>
        public string strData
        {
            get { return string.Join(" ", Data.Select(b => b.ToString("X2"))); }
            set
            {
                byte[] parsed = ParseHex(value) ?? Data;
                var result = new byte[DLC];
                Array.Copy(parsed, result, Math.Min(parsed.Length, result.Length));
                Data = result;
            }
        }

        /// <summary>
        /// Parameters whose values fill the data (InternalParam objects).
        /// </summary>
        public List<object> LinkedParameters { get; set; } = new List<object>();

        static byte[] ParseHex(string text)
        {
            if (text == null)
                return new byte[0];
            var bytes = new List<byte>();
            foreach (string token in text.Split(new[] { ' ', ',', ';', '-', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string t = token;
                if (t.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    t = t.Substring(2);
                if (t.Length % 2 == 1)
                    t = "0" + t;
                for (int i = 0; i < t.Length; i += 2)
                {
                    if (!byte.TryParse(t.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out byte b))
                        return null;
                    bytes.Add(b);
                }
            }
            return bytes.ToArray();
        }
    }
}
