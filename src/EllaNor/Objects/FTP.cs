/*
 * Holds one FTP server's connection settings and converts them to and from a BinConfigFTP block.
 * AddToRXD builds a new block, adds it to the given BinRXD, fills its fields from these properties
 * and returns it. FromRXD reads the same fields back into the properties. The three timing
 * properties are kept here in seconds and stored in the block in milliseconds. Label goes to the
 * block's Name field; on reading, it falls back to the server name or IP when Name is empty.
 */
using System;

using RXD.Blocks;

namespace EllaNor.Objects
{
    public class FTP
    {
        public byte ConnectionOption { get; set; } = 0;
        public string Label { get; set; } = "";
        public string ServerIP { get; set; } = "";
        public string ServerName { get; set; } = "";
        public byte Mode { get; set; } = 1;
        public ushort Port { get; set; } = 21;
        public string User { get; set; } = "";
        public string Pass { get; set; } = "";
        public uint StatusSendTime { get; set; } = 300;
        public uint ConfigurationCheckTime { get; set; } = 300;
        public uint FirmwareCheckTime { get; set; } = 300;
        public byte Type { get; set; } = 0;
        public bool AutomaticFirmwareUpdate { get; set; } = false;
        public bool ResumeSupported { get; set; } = false;
        public bool UploadAllLogsBeforeSleep { get; set; } = false;
        
        public BinConfigFTP AddToRXD(RXD.Base.BinRXD rxd, ushort UID)
        {
            // The block gets the caller's UID in its header. It is passed to rxd.Add before any
            // field is set, and that same block is returned.
            BinConfigFTP itemRXD = new BinConfigFTP(null);
            itemRXD.header.uniqueid = UID;
            rxd.Add(itemRXD);

            //stuff the object;
            itemRXD[BinConfigFTP.BinProp.AutomaticFirmwareUpdate] = AutomaticFirmwareUpdate;
            // Seconds become milliseconds: the default 300 is written as 300000.
            itemRXD[BinConfigFTP.BinProp.ConfigurationCheckTime] = ConfigurationCheckTime * 1000;
            itemRXD[BinConfigFTP.BinProp.FirmwareCheckTime] = FirmwareCheckTime * 1000;
            itemRXD[BinConfigFTP.BinProp.Mode] = Mode;
            // Each size field gets the character count of the string written next; an empty string
            // gives 0.
            itemRXD[BinConfigFTP.BinProp.PassSize] = Pass.Length;
            itemRXD[BinConfigFTP.BinProp.Pass] = Pass;
            itemRXD[BinConfigFTP.BinProp.Port] = Port;
            itemRXD[BinConfigFTP.BinProp.ServerIPSize] = ServerIP.Length;
            itemRXD[BinConfigFTP.BinProp.ServerIP] = ServerIP;
            itemRXD[BinConfigFTP.BinProp.ServerNameSize] = ServerName.Length;
            itemRXD[BinConfigFTP.BinProp.ServerName] = ServerName;
            itemRXD[BinConfigFTP.BinProp.ServerName_IP_Connection_Option] = ConnectionOption;
            itemRXD[BinConfigFTP.BinProp.StatusSendTime] = StatusSendTime * 1000;
            itemRXD[BinConfigFTP.BinProp.Type] = Type;
            itemRXD[BinConfigFTP.BinProp.UserSize] = User.Length;
            itemRXD[BinConfigFTP.BinProp.User] = User;
            // Written as false whatever this object holds; no property here sets it.
            itemRXD[BinConfigFTP.BinProp.EncryptPass] = false;
            itemRXD[BinConfigFTP.BinProp.UploadResume] = false;
            itemRXD[BinConfigFTP.BinProp.NameSize] = Label.Length;
            itemRXD[BinConfigFTP.BinProp.Name] = Label;
            itemRXD[BinConfigFTP.BinProp.UploadAllLogsBeforeSleep] = UploadAllLogsBeforeSleep;
            return itemRXD;
        }

        public void FromRXD(BinConfigFTP binFTP)
        {
            AutomaticFirmwareUpdate = binFTP[BinConfigFTP.BinProp.AutomaticFirmwareUpdate];
            // Milliseconds are divided back to seconds, so 300000 read from the block becomes 300.
            ConfigurationCheckTime = binFTP[BinConfigFTP.BinProp.ConfigurationCheckTime] / 1000;
            FirmwareCheckTime = binFTP[BinConfigFTP.BinProp.FirmwareCheckTime] / 1000;
            Mode = binFTP[BinConfigFTP.BinProp.Mode];
            Pass = binFTP[BinConfigFTP.BinProp.Pass];
            Port = binFTP[BinConfigFTP.BinProp.Port];
            ServerIP = binFTP[BinConfigFTP.BinProp.ServerIP];
            ServerName = binFTP[BinConfigFTP.BinProp.ServerName];
            ConnectionOption = binFTP[BinConfigFTP.BinProp.ServerName_IP_Connection_Option];
            StatusSendTime = binFTP[BinConfigFTP.BinProp.StatusSendTime]/1000;
            Type = binFTP[BinConfigFTP.BinProp.Type];
            User = binFTP[BinConfigFTP.BinProp.User];
            ResumeSupported = binFTP[BinConfigFTP.BinProp.UploadResume];

            // A ConnectionOption of 0 takes ServerName as the default label. Any other value takes
            // ServerIP.
            if (ConnectionOption == 0)
            {
                Label = ServerName;
            }
            else
            {
                Label = ServerIP;
            }
            // A non-empty stored Name replaces the default label chosen above.
            if(binFTP[BinConfigFTP.BinProp.Name] != "")
            {
                Label = binFTP[BinConfigFTP.BinProp.Name];
            }
            UploadAllLogsBeforeSleep = binFTP[BinConfigFTP.BinProp.UploadAllLogsBeforeSleep];
        }
    }
}
