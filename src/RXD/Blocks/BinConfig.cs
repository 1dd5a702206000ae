using RXD.Base;
using System;

namespace RXD.Blocks
{
    /// <summary>
    /// The logger's main configuration block; a configuration holds exactly one (BinRXD.Config).
    /// Version 7: the encryption settings (EncryptType to EncryptDataLog) are read only from
    /// configurations whose Config version is above 6.
    /// </summary>
    public class BinConfig : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            GUID,
            ConfigurationVersion,
            InterfaceCount,
            NameSize,
            Name,
            TimeStampSize,
            TimeStampPrecision,
            SleepMode,
            CANReceiveTimeout,
            WakeUpSourceListSize,
            WakeupSourceType,
            WakeupParameter,
            NTPServerSize,
            NTPServer,
            EncryptType,
            EncryptKeySize,
            EncryptKey,
            LockDevice,
            EncryptDataLog
        }

        public BinConfig(BinHeader header = null) : base(header, BlockType.Config, 7)
        {
            AddProperty(BinProp.GUID, typeof(Guid));
            AddProperty(BinProp.ConfigurationVersion, typeof(ushort));
            AddProperty(BinProp.InterfaceCount, typeof(byte));
            AddProperty(BinProp.NameSize, typeof(ushort));
            AddProperty(BinProp.Name, typeof(string), BinProp.NameSize);
            AddProperty(BinProp.TimeStampSize, typeof(byte));
            AddProperty(BinProp.TimeStampPrecision, typeof(byte));
            AddProperty(BinProp.SleepMode, typeof(ConfigSleepMode));
            AddProperty(BinProp.CANReceiveTimeout, typeof(uint));
            AddProperty(BinProp.WakeUpSourceListSize, typeof(byte));
            AddProperty(BinProp.WakeupSourceType, typeof(WAKEUP_SOURCE[]), BinProp.WakeUpSourceListSize);
            AddProperty(BinProp.WakeupParameter, typeof(uint[]), BinProp.WakeUpSourceListSize);
            AddProperty(BinProp.NTPServerSize, typeof(ushort));
            AddProperty(BinProp.NTPServer, typeof(string), BinProp.NTPServerSize);
            AddProperty(BinProp.EncryptType, typeof(Encrypt_Type));
            AddProperty(BinProp.EncryptKeySize, typeof(ushort));
            AddProperty(BinProp.EncryptKey, typeof(string), BinProp.EncryptKeySize);
            AddProperty(BinProp.LockDevice, typeof(bool));
            AddProperty(BinProp.EncryptDataLog, typeof(bool));
        }

        /// <summary>
        /// The configuration's GUID (the GUID setting).
        /// </summary>
        public Guid GetGUID => (Guid)this[BinProp.GUID];
    }
}
