/*
 * Declares the command set of a device connection: connection state, locking and key exchange,
 * device, storage and partition info, SD log listing and transfer, formatting, clock get and set,
 * configuration read and Reconfigure, reflashing, firmware and EEPROM page queries, and live data
 * per channel. Most calls return a byte and deliver their results through out parameters.
 */
using System;

namespace EllaNor.Interfaces
{
    public interface RexCmdInterface
    {
        bool Connected { get; }
        short SDLogCount(byte partition);
        int IsDeviceLocked();
        bool UnlockDevice(string activeContainerName);
        byte[] GetEncryptedKey();
        bool ConfirmDecrytpedKey(byte[] Key);
        byte GetRexgenInfo(out byte NumOfPartitions, out uint SN);
        byte GetMMCInfo(out MMC_INFO mmc);
        byte SDLogInfo(byte partition, ushort LogNumber, out uint StartLogDateTime, out uint EndLogDateTime, out uint LoggingTimeStart, out uint LoggingTimeEnd, out uint LogStartDataSector, out uint LogEndDataSector, out uint LogDataSize, out Guid GUID, out string FileName, out bool isEncrypted);
        byte SDStopSendData();
        byte SDRequestSendData(string FileName, uint StartSector, uint EndSector);
        byte SDFormat(ushort FormatType, byte PartitionsCount, byte[] PartitionSizes, out short Status);
        byte GetDateTime(out uint DateTimeUNIX);
        byte SetDateTime(uint DateTimeUNIX);
        bool GetActiveConfigurationInfo(out string name, out Guid guid, out uint size);
        byte GetActiveConfiguration(string fileName);
        USBDll.ConfigureResult Reconfigure(string fileName);
        byte ReflashFile(string FileName, out short Status);
        string GetFirmware();
        byte GetMicroType();
        byte GetEEPROMPageFormat(byte PageNum, out byte[] PageFormat);
        byte DPGetSerialNumber(out byte[] Data);
        byte StartLiveData(byte Channel);
        byte StopLiveData(byte Channel);
        /// <summary>
        /// The buffer is unmanaged memory passed by pointer, and its size is not part of the call,
        /// so caller and implementation must agree on it.
        /// </summary>
        byte GetLiveData(byte Channel, IntPtr liveBuffer);
    }
}
