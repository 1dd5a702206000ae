/*
 * Implements the device command interface over a RexSocket. Each method builds a command from
 * RexCmds, sends it through the socket, blocks on the task's Result and parses the reply, whose
 * payload fields start at byte offset 5. Most methods return 0 on success and
 * RexCmds.USB_COMMUNICATION_ERROR, 0 or -1 when the reply length doesn't match what the command
 * expects. The Connected getter is the entry point: it connects, reads the firmware, sets
 * ActiveRex.Version, unlocks the device if needed and fills in the serial number and
 * PartitionCount. That shared ActiveRex state then decides which log-count, log-info and format
 * commands later calls send.
 */
using EllaNor.Interfaces;
using FennoRel.Helpers;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Int32 = System.Int32;
using UInt16 = System.UInt16;
using UInt32 = System.UInt32;

namespace EllaNor.RexSocket
{
    /// <summary>
    /// Device-wide values it reads and writes, such as Version, PartitionCount and IsLocked, live
    /// in ActiveRex rather than in this class.
    /// </summary>
    class SocketInterface : RexCmdInterface
    {
        /// <summary>
        /// Every command in this class goes through this socket, so it must be connected (see
        /// StartConnection) before any other method is called.
        /// </summary>
        RexSocket Socket;

        public SocketInterface(RexSocket socket)
        {
            Socket = socket;
        }

        public bool Connected
        {
            get
            {
                // Reading this property is not a plain query: it resets Version and
                // PartitionCount, reconnects, and rebuilds the ActiveRex device state from
                // scratch.
                ActiveRex.Version = 0;
                ActiveRex.PartitionCount = 0;
                // Blocks the calling thread until the async connect finishes; on failure Firmware
                // becomes "" and Version stays 0.
                bool success = Task.Run(async () => await StartConnection()).Result;
                ActiveRex.Firmware = success ? GetFirmware() : "";
                string[] parts = ActiveRex.Firmware.Split('.');
                if (parts != null && parts.Length > 1)
                {
                    // Pads the minor part to three digits so the string comparison orders
                    // versions: firmware "1.42.0 A" gives "1.042", which reaches Version 1, and
                    // "2.0.1" gives "2.000", which sorts at or after "2" and so becomes Version 2.
                    if ((parts[0] + "." + parts[1].PadLeft(3, '0')).CompareTo("1.042") >= 0) ActiveRex.Version = 1;
                    if ((parts[0] + "." + parts[1].PadLeft(3, '0')).CompareTo("2") >= 0) ActiveRex.Version = 2;
                }
                if (success)
                {
                    ReXconfig.Rexgen rexgen = new ReXconfig.Rexgen();
                    //Version 1 may not support IsDeviceLocked - assumes device already unlocked
                    if (ActiveRex.Version < 2) ActiveRex.IsLocked = false;
                    else ActiveRex.IsLocked = IsDeviceLocked() == 1;
                    // Unlocking updates ActiveRex.IsLocked itself, so the check below sees the
                    // result of this attempt.
                    if (ActiveRex.IsLocked) UnlockDevice(ActiveRex.ActiveContainerName);

                    if (!ActiveRex.IsLocked)
                    {
                        // Micro type, serial and partition data are read only once the device is
                        // unlocked; a device that stays locked keeps PartitionCount at 0.
                        ActiveRex.MicroType = USBDll.USBDllComm.DecodeMicroType(GetMicroType());
                        rexgen.ReadSerial();
                        ActiveRex.SerialNumberFull = rexgen.SNLong;
                        // A serial string containing "REX" supplies both fields; otherwise the
                        // full text gets a placeholder and the short number comes from
                        // GetRexgenInfo below, for example SN 1234 becomes "0001234".
                        if (rexgen.SNLong.Contains("REX"))
                        {
                            ActiveRex.SerialNumberFull = rexgen.SNLong;
                            ActiveRex.SerialNumber = rexgen.Number.ToString("0000000");
                        }
                        else
                        {
                            ActiveRex.SerialNumberFull = "     Serial Number: Not set";
                        }
                        // PartitionCount set here switches SDLogCount and SDLogInfo to their
                        // partition commands.
                        GetRexgenInfo(out byte NumOfPartitions, out uint SN);
                        ActiveRex.PartitionCount = NumOfPartitions;
                        if (!rexgen.SNLong.Contains("REX")) ActiveRex.SerialNumber = SN.ToString("0000000");
                    }
                }
                return success;
            }
        }

        #region Device SD Interface Overrides

        public short SDLogCount(byte partition)
        {
            // A partitioned card counts the logs of one partition, as SDLogInfo reads them.
            if (ActiveRex.PartitionCount > 0)
                return DPPartitionLogCount(partition);
            // On a card without partitions the partition argument is ignored; the count is the
            // Int16 at offset 5, and a reply shorter than 7 bytes counts as no logs.
            byte[] result = Task.Run(async () => await Socket.SendCmd((byte[])RexCmds.GET_LOGCOUNT)).Result;
            if (result.Length >= 7)
                return BitConverter.ToInt16(result, 5);
            else
                return 0;
        }

        public short DPPartitionLogCount(byte partition)
        {
            // Same reply layout as the plain log count: an Int16 at offset 5, or 0 if the reply is
            // too short.
            byte[] result = Task.Run(async () => await Socket.SendCmd(RexCmds.GET_PARTITION_LOGCOUNT.ToBytes(partition, 3))).Result;
            if (result.Length >= 7)
                return BitConverter.ToInt16(result, 5);
            else
                return 0;
        }

        public bool UnlockDevice(string activeContainerName)
        {
            // An empty name falls back to the container already recorded in ActiveRex.
            if (activeContainerName == "")
                activeContainerName = ActiveRex.ActiveContainerName;

            byte[] encryptedKey = GetEncryptedKey();
            Dalnono.Objects.Encryption dEncrypt = new Dalnono.Objects.Encryption(activeContainerName);
            // Only a non-null decryption result is sent back to the device; either way the lock
            // state is re-read, so the return value comes from the device and not from
            // ConfirmDecrytpedKey.
            byte[] decrypted = dEncrypt.Decrypt(encryptedKey);
            if (decrypted != null)
            {
                ActiveRex.LogMessage?.Invoke("Device is locked! Attempting to unlock device.");
                ConfirmDecrytpedKey(decrypted);
            }

            ActiveRex.IsLocked = IsDeviceLocked() == 1;

            if (ActiveRex.IsLocked)
                ActiveRex.LogMessage?.Invoke("Unlock failed");
            else
                ActiveRex.LogMessage?.Invoke("Device Unlocked");

            return !ActiveRex.IsLocked;
        }

        /// <summary>
        /// Always returns 0; callers can tell a short or null reply only from the outputs staying
        /// at 0.
        /// </summary>
        public byte GetRexgenInfo(out byte NumOfPartitions, out UInt32 SN)
        {
            NumOfPartitions = 0;
            SN = 0;
            byte[] response = Task.Run(async () => await Socket.SendCmd(RexCmds.GET_REXGEN_INFO.ToBytes())).Result;
            if (response != null && response.Length >= 10)
            {
                // Partition count is the byte at offset 5 and the serial number is the UInt32 in
                // bytes 6 to 9, which is why 10 bytes are required.
                NumOfPartitions = response[5];
                SN = BitConverter.ToUInt32(response, 6);
            }
            return 0;
        }

        public byte GetMMCInfo(out MMC_INFO mmc)
        {
            mmc = new MMC_INFO();
            var data = Task.Run(async () => await Socket.SendCmd(RexCmds.GET_MMC_INFO.ToBytes())).Result;
            // The reply must hold the 5 leading bytes plus a whole MMC_INFO, or marshalling would
            // read past the array.
            if (data == null || data.Length < 5 + Marshal.SizeOf(typeof(MMC_INFO)))
                return RexCmds.USB_COMMUNICATION_ERROR;
            // Pinning keeps the array from moving while its address is used, and the finally block
            // releases the pin even if marshalling throws.
            var pinMem = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                var itemPtr = IntPtr.Add(pinMem.AddrOfPinnedObject(), 5);
                mmc = (MMC_INFO)Marshal.PtrToStructure(itemPtr, typeof(MMC_INFO));
            }
            finally
            {
                pinMem.Free();
            }

            return 0;
        }

        public byte SDLogInfo(byte partition, UInt16 LogNumber, out UInt32 StartLogDateTime, out UInt32 EndLogDateTime, out UInt32 LoggingTimeStart, out UInt32 LoggingTimeEnd,
            out UInt32 LogStartDataSector, out UInt32 LogEndDataSector, out UInt32 LogDataSize, out Guid GUID, out string FileName, out bool isEncrypted)
        {
            StartLogDateTime = 0;
            EndLogDateTime = 0;
            LoggingTimeStart = 0;
            LoggingTimeEnd = 0;
            LogStartDataSector = 0;
            LogEndDataSector = 0;
            LogDataSize = 0;
            // Without a usable reply the caller gets a fresh random GUID, so a GUID comparison
            // against it will not match a real log.
            GUID = Guid.NewGuid();
            FileName = "";
            isEncrypted = false;
            byte[] SDLogInfoData = null;
            // The command choice depends only on PartitionCount.
            if (ActiveRex.PartitionCount > 0)
            {
                SDLogInfoData = Task.Run(async () => await Socket.SendCmd(RexCmds.GET_PARTITION_LOG_INFO.ToBytes(partition, LogNumber))).Result;
            }
            else
            {
                SDLogInfoData = Task.Run(async () => await Socket.SendCmd(RexCmds.GET_LOG_INFO.ToBytes(LogNumber))).Result;
            }
            // Only replies longer than 300 bytes are parsed; shorter ones leave the defaults set
            // above and still return 0.
            if (SDLogInfoData.Length > 300)
            {
            // The record is a fixed layout: start and end date at 5 and 9, logging times at 13 and
            // 17, size at 21, data sectors at 25 and 29.
            StartLogDateTime = BitConverter.ToUInt32(SDLogInfoData, 5);
            EndLogDateTime = BitConverter.ToUInt32(SDLogInfoData, 9);

            LoggingTimeStart = BitConverter.ToUInt32(SDLogInfoData, 13);
            LoggingTimeEnd = BitConverter.ToUInt32(SDLogInfoData, 17);

            LogDataSize = BitConverter.ToUInt32(SDLogInfoData, 21);

            LogStartDataSector = BitConverter.ToUInt32(SDLogInfoData, 25);
            LogEndDataSector = BitConverter.ToUInt32(SDLogInfoData, 29);

            byte[] RexGUID = new byte[16];
            Array.Copy(SDLogInfoData, 33, RexGUID, 0, 16);
            GUID = new Guid(RexGUID);

            // The name field fills bytes 49 to 303 and is cut at its zero padding; the encryption
            // flag follows right after at 304.
            FileName = Encoding.UTF8.GetString(SDLogInfoData, 49, 255).Trim('\0');
            isEncrypted = BitConverter.ToBoolean(SDLogInfoData, 304);
            }
            return 0;
        }

        public byte SDStopSendData()
        {
            // Only sets the socket's cancel flag and returns at once; no command is sent to the
            // device here.
            this.Socket.CancelData = true;
            return 0;
        }

        public byte SDRequestSendData(string FileName, UInt32 StartSector, UInt32 EndSector)
        {
            // The socket is told how many sectors to expect: StartSector 100 and EndSector 199
            // give 100. A failed transfer maps to 6.
            bool res = Task.Run(async () => await Socket.SendCmd(RexCmds.START_SEND_DATA.ToBytes(StartSector, EndSector), (EndSector - StartSector + 1), FileName)).Result;
            return (byte)(res ? 0 : 6);
        }

        public byte SDFormat(UInt16 FormatType, byte PartitionsCount, byte[] PartitionSizes, out Int16 Status)
        {
            Status = 0;

            byte[] response = null;
            // Devices at Version 0, or a request with no partitions, get the plain format command;
            // only then are partition sizes sent.
            if (ActiveRex.Version == 0 || PartitionsCount == 0)
            {
                response = Task.Run(async () => await Socket.SendCmd(RexCmds.SD_FORMAT.ToBytes(FormatType))).Result;
            }
            else response = Task.Run(async () => await Socket.SendCmd(RexCmds.SD_FORMAT.ToBytes(FormatType, PartitionsCount, PartitionSizes))).Result;

            if (response.Length >= 8)
            {
                // The status is the single byte at offset 5, widened to Int16; a reply shorter
                // than 8 bytes is a communication error.
                Status = (Int16)response[5];
            }
            else
                return RexCmds.USB_COMMUNICATION_ERROR;

            return 0;
        }

        public byte GetDateTime(out UInt32 DateTimeUNIX)
        {
            DateTimeUNIX = 0;
            byte[] response = Task.Run(async () => await Socket.SendCmd(RexCmds.GET_TIME)).Result;
            // Time is a UInt32 of Unix seconds at offset 5, accepted only when the reply has
            // exactly the expected length.
            if (response.Length == RexCmds.GET_TIME.rx_len)
            {
                DateTimeUNIX = BitConverter.ToUInt32(response, 5);
            }
            else
            {
                return RexCmds.USB_COMMUNICATION_ERROR;
            }
            return 0;
        }

        public byte SetDateTime(UInt32 DateTimeUNIX)
        {
            byte[] response = Task.Run(async () => await Socket.SendCmd(RexCmds.SET_TIME.ToBytes(DateTimeUNIX))).Result;
            if (response.Length != RexCmds.SET_TIME.rx_len)
                return RexCmds.USB_COMMUNICATION_ERROR;

            return 0;
        }

        public int IsDeviceLocked()
        {
            byte[] response = Task.Run(async () => await Socket.SendCmd(RexCmds.IS_DEVICE_LOCKED)).Result;
            // Returns the lock byte at offset 5, which callers compare to 1; -1 means the reply
            // had the wrong length.
            if (response.Length == RexCmds.IS_DEVICE_LOCKED.rx_len)
                return response[5];

            return -1;
        }

        public bool GetActiveConfigurationInfo(out string name, out Guid guid, out UInt32 size)
        {
            byte[] guidBuff = new byte[16];
            byte[] response = Task.Run(async () => await Socket.SendCmd(RexCmds.GET_ACTIVE_CONFIG_INFO.ToBytes())).Result;
            if (response.Length == RexCmds.GET_ACTIVE_CONFIG_INFO.rx_len)
            {
                // The reply carries the active configuration's GUID in bytes 5 to 20 and its size
                // at 21; the name is not in the reply and is found by matching the GUID against
                // the log list.
                Array.Copy(response, 5, guidBuff, 0, 16);
                UInt32 ConfigSize = BitConverter.ToUInt32(response, 21);

                //Fetch log with guid that matches above
                UInt16 logNum;
                Int16 logCount = SDLogCount(0);
                if (logCount > 0)
                {
                    // Scans from the highest log index down to 0 on partition 0, so the newest
                    // matching log supplies the name.
                    for (int i = logCount-1; i >= 0; i--)
                    {
                        logNum = (UInt16)i;
                        SDLogInfo(0, logNum, out uint logStart, out uint logEnd, out uint timeStart, out uint timeEnd, out uint dataStart, out uint dataEnd, out uint dataSize, out guid, out string logFname, out bool logIsEncrypted);
                        if (Equals(guid, new Guid(guidBuff)))
                        {
                            name = logFname;
                            size = ConfigSize;
                            return true;
                        }
                    }
                }
            }
            // All outputs are reset on any failure, including when no log matches.
            name = "";
            guid = Guid.Empty;
            size = 0;
            return false;
        }

        public USBDll.ConfigureResult Reconfigure(string fileName)
        {
            UInt16 bufferSize = 490;
            byte[] guidBuff = new byte[16];

            // The whole configuration file is read into memory; its GUID sits in bytes 6 to 21.
            byte[] cfg_data = System.IO.File.ReadAllBytes(fileName);

            //Get GUID from configuration file
            Array.Copy(cfg_data, 6, guidBuff, 0, 16);
            Guid guid = new Guid(guidBuff);

            //Initial Transfer - Send Size & GUID - Receive small buffer size
            byte[] response = Task.Run(async () => await Socket.SendCmd(RexCmds.INIT_SEND_CONFIG.ToBytes(cfg_data.Length, guid))).Result;
            if (response.Length == RexCmds.INIT_SEND_CONFIG.rx_len)
            {
                uint CurrCfgPtr = 0;
                while (CurrCfgPtr < cfg_data.Length)
                {
                    // The file goes out in chunks of at most 490 bytes, the last one shortened: a
                    // 1000-byte file is sent as 490, 490 and 20.
                    if ((cfg_data.Length - CurrCfgPtr) < bufferSize)
                        bufferSize = (UInt16)(cfg_data.Length - CurrCfgPtr);

                    byte[] tempBuffer = new Byte[bufferSize];
                    Array.Copy(cfg_data, CurrCfgPtr, tempBuffer, 0, bufferSize);

                    CmdStruct SendConfigTemp = RexCmds.SEND_CONFIG;
                    // The command length tracks the chunk size, giving bufferSize + 8 for each
                    // chunk.
                    SendConfigTemp.tx_len = (short)(bufferSize + 12 - 4);
                    byte[] cmd = SendConfigTemp.ToBytes(CurrCfgPtr, bufferSize, tempBuffer);

                    // The offset advances before the send, but cmd was already built with the old
                    // offset, so each chunk is tagged with its own start position.
                    CurrCfgPtr += bufferSize;
                    response = Task.Run(async () => await Socket.SendCmd(cmd)).Result;
                    // Each chunk reply and the finish reply are checked against INIT_SEND_CONFIG's
                    // reply length.
                    if (response.Length != RexCmds.INIT_SEND_CONFIG.rx_len)
                        return USBDll.ConfigureResult.Fail;
                }
                UInt16 cfgCrc = 0;
                // The check value is a 16-bit sum of every file byte that wraps on overflow, and
                // the device compares it after the finish command.
                for (int i = 0; i < cfg_data.Length; i++)
                    cfgCrc += cfg_data[i];

                response = Task.Run(async () => await Socket.SendCmd(RexCmds.FINISH_SEND_CONFIG.ToBytes(cfgCrc))).Result;

                if (response.Length != RexCmds.INIT_SEND_CONFIG.rx_len)
                    return USBDll.ConfigureResult.Fail;

                // A nonzero status byte at offset 5 means the device rejected the configuration,
                // reported separately from a transport failure.
                if (response[5] != 0)
                    return USBDll.ConfigureResult.BadConfig;
            }
            else
            {
                return USBDll.ConfigureResult.Fail;
            }
            return USBDll.ConfigureResult.Ok;
        }

        public byte ReflashFile(string FileName, out Int16 Status)
        {
            Status = 0;

            UInt32 StartAddress = 0;
            UInt32 MaxAddress = 524288;
            byte[] fileData = System.IO.File.ReadAllBytes(FileName);
            UInt16 memTransferSize = 490;
            Int16 CRC = 0;

            // Opens a write over addresses 0 to MaxAddress; the loops below always fill that whole
            // range, so the image is padded with zeros to MaxAddress.
            byte[] res = Task.Run(async () => await Socket.SendCmd(RexCmds.REFLASH_INIT.ToBytes(StartAddress, MaxAddress))).Result;
            if (res.Length != 8)
            {
                return 1;
            }

            // Captures StartAddress, memTransferSize and res, so each call sends at the current
            // address, advances it, and leaves the last reply in res.
            bool SendReflashData(byte[] data)
            {
                RexCmds.REFLASH_SEND.tx_len = (short)(memTransferSize + 8);
                res = Task.Run(async () => await Socket.SendCmd(RexCmds.REFLASH_SEND.ToBytes(StartAddress, memTransferSize, data))).Result;
                StartAddress += memTransferSize;
                return res.Length == 8;
            }

            // Send each sector of the data.
            byte[][] slicedfileData = ArrayHelper.SliceArray(fileData, memTransferSize);

            // Add remaining padding to fill sector.
            byte[] temp = new byte[memTransferSize - slicedfileData[slicedfileData.Length - 1].Length];

            // The last slice is padded with zeros to a full 490 bytes; the padding does not change
            // the checksum.
            slicedfileData[slicedfileData.Length - 1] = slicedfileData[slicedfileData.Length - 1].Concat(temp).ToArray();

            foreach (byte[] subData in slicedfileData)
            {
                // Each slice's byte sum is added into a 16-bit value that wraps on overflow; it is
                // sent with the finish command.
                CRC += (Int16)subData.Sum(b => b);
                bool sendResult = SendReflashData(subData);
                if (sendResult == false)
                {
                    return 1;
                }
            }

            byte[] tempData = new byte[memTransferSize];
            // Pads the rest of the range with zero chunks: after a 1000-byte image StartAddress is
            // 1470, leaving 1066 full chunks and a final 478-byte one.
            while (StartAddress < MaxAddress)
            {
                if ((MaxAddress - StartAddress) < memTransferSize)
                {
                    // Shrinking memTransferSize also changes the length that SendReflashData puts
                    // in the command, so the last chunk ends exactly at MaxAddress.
                    memTransferSize = (UInt16)(MaxAddress - StartAddress);
                    tempData = new byte[memTransferSize];
                }
                bool sendResult = SendReflashData(tempData);
                if (sendResult == false)
                {
                    return 1;
                }
            }

            // The finish command is only sent, with no reply read.
            bool finishResult = Task.Run(async () => await Socket.OnlySendCmd(RexCmds.REFLASH_FINISH.ToBytes(CRC))).Result;
            if (finishResult) {
                // Sleeping 15 seconds before reconnecting
                System.Threading.Thread.Sleep(15000);
                // After the wait, tries a reconnect once a second and does not return until
                // StartConnection succeeds.
                do
                {
                    Task.Run(async () => { await Task.Delay(1000); }).Wait();
                } while (Task.Run(async () => await StartConnection()).Result == false);

                return 0;
            }

            return res.Length != 8 ? (byte)1 : (byte)0;
        }

        public async Task<bool> StartConnection()
        {
            // Both socket connects run before the result is read, and success is judged only by
            // the command socket's state.
            Socket.Connect(Socket.objLive, false);
            await Socket.Connect();

            return Socket.objCmd.socket.Connected;
        }

        public bool EndConnection()
        {
            Socket.Disconnect();
            return true;
        }

        public byte GetActiveConfiguration(string fileName)
        {
            UInt16 bufferSize = 200;
            UInt32 startPos = 0;

            // Without matching configuration info nothing is read or written, and 0 is still
            // returned.
            if (GetActiveConfigurationInfo(out string name, out Guid guid, out uint size))
            {
                if (size < bufferSize)
                    bufferSize = (UInt16)size;

                byte[] fileData = new byte[size];


                // Reads in 200-byte pieces until the remainder is 0: a size of 450 takes 200, 200
                // and 50. A size of 0 skips the loop and writes an empty file.
                while (bufferSize > 0)
                {
                    CmdStruct getActiveCfg = RexCmds.GET_ACTIVE_CONFIG;
                    // The expected reply length follows the requested piece size, and the payload
                    // is copied from offset 5.
                    getActiveCfg.rx_len = (Int16)(bufferSize + 6);
                    Array.Copy(Task.Run(async () => await Socket.SendCmd(getActiveCfg.ToBytes(bufferSize))).Result,
                        5, fileData, startPos, bufferSize);
                    startPos += bufferSize;
                    bufferSize = 200;
                    if ((startPos + bufferSize) > size) bufferSize = (UInt16)(size - startPos);
                }
                File.WriteAllBytes(fileName, fileData);
            }
            return 0;
        }

        public string GetFirmware()
        {
            string[] states = new string[] { "", "A", "B", "RC" };
            byte[] response = Task.Run(async () => await Socket.SendCmd(RexCmds.GET_FIRMWARE)).Result;
            // Builds "major.minor.patch state" from a UInt16 at 5 and bytes 7, 8 and 9; for
            // example bytes 1,0,42,0,1 give "1.42.0 A". A state index outside the table gives "".
            if (response.Length == RexCmds.GET_FIRMWARE.rx_len && response.Length >= 10 && response[9] < states.Length)
            {
                return $"{BitConverter.ToUInt16(response, 5)}.{response[7]}.{response[8]} {states[response[9]]}";
            }
            return "";
        }

        public byte GetMicroType()
        {
            byte[] response = Task.Run(async () => await Socket.SendCmd(RexCmds.GET_MICRO_TYPE)).Result;
            if (response.Length == RexCmds.GET_MICRO_TYPE.rx_len)
            {
                // Returns the byte at offset 5, or 0 for a reply of the wrong length, for
                // USBDllComm.DecodeMicroType to decode.
                return response[5];
            }

            return 0;
        }

        public byte GetEEPROMPageFormat(byte PageNum, out byte[] PageFormat)
        {
            PageFormat = new byte[64];
            byte[] response = Task.Run(async () => await Socket.SendCmd(RexCmds.GET_EEPROM_PAGE.ToBytes(PageNum))).Result;

            // A page is 64 bytes from offset 5; a short reply leaves PageFormat zero-filled and
            // returns an error code.
            if (response.Length == RexCmds.GET_EEPROM_PAGE.rx_len)
                Array.Copy(response, 5, PageFormat, 0, 64);
            else
                return RexCmds.USB_COMMUNICATION_ERROR;

            return 0;
        }

        public byte DPGetSerialNumber(out byte[] Data)
        {
            Data = new byte[128];
            byte[] response = Task.Run(async () => await Socket.SendCmd(RexCmds.GET_SERIAL_NUMBER)).Result;

            // Same pattern as the EEPROM page, with a 128-byte payload.
            if (response.Length == RexCmds.GET_SERIAL_NUMBER.rx_len)
                Array.Copy(response, 5, Data, 0, 128);
            else
                return RexCmds.USB_COMMUNICATION_ERROR;

            return 0;
        }

        public byte[] GetEncryptedKey()
        {
            byte[] GetEncryptedKeyResultData = new byte[128];
            byte[] response = Task.Run(async () => await Socket.SendCmd(RexCmds.GET_ENCRYPTED_KEY)).Result;

            // On a reply of the wrong length the 128-byte buffer is returned unfilled and no error
            // is reported.
            if (response.Length == RexCmds.GET_ENCRYPTED_KEY.rx_len)
                Array.Copy(response, 5, GetEncryptedKeyResultData, 0, 128);

            return GetEncryptedKeyResultData;
        }

        public bool ConfirmDecrytpedKey(byte[] key)
        {
            byte[] response = Task.Run(async () => await Socket.SendCmd(RexCmds.CONFIRM_ENCRYPTED_KEY.ToBytes(key))).Result;
            // Success needs both the expected reply length and a zero status byte at offset 5.
            return response.Length == RexCmds.CONFIRM_ENCRYPTED_KEY.rx_len && response[5] == 0;
        }

        public byte StartLiveData(byte Channel)
        {
            CmdStruct cmd = RexCmds.LIVE_DATA_START;
            byte[] response = Task.Run(async () => await Socket.SendCmd(cmd.ToBytes(Channel))).Result;
            // Unlike most methods here, the live-data calls return 1 for success and 0 for
            // failure.
            return response.Length == cmd.rx_len ? (byte)1 : (byte)0;
        }

        public byte StopLiveData(byte Channel)
        {
            CmdStruct cmd = RexCmds.LIVE_DATA_STOP;
            byte[] response = Task.Run(async () => await Socket.SendCmd(cmd.ToBytes(Channel))).Result;
            return response.Length == cmd.rx_len ? (byte)1 : (byte)0;
        }

        public byte GetLiveData(byte Channel, IntPtr liveBuffer)
        {
            // Inverts the socket's count: 1 when ReadLiveStream returns zero or less, 0 when it
            // returns a positive value.
            return Socket.ReadLiveStream(Channel, liveBuffer) <= 0 ? (byte) 1 : (byte) 0;
        }

        #endregion Device SD Interface Overrides
    }
}
