/*
 * Implements RexCmdInterface by forwarding each call unchanged to the static USBDllComm layer. It
 * holds no state and returns that layer's status bytes and out values as they are. The three
 * live-data methods call UsbDllWrapper directly instead. Connection state and all device
 * operations therefore live in those static classes, and every instance of this class shares them.
 */
using EllaNor.Interfaces;
using System;

namespace USBDll
{
    class UsbInterface : RexCmdInterface
    {
        public bool Connected
        {
            get
            {
                // Reads the static connection flag, so every instance reports the same value.
                return USBDllComm.Connected;
            }
        }

        public byte GetDateTime(out uint DateTimeUNIX)
        {
            return USBDllComm.GetDateTime(out DateTimeUNIX);
        }

        public byte SetDateTime(uint DateTimeUNIX)
        {
            return USBDllComm.SetDateTime(DateTimeUNIX);
        }

        public byte GetMMCInfo(out MMC_INFO mmc)
        {
            return USBDllComm.GetMMCInfo(out mmc);
        }

        public byte GetRexgenInfo(out byte NumOfPartitions, out uint SN)
        {
            return USBDllComm.GetRexgenInfo(out NumOfPartitions, out SN);
        }

        public byte SDFormat(ushort FormatType, byte PartitionsCount, byte[] PartitionSizes, out short Status)
        {
            return USBDllComm.SDFormat(FormatType, PartitionsCount, PartitionSizes, out Status);
        }

        public short SDLogCount(byte partition)
        {
            return USBDllComm.SDLogCount(partition);
        }

        /// <summary>
        /// All out values come straight from USBDllComm for the given partition and log number;
        /// nothing is checked or converted here.
        /// </summary>
        public byte SDLogInfo(byte partition, ushort LogNumber, out uint StartLogDateTime, out uint EndLogDateTime, out uint LoggingTimeStart, out uint LoggingTimeEnd, out uint LogStartDataSector, out uint LogEndDataSector, out uint LogDataSize, out Guid GUID, out string FileName, out bool isEncrypted)
        {
            return USBDllComm.SDLogInfo(partition, LogNumber, out StartLogDateTime, out EndLogDateTime, out LoggingTimeStart, out LoggingTimeEnd, out LogStartDataSector, out LogEndDataSector, out LogDataSize, out GUID, out FileName, out isEncrypted);
        }

        public byte SDRequestSendData(string FileName, uint StartSector, uint EndSector)
        {
            return USBDllComm.SDRequestSendData(FileName, StartSector, EndSector);
        }

        public byte SDStopSendData()
        {
            return USBDllComm.SDStopSendData();
        }

        public bool UnlockDevice(string activeContainerName)
        {
            return USBDllComm.UnlockDevice(activeContainerName);
        }

        public int IsDeviceLocked()
        {
            return USBDllComm.IsDeviceLocked();
        }

        public bool GetActiveConfigurationInfo(out string name, out Guid guid, out uint size)
        {
            return USBDllComm.GetActiveConfigurationInfo(out name, out guid, out size);
        }

        public ConfigureResult Reconfigure(string fileName)
        {
            return USBDllComm.Reconfigure(fileName);
        }

        public byte ReflashFile(string FileName, out short Status)
        {
            return USBDllComm.ReflashFile(FileName, out Status);
        }

        public byte GetActiveConfiguration(string fileName)
        {
            return USBDllComm.GetActiveConfiguration(fileName);
        }

        public string GetFirmware()
        {
            return USBDllComm.GetFirmware();
        }

        public byte GetMicroType()
        {
            return USBDllComm.GetMicroType();
        }

        public byte GetEEPROMPageFormat(byte PageNum, out byte[] PageFormat)
        {
            return USBDllComm.GetEEPROMPageFormat(PageNum, out PageFormat);
        }

        public byte DPGetSerialNumber(out byte[] Data)
        {
            return USBDllComm.DPGetSerialNumber(out Data);
        }

        public byte[] GetEncryptedKey()
        {
            return USBDllComm.GetEncryptedKey();
        }

        /// <summary>
        /// The key bytes are passed through as given, and the result is whatever USBDllComm
        /// returns.
        /// </summary>
        public bool ConfirmDecrytpedKey(byte[] Key)
        {
            return USBDllComm.ConfirmDecrytpedKey(Key);
        }

        /// <summary>
        /// The live-data calls bypass USBDllComm and go to UsbDllWrapper. liveBuffer is handed over
        /// as a raw pointer, so the caller must keep that memory valid and large enough for what
        /// the wrapper writes.
        /// </summary>
        public byte StartLiveData(byte Channel)
        {
            return UsbDllWrapper.DPUSBStartLiveData(Channel);
        }

        public byte StopLiveData(byte Channel)
        {
            return UsbDllWrapper.DPUSBStopLiveData(Channel);
        }

        public byte GetLiveData(byte Channel, IntPtr liveBuffer)
        {
            return UsbDllWrapper.DPUSBGetLiveData(Channel, liveBuffer);
        }
    }
}
