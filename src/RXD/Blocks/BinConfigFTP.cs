/*
 * Declares the layout of the FTP block for BinBase, with one AddProperty call per field in byte
 * order. Every string follows a ushort that it names as its size: Name after NameSize, ServerIP
 * after ServerIPSize, and the same for ServerName, User and Pass. The flags and the three check
 * and send times (uint) come after the strings.
 */
using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// FTP server the logger uploads logs to and fetches updates from.
    /// </summary>
    public class BinConfigFTP : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            NameSize,
            Name,
            Type,
            Mode,
            /// <summary>
            /// A single byte, listed between Mode and the server address strings.
            /// </summary>
            ServerName_IP_Connection_Option,
            ServerIPSize,
            ServerIP,
            ServerNameSize,
            ServerName,
            Port,
            UserSize,
            User,
            PassSize,
            Pass,
            EncryptPass,
            UploadResume,
            AutomaticFirmwareUpdate,
            ConfigurationCheckTime,
            FirmwareCheckTime,
            StatusSendTime,
            UploadAllLogsBeforeSleep
        }

        public BinConfigFTP(BinHeader header = null) : base(header, BlockType.ConfigFTP, 1)
        {
            AddProperty(BinProp.NameSize, typeof(ushort));
            // A string names the size property added just before it; the two calls must stay
            // adjacent and in this order.
            AddProperty(BinProp.Name, typeof(string), BinProp.NameSize);
            AddProperty(BinProp.Type, typeof(byte));
            AddProperty(BinProp.Mode, typeof(byte));
            AddProperty(BinProp.ServerName_IP_Connection_Option, typeof(byte));
            AddProperty(BinProp.ServerIPSize, typeof(ushort));
            AddProperty(BinProp.ServerIP, typeof(string), BinProp.ServerIPSize);
            AddProperty(BinProp.ServerNameSize, typeof(ushort));
            AddProperty(BinProp.ServerName, typeof(string), BinProp.ServerNameSize);
            AddProperty(BinProp.Port, typeof(ushort));
            AddProperty(BinProp.UserSize, typeof(ushort));
            AddProperty(BinProp.User, typeof(string), BinProp.UserSize);
            AddProperty(BinProp.PassSize, typeof(ushort));
            AddProperty(BinProp.Pass, typeof(string), BinProp.PassSize);
            AddProperty(BinProp.EncryptPass, typeof(bool));
            AddProperty(BinProp.UploadResume, typeof(bool));
            AddProperty(BinProp.AutomaticFirmwareUpdate, typeof(bool));
            AddProperty(BinProp.ConfigurationCheckTime, typeof(uint));
            AddProperty(BinProp.FirmwareCheckTime, typeof(uint));
            AddProperty(BinProp.StatusSendTime, typeof(uint));
            AddProperty(BinProp.UploadAllLogsBeforeSleep, typeof(bool));
        }
    }
}
