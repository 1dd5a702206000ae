using System;

namespace FennoRel.FileObjects
{
    public static class DbcHelper
    {
        /// <summary>
        /// The name shown for a message type, for example "CAN FD Extended".
        /// </summary>
        public static string ToDisplayName(DBCMessageType type)
        {
            switch (type)
            {
                case DBCMessageType.Standard:
                    return "Standard";
                case DBCMessageType.Extended:
                    return "Extended";
                case DBCMessageType.CanFDStandard:
                    return "CAN FD Standard";
                case DBCMessageType.CanFDExtended:
                    return "CAN FD Extended";
                case DBCMessageType.J1939PG:
                    return "J1939 PG";
                case DBCMessageType.Lin:
                    return "LIN";
                case DBCMessageType.KanCan:
                    return "KanCan";
                default:
                    return type.ToString();
            }
        }

        /// <summary>
        /// The message type with this display name (or enum name), ignoring case; false when
        /// there is none.
        /// </summary>
        internal static bool TryParseDisplayName(string name, out DBCMessageType type)
        {
            foreach (DBCMessageType t in Enum.GetValues(typeof(DBCMessageType)))
            {
                if (string.Equals(ToDisplayName(t), name?.Trim(), StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(t.ToString(), name?.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    type = t;
                    return true;
                }
            }
            type = DBCMessageType.Standard;
            return false;
        }
    }
}
