/*
 * Converts the in-memory logger project into a binary block set and writes it to disk as a .bin
 * file, plus .txt and .xml copies. FromProjectToRXD is the entry point and runs in a fixed order:
 * config, storage interfaces, buses and their messages, remote settings, triggers and snapshots.
 * It then creates one SD and one USB message for every data source it registered along the way.
 * All the helpers share the static rxd set and the two UID lists. Those are only valid during one
 * export call: the lists are cleared at its start and rxd is cleared at its end.
 */
using EllaNor.Blocks;
using EllaNor.Busses;
using EllaNor.Helpers;
using EllaNor.Objects;
using EllaNor.xmlObjects;
using FennoRel.FileObjects;
using FennoRel.Generic;
using FennoRel.Helpers;
using RXD.Base;
using RXD.Blocks;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using BlockType = RXD.Blocks.BlockType;
using SignalInputType = RXD.Blocks.SignalInputType;

namespace EllaNor.Objects
{
    /// <summary>
    /// Static, so every export shares one rxd and one pair of lists; two exports run at the same
    /// time would overwrite each other's blocks.
    /// </summary>
    public static class ManageRDXProject
    {
        /// <summary>
        /// The block set being built. It is null until the first FromProjectToRXD call. It is
        /// replaced at the start of each export and emptied at the end, so helpers that use it only
        /// work while an export is running.
        /// </summary>
        private static BinRXD rxd;
        /// <summary>
        /// Every data source block that should be stored on the SD card, keyed by its UID.
        /// FromProjectToRXD turns each entry into an SD message near the end. Dictionary.Add throws
        /// on a duplicate UID, so each source may be registered only once.
        /// </summary>
        private static Dictionary<ushort, BlockType> UIDMessageListSD = new Dictionary<ushort, BlockType>();
        /// <summary>
        /// Same as the SD list, but only filled when the logger supports live data; each entry
        /// becomes a USB message.
        /// </summary>
        private static Dictionary<ushort, BlockType> UIDMessageListUSB = new Dictionary<ushort, BlockType>();
        /// <summary>
        /// Written into the Config block's ConfigurationVersion property.
        /// </summary>
        private const ushort VERSION_CONFIG = 2;
        /// <summary>
        /// When non-empty, replaces the default log-folder path for the XML export.
        /// </summary>
        public static string XMLFile = "";

        /// <summary>
        /// The project read by most helpers (busses, triggers, snapshots, logger settings).
        /// FromProjectToRXD also reads Globals.MainProject directly for the GUID, name, triggers
        /// and LIN table.
        /// </summary>
        public static Project Project;
        /// <summary>
        /// Line break used by the text dump writers.
        /// </summary>
        private static string EndLine
        {
            get { return Environment.NewLine; }
        }
        /// <summary>
        /// Builds a readable dump of the whole block set in a MemoryStream and then writes it to
        /// txtFile in one go; FileMode.Create replaces any existing file. It reads rxd, so it must
        /// run before rxd.Clear at the end of the export.
        /// </summary>
        private static void ToTXT(string txtFile)
        {
            // Writes a centred title line with the block size in brackets. Example: header
            // "Config", length 100 gives " Config (100) " (14 chars). len = (55-14)/2 = 20, and
            // each loop adds 19 dashes, giving 52 chars. The check below then pads it to 53.
            void HeadStr(MemoryStream ms, string header, int length)
            {
                var str = "";
                str = " " + header + " (" + Convert.ToString(length) + ") ";
                int len = (55 - (str.Length)) / 2;
                for (int i = 1; i < len; i++)
                    str = "-" + str;
                for (int i = 1; i < len; i++)
                    str = str + "-";

                // The integer division leaves even-length titles one short. A 15-char title gets
                // 19 dashes per side and reaches 53 directly, while a 14-char one reaches 52 and
                // gets the extra dash here. Titles of 53 or more chars get no dashes at all.
                if (str.Length == 52)
                    str = str + "-";

                // Encoding.ASCII replaces any non-ASCII character with '?', so names with accents
                // appear altered in the dump.
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(str);
                ms.Write(bytes, 0, bytes.Length);

                bytes = System.Text.Encoding.ASCII.GetBytes(EndLine);
                ms.Write(bytes, 0, bytes.Length);
            }
            // Writes one "name : value" line. value.ToString() is called unconditionally, so a
            // null property value throws here.
            void PropStr(MemoryStream ms, string name, object value)
            {
                var str = name.ToString() + " : " + value.ToString() + EndLine;
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(str);
                ms.Write(bytes, 0, bytes.Length);
            }
            using (MemoryStream ms = new MemoryStream())
            {
                // The Config block is dumped first with its own header, UID, type and version,
                // then each of its properties by position.
                HeadStr(ms, rxd.Config.BinType.ToString(), rxd.Config.ToBytes().Length);
                PropStr(ms, "UID", rxd.Config.header.uniqueid);
                PropStr(ms, "Type", rxd.Config.header.type);
                PropStr(ms, "Verion", rxd.Config.header.version);
                for (int n = 0; n < rxd.Config.data.Count; n++)
                {
                    PropStr(ms, rxd.Config.data.Values.ElementAt(n).Name, rxd.Config.data.Values.ElementAt(n).Data);
                }
                // After the named properties, the block's full serialized bytes follow as a hex
                // dump under the default "Data:" label.
                AddBytes(ms, rxd.Config.ToBytes());
                // Each block the rxd enumeration yields is dumped in the same layout as Config.
                foreach (KeyValuePair<long, BinBase> item in rxd)
                {
                    HeadStr(ms, item.Value.BinType.ToString(), item.Value.ToBytes().Length);
                    PropStr(ms, "UID", item.Value.header.uniqueid);
                    PropStr(ms, "Type", item.Value.header.type);
                    PropStr(ms, "Verion", item.Value.header.version);
                    for (int n = 0; n < item.Value.data.Count; n++)
                    {
                        // Array-valued properties are printed as hex with the property name as the
                        // label; all others use their ToString form.
                        if (!item.Value.data.Values.ElementAt(n).PropType.IsArray)
                            PropStr(ms, item.Value.data.Values.ElementAt(n).Name, item.Value.data.Values.ElementAt(n).Data);
                        else
                            AddBytes(ms, item.Value.data.Values.ElementAt(n).ToBytes(), item.Value.data.Values.ElementAt(n).Name);
                    }
                    AddBytes(ms, item.Value.ToBytes());
                }
                // ms.ToArray copies the whole buffer, so the file receives exactly the bytes
                // written above, with no length prefix.
                using (FileStream fs = new FileStream(txtFile, FileMode.Create))
                {
                    using (BinaryWriter bw = new BinaryWriter(fs))
                    {
                        bw.Write(ms.ToArray());
                        bw.Flush();
                        return;
                    }
                }

            }


        }
        /// <summary>
        /// Every path through the loop body returns, so only Triggers[0] is read. preLog selects
        /// its PreTrigger, otherwise its LogTime. With no triggers the result is 0.
        /// </summary>
        private static uint GetLogTime(bool preLog)
        {
            for (int i = 0; i < Project.Triggers.Count; i++)
            {
                if (preLog)
                    return Project.Triggers[i].PreTrigger;
                else
                    return Project.Triggers[i].LogTime;
            }
            return 0;
        }
        /// <summary>
        /// Returns the first trigger's LogTimeAfterLastEvent, or false when there are no triggers.
        /// </summary>
        private static bool GetWhileActive()
        {
            for (int i = 0; i < Project.Triggers.Count; i++)
            {
                return Project.Triggers[i].LogTimeAfterLastEvent;
            }
            return false;
        }
        /// <summary>
        /// Scans in order and returns CreateNewFile of the first trigger whose action is
        /// StartLogging; false if none is.
        /// </summary>
        private static bool GetCreateNew()
        {
            for (int i = 0; i < Project.Triggers.Count; i++)
            {
                if (Project.Triggers[i].Action == TriggerAction.StartLogging)
                {
                    return Project.Triggers[i].CreateNewFile;
                }
            }
            return false;
        }
        /// <summary>
        /// Registers a source for SD storage, and also for USB when live data is supported. A
        /// second call with the same uid throws from Dictionary.Add.
        /// </summary>
        private static void AddToLists(ushort uid, BlockType blockType)
        {
            UIDMessageListSD.Add(uid, blockType);
            if (Project.Logger.SupportLiveData)
                UIDMessageListUSB.Add(uid, blockType);
        }
        /// <summary>
        /// Input maps to OutputPeriodic; every other direction maps to Input.
        /// </summary>
        private static DirectionType GetOppositeMessageDirection(DirectionType messageDirection)
        {
            if (messageDirection == DirectionType.Input)
                return DirectionType.OutputPeriodic;
            else
                return DirectionType.Input;
        }
        /// <summary>
        /// Returns the first CANBus in Project.Busses whose Index equals idx, or null if none
        /// matches. Non-CAN buses are skipped.
        /// </summary>
        private static CANBus CANBusByIdx(byte idx)
        {
            for (int i = 0; i < Project.Busses.Count; i++)
            {
                if (Project.Busses[i] is CANBus)
                {
                    CANBus can = Project.Busses[i] as CANBus;
                    if (idx == can.Index)
                        return can;
                }
            }
            return null;
        }
        /// <summary>
        /// Callers test the result with `is`, so a UID missing from rxd simply falls through every
        /// type branch.
        /// </summary>
        private static BinBase BinBaseByUID(uint uid)
        {
            rxd.TryGetValue(uid, out BinBase binBase);
            return binBase;
        }
        /// <summary>
        /// idx 255 returns the first block of the type. Any other idx is a zero-based occurrence
        /// number. Example: idx 1 returns the second matching block, because count reaches 2 = idx
        /// + 1 there. Returns null if there are too few matches.
        /// </summary>
        private static BinBase BinBaseByType(BlockType type, byte idx = 255)
        {
            byte count = 0;
            foreach (var binBase in rxd)
            {
                if (binBase.Value.BinType == type)
                {
                    if (idx == 255)
                        return binBase.Value;
                    else
                    {
                        count++;
                        if (count == idx + 1)
                            return binBase.Value;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Finds the CAN interface block whose PhysicalNumber equals idx by filtering rxd to
        /// CANInterface blocks; null when none has been added yet.
        /// </summary>
        private static BinBase GetBinCanInterface(byte idx)
        {
            foreach (var binBase in rxd.Where(x => x.Value.BinType == BlockType.CANInterface).ToList())
            {
                if ((binBase.Value as BinCanInterface)[BinCanInterface.BinProp.PhysicalNumber] == idx)
                    return binBase.Value as BinCanInterface;
            }
            return null;
        }
        /// <summary>
        /// Copies one CAN bus's settings into its interface block and adds it to rxd. The caller
        /// must set header.uniqueid first, because the UID already assigned is the one other blocks
        /// reference.
        /// </summary>
        private static void AddCANBus(ref BinCanInterface binCanBus, CANBus canBus)
        {
            #region CANInterface Props
            binCanBus[BinCanInterface.BinProp.Type] = canBus.IsCanFD ? CanType.CAN_FD : CanType.CAN;
            binCanBus[BinCanInterface.BinProp.PhysicalNumber] = canBus.Index;
            binCanBus[BinCanInterface.BinProp.CANBusSpeed] = canBus.Speed;
            binCanBus[BinCanInterface.BinProp.CANFDBusSpeed] = canBus.SpeedFD;
            binCanBus[BinCanInterface.BinProp.CANFDNonISO] = canBus.IsCanFDNonIso;
            // BitTimingArr[0] holds the nominal timing; BitTimingArr[1] is read only for CAN FD,
            // for the data-phase timing. A non-FD bus with UseBitTiming therefore needs only one
            // entry.
            if (canBus.BitTimingProp.UseBitTiming)
            {
                binCanBus[BinCanInterface.BinProp.TSeg1] = canBus.BitTimingProp.BitTimingArr[0].TSeg1;
                binCanBus[BinCanInterface.BinProp.TSeg2] = canBus.BitTimingProp.BitTimingArr[0].TSeg2;
                binCanBus[BinCanInterface.BinProp.SJW] = canBus.BitTimingProp.BitTimingArr[0].SJW;
                binCanBus[BinCanInterface.BinProp.Prescaler] = canBus.BitTimingProp.BitTimingArr[0].BRP;
                if (canBus.IsCanFD)
                {
                    binCanBus[BinCanInterface.BinProp.TSeg1FD] = canBus.BitTimingProp.BitTimingArr[1].TSeg1;
                    binCanBus[BinCanInterface.BinProp.TSeg2FD] = canBus.BitTimingProp.BitTimingArr[1].TSeg2;
                    binCanBus[BinCanInterface.BinProp.SJWFD] = canBus.BitTimingProp.BitTimingArr[1].SJW;
                    binCanBus[BinCanInterface.BinProp.PrescalerFD] = canBus.BitTimingProp.BitTimingArr[1].BRP;
                }
            }
            binCanBus[BinCanInterface.BinProp.SilentMode] = canBus.SilentMode;
            binCanBus[BinCanInterface.BinProp.Autodetect] = canBus.AutoDetect;
            // Wake-up and sleep options are always exported as zero from here; the separate
            // sleep/wake config block is written by SleepWakeCfg.ToRXD.
            binCanBus[BinCanInterface.BinProp.WakeUpOption] = 0;
            binCanBus[BinCanInterface.BinProp.SleepOption] = 0;
            binCanBus[BinCanInterface.BinProp.SleepNoActivityTime] = 0;
            binCanBus[BinCanInterface.BinProp.UseBitTiming] = canBus.BitTimingProp.UseBitTiming;
            // Starts at zero; the hardware filter section of FromProjectToRXD overwrites it when
            // the bus uses hardware filters.
            binCanBus[BinCanInterface.BinProp.FilterCount] = 0;
            #endregion
            rxd.Add(binCanBus);
        }
        /// <summary>
        /// Creates and adds an SD output message with defaults: the full ident range
        /// 0..uint.MaxValue, OutputPeriodic, DLC 8 with an 8-byte zero payload, no period and no
        /// triggering message. Callers then set InterfaceUID and InputMessageUID to link a source
        /// to an SD interface.
        /// </summary>
        private static BinSDMessage AddSDMessage()
        {
            BinSDMessage sdMessage = new BinSDMessage();
            #region SD Message
            sdMessage.header.uniqueid = rxd.NewUID;
            sdMessage[BinSDMessage.BinProp.MessageIdentStart] = (uint)0;
            sdMessage[BinSDMessage.BinProp.MessageIdentEnd] = uint.MaxValue;
            sdMessage[BinSDMessage.BinProp.Direction] = DirectionType.OutputPeriodic;
            sdMessage[BinSDMessage.BinProp.DLC] = (Byte)8;
            sdMessage[BinSDMessage.BinProp.IsExtended] = false;
            sdMessage[BinSDMessage.BinProp.Period] = (uint)0;
            sdMessage[BinSDMessage.BinProp.TriggeringMessageUniqueID] = (ushort)0;
            sdMessage[BinSDMessage.BinProp.DefaultHex] = new byte[8];
            #endregion
            rxd.Add(sdMessage);
            return sdMessage;
        }
        /// <summary>
        /// Same as AddSDMessage but for the USB interface; this block has no
        /// TriggeringMessageUniqueID, and callers link the source through InputUID.
        /// </summary>
        private static BinUsbMessage AddUSBMessage()
        {
            BinUsbMessage usbMessage = new BinUsbMessage();
            #region USB Message
            usbMessage.header.uniqueid = rxd.NewUID;
            usbMessage[BinUsbMessage.BinProp.MessageIdentStart] = (uint)0;
            usbMessage[BinUsbMessage.BinProp.MessageIdentEnd] = uint.MaxValue;
            usbMessage[BinUsbMessage.BinProp.Direction] = DirectionType.OutputPeriodic;
            usbMessage[BinUsbMessage.BinProp.DLC] = (Byte)8;
            usbMessage[BinUsbMessage.BinProp.IsExtended] = false;
            usbMessage[BinUsbMessage.BinProp.Period] = (uint)0;
            usbMessage[BinUsbMessage.BinProp.DefaultHex] = new byte[8];
            #endregion
            rxd.Add(usbMessage);
            return usbMessage;
        }
        /// <summary>
        /// Adds a constant block with only its UID; the trigger code sets Value afterwards.
        /// </summary>
        private static BinConstant AddConstant()
        {
            BinConstant constant = new BinConstant();
            #region Constant
            constant.header.uniqueid = rxd.NewUID;
            #endregion
            rxd.Add(constant);
            return constant;
        }
        /// <summary>
        /// this converts the project to RXD and saves txt, xml & bin files
        /// </summary>
        /// <param name="binFile">path to bin file</param>
        public static void FromProjectToRXD(ref string binFile, bool saveOnlyRxc = false)
        {
            #region Internal Functions
            // Adds the UDS session block that starts at firstMsgUid, named "UDS" with a 1000
            // no-response timeout. Tester and module message UIDs are filled later by the request
            // loops, on the first message that finds TesterMessageUID at 0.
            BinUDS AddUdsBlock(ulong firstMsgUid)
            {
                BinUDS binGUDS = new BinUDS();
                #region back up session
                binGUDS[BinUDS.BinProp.Name] = "UDS";
                binGUDS[BinUDS.BinProp.FirstUDSMessageUID] = firstMsgUid;
                binGUDS[BinUDS.BinProp.NoResponseTimeout] = 1000;
                binGUDS.header.uniqueid = rxd.NewUID;
                #endregion
                rxd.Add(binGUDS);
                return binGUDS;
            }
            // The last exported output message, shared by every ExportOutputMessage call in this
            // export (UDS requests and custom-bus messages on all buses). A child message is
            // linked from whatever was exported just before it.
            BinCanMessage binMsgOutLast = null;
            ushort binCAN0_UID = 0;
            // Writes the block UID back to the project message and sets its direction. A child
            // also becomes the NextOutputMessageID of the previous export. Example: A (parent), B
            // (child), C (child) gives A→B→C. The first message exported must not be a child,
            // because binMsgOutLast is still null then.
            void ExportOutputMessage(BinCanMessage binMsgOut, OutputMessage msgOut)
            {
                msgOut.UID = binMsgOut.header.uniqueid;
                binMsgOut[BinCanMessage.BinProp.Direction] = msgOut.IsChild ? DirectionType.OutputEvent : DirectionType.OutputPeriodic;
                if (msgOut.IsChild)
                    binMsgOutLast[BinCanMessage.BinProp.NextOutputMessageID] = binMsgOut.header.uniqueid;
                binMsgOutLast = binMsgOut;
            }
            // Adds a single-ident CAN message named "Module Ident" (start = end = rxIdent, classic
            // CAN). It is always bound to the CAN 0 interface UID recorded so far, whatever bus
            // the request is on.
            BinCanMessage AddResponseMsg(ulong rxIdent)
            {
                BinCanMessage binMsgIn = rxd.AddCANMessage();

                binMsgIn[BinCanMessage.BinProp.InterfaceUID] = binCAN0_UID;
                binMsgIn[BinCanMessage.BinProp.CANFD_Option] = CanFDMessageType.NORMAL_CAN;
                binMsgIn[BinCanMessage.BinProp.Name] = "Module Ident";
                binMsgIn[BinCanMessage.BinProp.MessageIdentStart] = rxIdent;
                binMsgIn[BinCanMessage.BinProp.MessageIdentEnd] = rxIdent;

                return binMsgIn;
            }
            // Reuses an existing message whose start ident matches and whose direction is Input.
            // Otherwise it adds one through AddResponseMsg. Either way it returns a non-zero UID
            // for the request's ResponseUID.
            ushort CanMsgUID(uint Ident)
            {
                ushort CanMsgUid = GetCanMsgUID(rxd, Ident);
                if (CanMsgUid == 0)
                    CanMsgUid = AddResponseMsg(Ident).header.uniqueid;

                return CanMsgUid;
            }
            #endregion
            // The export runs in this order: GUID, old-log cleanup, Config, SD and USB interfaces,
            // buses, remote settings, triggers, snapshots, SD/USB message lists, then file output.
            // Triggers look up interfaces added by the bus loop, and the message lists need every
            // registered source, so the order matters.
            BinCanInterface binCAN;
            ushort binCAN1_UID = 0;
            ushort binCAN2_UID = 0;
            ushort binCAN3_UID = 0;

            BinSDInterface binSD;
            // One SD interface per partition. Only the first three are kept here, because the Log
            // All downsampling code uses at most three speeds.
            BinSDInterface binSD_1 = null;
            BinSDInterface binSD_2 = null;
            BinSDInterface binSD_3 = null;

            BinUsbInterface binUSB;
            #region Variables For Export
            BinCanMessage binMSG;
            BinCanError binError;
            BinTrigger trigger;
            BinConstant triggerConstant;
            BinCanSignal binTSignal;
            BinGNSSInterface binGNSS = null;
            DbcItem dbc;
            #endregion
            #region GUID
            // A project that has not been saved, or has an empty GUID, gets a fresh one. The GUID
            // is stored back on MainProject, so later exports of the saved project reuse it and
            // keep the same file names.
            Guid projGuid = Globals.MainProject.GUID;
            if (!Globals.ProjectSaved || projGuid == Guid.Empty)
            {
                projGuid = Guid.NewGuid();
                Globals.MainProject.GUID = projGuid;
            }
            #endregion
            #region Begin section
            // Emptied here because the lists are static and would otherwise still hold UIDs from
            // the previous export.
            UIDMessageListSD.Clear();
            UIDMessageListUSB.Clear();
            string logPath = PathHelper.LogFilesPath + "\\";
            if (!Directory.Exists(logPath))
                Directory.CreateDirectory(logPath);
            string[] files = Directory.GetFiles(logPath);
            string sBin = Path.GetFileNameWithoutExtension(binFile);
            #region Remove old logs
            // Removes top-level files in the log folder last written more than 21 days ago.
            // TimeSpan.Days counts whole days, so a file 21 days and 23 hours old is kept.
            for (int i = 0; i < files.Length; i++)
            {
                DateTime LastAccess = File.GetLastWriteTime(files[i]);
                TimeSpan diff = DateTime.Now - LastAccess;
                if (diff.Days > 21)
                {
                    File.Delete(files[i]);
                }
            }
            #endregion
            // binFile is a ref parameter, so unless only the .rxc is saved, the caller gets back
            // the generated "{guid}.bin" path in the log folder.
            if (!saveOnlyRxc)
                binFile = logPath + "{" + projGuid.ToString() + "}.bin";
            string txtFile = logPath + "{" + projGuid.ToString() + "}.txt";
            string xmlFile = XMLFile != "" ? XMLFile : logPath + "{" + projGuid.ToString() + "}.xml";
            // Strips the listed punctuation from the project name and the bin file name, e.g.
            // "Test(1)" becomes "Test1". The result is used as the configuration name.
            Regex rgx = new Regex("[!@#$%^&*(){}|]");
            string fileDate = rgx.Replace(Globals.MainProject.Name, String.Empty);
            sBin = rgx.Replace(sBin, String.Empty);
            #endregion
            // A fresh block set; everything below adds to it, and it is cleared after the files
            // are written.
            rxd = BinRXD.Create();
            #region Config
            rxd.Config.header.type = BlockType.Config;
            rxd.Config.header.uniqueid = rxd.NewUID;
            rxd.Config[BinConfig.BinProp.GUID] = projGuid;
            // Counts all buses in the project, not only CAN buses.
            rxd.Config[BinConfig.BinProp.InterfaceCount] = Project.Busses.Count;
            // With saveOnlyRxc the name comes from the cleaned bin file name; otherwise it comes
            // from the cleaned project name. NameSize always matches the chosen string's length.
            if (saveOnlyRxc)
            {
                rxd.Config[BinConfig.BinProp.NameSize] = sBin.Length;
                rxd.Config[BinConfig.BinProp.Name] = sBin;
            }
            else
            {
                rxd.Config[BinConfig.BinProp.NameSize] = fileDate.Length;
                rxd.Config[BinConfig.BinProp.Name] = fileDate;
            }
            rxd.Config[BinConfig.BinProp.TimeStampSize] = 4;
            rxd.Config[BinConfig.BinProp.TimeStampPrecision] = 10;
            rxd.Config[BinConfig.BinProp.ConfigurationVersion] = VERSION_CONFIG;
            rxd.Config[BinConfig.BinProp.WakeUpSourceListSize] = 4;
            // Sleep/wake and, when present, encryption settings add their own blocks to rxd.
            Globals.MainProject.Logger.SleepWakeCfg.ToRXD(rxd);
            if (Globals.MainProject.Logger.Encryption != null)
                Globals.MainProject.Logger.Encryption.ToRXD(rxd);
            #endregion
            #region SD
            // The main SD interface is added before any partition interface, so a first-match
            // search by type finds it. Its pre/post times and create-new flag come from the first
            // trigger.
            binSD = AddSDInterface();
            rxd.Add(binSD);
            if (SDCard.UsePartitions)
            {
                for (int i = 0; i < SDCard.PartitionSpeedList.Count; i++)
                {
                    BinSDInterface partBin = AddSDInterface();
                    // Partitions are numbered from 1, so PartitionSpeedList[0] becomes PartitionID
                    // 1.
                    partBin[BinSDInterface.BinProp.PartitionID] = i + 1;
                    rxd.Add(partBin);
                    if (i == 0)
                        binSD_1 = partBin;
                    else if (i == 1)
                        binSD_2 = partBin;
                    else if (i == 2)
                        binSD_3 = partBin;
                }
            }
            #endregion
            #region USB
            // A USB interface exists only with live data support, which is also what fills
            // UIDMessageListUSB.
            if (Project.Logger.SupportLiveData)
            {
                binUSB = new BinUsbInterface();
                binUSB.header.uniqueid = rxd.NewUID;
                rxd.Add(binUSB);
            }
            #endregion
            #region CAN
            for (int i = 0; i < Project.Busses.Count; i++)
            {
                if (Project.Busses[i] is CANBus)
                {
                    CANBus canBus = Project.Busses[i] as CANBus;
                    binCAN = new BinCanInterface();
                    binCAN.header.uniqueid = rxd.NewUID;
                    // The interface UID is written back to the bus, and the UDS request code uses
                    // it as the output interface.
                    canBus.RxdUID = binCAN.header.uniqueid;
                    // Only indexes 0 to 3 are kept; custom-bus messages and internal channels
                    // refer to interfaces through these four values, which stay 0 for an index
                    // without a CAN bus.
                    if (canBus.Index == 0)
                        binCAN0_UID = binCAN.header.uniqueid;
                    else if (canBus.Index == 1)
                        binCAN1_UID = binCAN.header.uniqueid;
                    else if (canBus.Index == 2)
                        binCAN2_UID = binCAN.header.uniqueid;
                    else if (canBus.Index == 3)
                        binCAN3_UID = binCAN.header.uniqueid;
                    // The interface block is only added when the bus has filters, blocks, custom
                    // output messages, snapshots or UDS requests. Otherwise the UID is used up and
                    // RxdUID is set, but no interface exists; a trigger on that bus adds one
                    // later.
                    if (canBus.FilterList.Count != 0 || canBus.Blocks.Count != 0 || HasOutputMessages(canBus.Index) || HasSnapshots(canBus.Index) || HasUDS(canBus.Index))
                    {
                        AddCANBus(ref binCAN, canBus);
                        // Log All adds one catch-all message over the whole ident range,
                        // registered for SD and USB storage.
                        if (canBus.LogAll)
                        {
                            #region Log All
                            binMSG = rxd.AddCANMessage();
                            binMSG[BinCanMessage.BinProp.InterfaceUID] = binCAN.header.uniqueid;
                            binMSG[BinCanMessage.BinProp.CANFD_Option] = canBus.IsCanFD ? CanFDMessageType.FD_CAN : CanFDMessageType.NORMAL_CAN;
                            binMSG[BinCanMessage.BinProp.Name] = "Log All";
                            binMSG[BinCanMessage.BinProp.MessageIdentEnd] = uint.MaxValue;
                            AddToLists(binMSG.header.uniqueid, BlockType.CANMessage);
                            // With partitions and downsampling on for this CAN index, each
                            // partition gets its own catch-all message downsampled at that
                            // partition's speed and an SD message to that partition's interface.
                            // These copies are not registered in the lists, so they get no main SD
                            // or USB message.
                            if (SDCard.UsePartitions && UseCANDownsampling(canBus.Index))
                            {
                                if (SDCard.PartitionSpeedList.Count > 0)
                                {
                                    BinSDMessage sdMessage0 = AddSDMessage();
                                    sdMessage0[BinSDMessage.BinProp.InterfaceUID] = binSD_1.header.uniqueid;
                                    BinCanMessage binMSG0 = rxd.AddCANMessage();
                                    binMSG0[BinCanMessage.BinProp.InterfaceUID] = binCAN.header.uniqueid;
                                    binMSG0[BinCanMessage.BinProp.CANFD_Option] = canBus.IsCanFD ? CanFDMessageType.FD_CAN : CanFDMessageType.NORMAL_CAN;
                                    binMSG0[BinCanMessage.BinProp.Name] = "Log All";
                                    binMSG0[BinCanMessage.BinProp.MessageIdentEnd] = uint.MaxValue;
                                    binMSG0[BinCanMessage.BinProp.Downsampling] = SDCard.PartitionSpeedList[0];
                                    sdMessage0[BinSDMessage.BinProp.InputMessageUID] = binMSG0.header.uniqueid;
                                }
                                if (SDCard.PartitionSpeedList.Count > 1)
                                {
                                    BinSDMessage sdMessage1 = AddSDMessage();
                                    sdMessage1[BinSDMessage.BinProp.InterfaceUID] = binSD_2.header.uniqueid;
                                    BinCanMessage binMSG1 = rxd.AddCANMessage();
                                    binMSG1[BinCanMessage.BinProp.InterfaceUID] = binCAN.header.uniqueid;
                                    binMSG1[BinCanMessage.BinProp.CANFD_Option] = canBus.IsCanFD ? CanFDMessageType.FD_CAN : CanFDMessageType.NORMAL_CAN;
                                    binMSG1[BinCanMessage.BinProp.Name] = "Log All";
                                    binMSG1[BinCanMessage.BinProp.MessageIdentEnd] = uint.MaxValue;
                                    binMSG1[BinCanMessage.BinProp.Downsampling] = SDCard.PartitionSpeedList[1];
                                    sdMessage1[BinSDMessage.BinProp.InputMessageUID] = binMSG1.header.uniqueid;
                                }
                                if (SDCard.PartitionSpeedList.Count > 2)
                                {
                                    BinSDMessage sdMessage2 = AddSDMessage();
                                    sdMessage2[BinSDMessage.BinProp.InterfaceUID] = binSD_3.header.uniqueid;
                                    BinCanMessage binMSG2 = rxd.AddCANMessage();
                                    binMSG2[BinCanMessage.BinProp.InterfaceUID] = binCAN.header.uniqueid;
                                    binMSG2[BinCanMessage.BinProp.CANFD_Option] = canBus.IsCanFD ? CanFDMessageType.FD_CAN : CanFDMessageType.NORMAL_CAN;
                                    binMSG2[BinCanMessage.BinProp.Name] = "Log All";
                                    binMSG2[BinCanMessage.BinProp.MessageIdentEnd] = uint.MaxValue;
                                    binMSG2[BinCanMessage.BinProp.Downsampling] = SDCard.PartitionSpeedList[2];
                                    sdMessage2[BinSDMessage.BinProp.InputMessageUID] = binMSG2.header.uniqueid;
                                }
                            }
                            #endregion
                        }
                        // Adds a CAN error block for the interface and registers it, so errors are
                        // stored like messages.
                        if (canBus.LogErrors)
                        {
                            #region Log Errors
                            binError = new BinCanError();
                            binError.header.uniqueid = rxd.NewUID;
                            binError[BinCanError.BinProp.InterfaceID] = binCAN.header.uniqueid;
                            rxd.Add(binError);
                            AddToLists(binError.header.uniqueid, BlockType.CANError);
                            #endregion
                        }
                        // With hardware filtering, filters are collected for the interface block.
                        // Without it, each filter becomes its own CAN message over IDLow..IDHigh,
                        // named by position.
                        List<CANFilter> hwFilterList = new List<CANFilter>();
                        for (int e = 0; e < canBus.FilterList.Count; e++)
                        {
                            CANFilter filter = canBus.FilterList[e];
                            if (canBus.UseHwFilters)
                                hwFilterList.Add(filter);
                            else
                            {
                                binMSG = rxd.AddCANMessage();
                                binMSG[BinCanMessage.BinProp.InterfaceUID] = binCAN.header.uniqueid;
                                binMSG[BinCanMessage.BinProp.CANFD_Option] = canBus.IsCanFD ? CanFDMessageType.FD_CAN : CanFDMessageType.NORMAL_CAN;
                                binMSG[BinCanMessage.BinProp.MessageIdentStart] = filter.IDLow;
                                binMSG[BinCanMessage.BinProp.MessageIdentEnd] = filter.IDHigh;
                                binMSG[BinCanMessage.BinProp.Name] = "Filter " + e.ToString();
                                AddToLists(binMSG.header.uniqueid, BlockType.CANMessage);
                            }
                        }
                        if (hwFilterList.Count > 0)
                        {
                            #region HW Filters
                            // Finds the interface by PhysicalNumber in rxd; AddCANBus has already
                            // added it above, so a match exists.
                            var binBase = rxd.Where(x => x.Value is BinCanInterface && canBus.Index == (x.Value as BinCanInterface)[BinCanInterface.BinProp.PhysicalNumber]).FirstOrDefault();
                            BinCanInterface canInterface = (BinCanInterface)binBase.Value;
                            canInterface[BinCanInterface.BinProp.FilterCount] = hwFilterList.Count;
                            // The five filter arrays are created with one slot per hardware filter
                            // and stay parallel: slot e of each describes filter e.
                            canInterface[BinCanInterface.BinProp.ID1] = new uint[hwFilterList.Count];
                            canInterface[BinCanInterface.BinProp.ID2] = new uint[hwFilterList.Count];
                            canInterface[BinCanInterface.BinProp.Accept] = new bool[hwFilterList.Count];
                            canInterface[BinCanInterface.BinProp.Extended] = new bool[hwFilterList.Count];
                            canInterface[BinCanInterface.BinProp.FilterType] = new FilterType[hwFilterList.Count];
                            // Hardware filters only narrow what the interface receives, so without
                            // Log All a catch-all message is still needed to store the accepted
                            // frames.
                            if (!canBus.LogAll)
                            {
                                binMSG = rxd.AddCANMessage();
                                binMSG[BinCanMessage.BinProp.InterfaceUID] = binCAN.header.uniqueid;
                                binMSG[BinCanMessage.BinProp.CANFD_Option] = canBus.IsCanFD ? CanFDMessageType.FD_CAN : CanFDMessageType.NORMAL_CAN;
                                binMSG[BinCanMessage.BinProp.MessageIdentStart] = 0;
                                binMSG[BinCanMessage.BinProp.MessageIdentEnd] = uint.MaxValue;
                                binMSG[BinCanMessage.BinProp.Name] = "Log All HW Filters";
                                AddToLists(binMSG.header.uniqueid, BlockType.CANMessage);
                            }
                            for (int e = 0; e < hwFilterList.Count; e++)
                            {
                                // ID2 holds IDHigh for a range filter and uint.MaxValue for a
                                // single-ID filter.
                                canInterface[BinCanInterface.BinProp.ID1][e] = hwFilterList[e].IDLow;
                                canInterface[BinCanInterface.BinProp.ID2][e] = (hwFilterList[e].IDLow == hwFilterList[e].IDHigh ? uint.MaxValue : hwFilterList[e].IDHigh);
                                // Stop filters become reject entries; all others accept.
                                canInterface[BinCanInterface.BinProp.Accept][e] = !hwFilterList[e].Stop;
                                // A low ID above 0xFFF is marked extended even if the filter is
                                // not, e.g. IDLow 0x18FEF100 gives true; otherwise the filter's
                                // own Extended flag is used.
                                canInterface[BinCanInterface.BinProp.Extended][e] = ((hwFilterList[e].IDLow > 0x00000FFF) ? true : hwFilterList[e].Extended);
                                canInterface[BinCanInterface.BinProp.FilterType][e] = (hwFilterList[e].IDLow == hwFilterList[e].IDHigh ? FilterType.CLASSIC : FilterType.RANGE);
                            }
                            #endregion
                        }
                        // Each J1939 filter becomes an extended, classic-CAN message with its PGN
                        // as a one-value ident range plus source and destination addresses. An
                        // extra boolean "Active" property is added to the block.
                        for (int e = 0; e < canBus.J1939Filters.Count; e++)
                        {
                            J1939Filter filter = canBus.J1939Filters[e];
                            #region J1939 HwFilters
                            binMSG = rxd.AddCANMessage();
                            binMSG.external.AddProperty("Active", typeof(bool));
                            binMSG[BinCanMessage.BinProp.InterfaceUID] = binCAN.header.uniqueid;
                            binMSG[BinCanMessage.BinProp.CANFD_Option] = CanFDMessageType.NORMAL_CAN;
                            binMSG[BinCanMessage.BinProp.isJ1939] = true;
                            binMSG[BinCanMessage.BinProp.MessageIdentStart] = filter.PGN;
                            binMSG[BinCanMessage.BinProp.MessageIdentEnd] = filter.PGN;
                            binMSG[BinCanMessage.BinProp.J1939Source] = filter.SourceAddress;
                            binMSG[BinCanMessage.BinProp.J1939Destination] = filter.DestinationAddress;
                            binMSG[BinCanMessage.BinProp.IsExtended] = true;
                            binMSG[BinCanMessage.BinProp.Name] = "J1939Filter " + e.ToString();
                            AddToLists(binMSG.header.uniqueid, BlockType.CANMessage);
                            #endregion
                        }
                        // Only DBC messages with at least one logged signal are exported: one CAN
                        // message per DBC message, then one signal block per logged signal, linked
                        // through MessageUID.
                        for (int e = 0; e < canBus.Blocks.Count; e++)
                        {
                            if (canBus.Blocks[e] is DbcBlock)
                            {
                                foreach (var dbcFile in (canBus.Blocks[e] as DbcBlock).Dbc.Messages.Where(r => r.Items.Any(s => s.Log)))
                                {
                                    binMSG = rxd.AddCANMessage();
                                    binMSG[BinCanMessage.BinProp.InterfaceUID] = binCAN.header.uniqueid;
                                    binMSG[BinCanMessage.BinProp.CANFD_Option] = canBus.IsCanFD ? CanFDMessageType.FD_CAN : CanFDMessageType.NORMAL_CAN;
                                    binMSG[BinCanMessage.BinProp.MessageIdentStart] = dbcFile.CANID;
                                    binMSG[BinCanMessage.BinProp.MessageIdentEnd] = dbcFile.CANID;
                                    binMSG[BinCanMessage.BinProp.Name] = dbcFile.Name;
                                    AddToLists(binMSG.header.uniqueid, BlockType.CANMessage);
                                    for (int n = 0; n < dbcFile.Items.Count; n++)
                                    {
                                        if (dbcFile.Items[n].Log)
                                        {
                                            dbc = dbcFile.Items[n];
                                            binTSignal = dbc.ToRxd(rxd.NewUID, rxd);
                                            binTSignal[BinCanSignal.BinProp.InputType] = SignalInputType.MESSAGE;
                                            binTSignal[BinCanSignal.BinProp.MessageUID] = binMSG.header.uniqueid;
                                        }
                                    }
                                }
                            }
                        }
                        // UDS single-event requests come first. The first one starts a new output
                        // chain (IsChild false) and creates the UDS block. Each request must get a
                        // response within 1000 with up to 5 attempts.
                        BinUDS binUDS = null;
                        for (int e = 0; e < (Project.Busses[i] as CANBus).SingleEventMsgs.Count; e++)
                        {
                            BinCanMessage binMsgOut = null;
                            OutputMessage msgOut = (Project.Busses[i] as CANBus).SingleEventMsgs[e];
                            msgOut.IsChild = e > 0;
                            binMsgOut = OutputMessageHelper.AddToRXD(msgOut, rxd, rxd.NewUID, (Project.Busses[i] as CANBus).RxdUID);
                            binMsgOut[BinCanMessage.BinProp.ResponseObligatory] = (byte)1;
                            binMsgOut[BinCanMessage.BinProp.ResponseTimeout] = (uint)1000;
                            binMsgOut[BinCanMessage.BinProp.ResponseAttempts] = (Byte)5;

                            #region UDS Block
                            if (e == 0)
                            {
                                binMsgOut[BinCanMessage.BinProp.ResponseObligatory] = (byte)1;
                                binUDS = AddUdsBlock(binMsgOut.header.uniqueid);
                            }

                            binMsgOut[BinCanMessage.BinProp.Protocol_Type] = Protocol_Type.UDS;
                            // The response message is found or created by RxIdent and set as this
                            // request's ResponseUID.
                            ushort uid = CanMsgUID(msgOut.RxIdent);
                            binMsgOut[BinCanMessage.BinProp.ResponseUID] = uid;
                            ExportOutputMessage(binMsgOut, msgOut);
                            // ExportOutputMessage sets OutputPeriodic for a parent, so this line
                            // makes every UDS request event-driven, including the first.
                            binMsgOut[BinCanMessage.BinProp.Direction] = DirectionType.OutputEvent;

                            // Only the first request that finds TesterMessageUID at 0 fills the
                            // session's module and tester messages. The tester message found or
                            // created for CanID is then turned into an event output named "Tester
                            // Ident".
                            if (binUDS[BinUDS.BinProp.TesterMessageUID] == 0)
                            {
                                binUDS[BinUDS.BinProp.ModuleMessageUID] = uid;
                                binUDS[BinUDS.BinProp.TesterMessageUID] = CanMsgUID(msgOut.CanID);

                                (rxd[binUDS[BinUDS.BinProp.TesterMessageUID]] as BinCanMessage)[BinCanMessage.BinProp.Direction] = DirectionType.OutputEvent;
                                (rxd[binUDS[BinUDS.BinProp.TesterMessageUID]] as BinCanMessage)[BinCanMessage.BinProp.Name] = "Tester Ident";
                            }
                            #endregion
                            AddToLists(binMsgOut.header.uniqueid, BlockType.CANMessage);
                        }
                        // Repeat requests follow the single-event ones in the same chain, and the
                        // last one links back to the first repeat request. Example: singles S0,S1
                        // and repeats R0,R1,R2 give S0→S1→R0→R1→R2→R0, so the repeat part cycles.
                        uint binMsgOutCyclicFirstID = 0;
                        for (int e = 0; e < (Project.Busses[i] as CANBus).RepeatEventMsgs.Count; e++)
                        {
                            OutputMessage msgOut = (Project.Busses[i] as CANBus).RepeatEventMsgs[e];
                            BinCanMessage binMsgOut = null;
                            msgOut.IsChild = e > 0 || (Project.Busses[i] as CANBus).SingleEventMsgs.Count > 0;
                            binMsgOut = OutputMessageHelper.AddToRXD(msgOut, rxd, rxd.NewUID, (Project.Busses[i] as CANBus).RxdUID);
                            binMsgOut[BinCanMessage.BinProp.ResponseTimeout] = (uint)1000;
                            if (e == 0)
                            {
                                binMsgOutCyclicFirstID = binMsgOut.header.uniqueid;
                                // The UDS block is created here only when no single-event request
                                // already created it.
                                if ((Project.Busses[i] as CANBus).SingleEventMsgs.Count == 0)
                                    binUDS = AddUdsBlock(binMsgOut.header.uniqueid);
                            }
                            ushort uid = CanMsgUID(msgOut.RxIdent);
                            binMsgOut[BinCanMessage.BinProp.ResponseUID] = uid;
                            ExportOutputMessage(binMsgOut, msgOut);
                            binMsgOut[BinCanMessage.BinProp.Direction] = DirectionType.OutputEvent;
                            binMsgOut[BinCanMessage.BinProp.Protocol_Type] = Protocol_Type.UDS;
                            // This runs after ExportOutputMessage, so it overrides any link set
                            // for the last repeat request and closes the loop.
                            if (e == (Project.Busses[i] as CANBus).RepeatEventMsgs.Count - 1)
                                binMsgOut[BinCanMessage.BinProp.NextOutputMessageID] = binMsgOutCyclicFirstID;

                            if (binUDS[BinUDS.BinProp.TesterMessageUID] == 0)
                            {
                                binUDS[BinUDS.BinProp.ModuleMessageUID] = uid;
                                binUDS[BinUDS.BinProp.TesterMessageUID] = CanMsgUID(msgOut.CanID);

                                (rxd[binUDS[BinUDS.BinProp.TesterMessageUID]] as BinCanMessage)[BinCanMessage.BinProp.Direction] = DirectionType.OutputEvent;
                                (rxd[binUDS[BinUDS.BinProp.TesterMessageUID]] as BinCanMessage)[BinCanMessage.BinProp.Name] = "Tester Ident";
                            }

                            AddToLists(binMsgOut.header.uniqueid, BlockType.CANMessage);
                        }
                    }
                }
                else if (Project.Busses[i] is ChannelBus)
                {
                    // Each channel input adds its block with a new UID and is registered for
                    // storage. Accelerometer and gyro add one block per axis, three each.
                    ChannelBus channelBus = Project.Busses[i] as ChannelBus;
                    foreach (DigitalIn digitalIn in channelBus.DigitalInList)
                        AddToLists(digitalIn.AddToRXD(rxd, rxd.NewUID).header.uniqueid, BlockType.Digital_Input);
                    foreach (Analog analog in channelBus.ADCList)
                        AddToLists(analog.AddToRXD(rxd, rxd.NewUID).header.uniqueid, BlockType.ADC);
                    if (channelBus.Accel != null)
                    {
                        for (int axis = 0; axis < 3; axis++)
                            AddToLists(channelBus.Accel.AddToRXD(rxd, rxd.NewUID, axis).header.uniqueid, BlockType.Accelerometer);
                    }
                    if (channelBus.Gyro != null)
                    {
                        for (int axis = 0; axis < 3; axis++)
                            AddToLists(channelBus.Gyro.AddToRXD(rxd, rxd.NewUID, axis).header.uniqueid, BlockType.Gyro);
                    }
                    foreach (GNSSItem gnssItem in channelBus.GNSSItems)
                    {
                        // The GNSS interface is created once, on the first GNSS item of the bus,
                        // and registered under the GNSSMessage type. On a Rexgen Pro its
                        // PhysicalNumber is set to 1.
                        if (binGNSS == null)
                        {
                            binGNSS = channelBus.GNSS.AddToRXD(rxd, rxd.NewUID);
                            AddToLists(binGNSS.header.uniqueid, BlockType.GNSSMessage);
                            if (ActiveRex.IsRexgenPro)
                                binGNSS[BinGNSSInterface.BinProp.PhysicalNumber] = 1;
                        }
                        BinGNSSMessage gnssMessage = gnssItem.AddToRXD(rxd, rxd.NewUID, binGNSS.header.uniqueid);
                        AddToLists(gnssMessage.header.uniqueid, BlockType.GNSSMessage);
                        // On a Rexgen Pro each GNSS message also gets its own USB input and SD
                        // output link.
                        if (ActiveRex.IsRexgenPro)
                            AddRexgenProGNSS(rxd, gnssMessage);
                    }
                    foreach (Tc tc in channelBus.TcList)
                        AddToLists(tc.AddToRXD(rxd, rxd.NewUID).header.uniqueid, BlockType.TC);
                }
                else if (Project.Busses[i] is CustomBus)
                {
                    // Custom messages are exported in four passes, one per CAN index, each bound
                    // to that index's interface UID. A child follows its last parent's CanN flag,
                    // so the list must start with a parent; parentMsg would otherwise be null.
                    CustomBus customBus = Project.Busses[i] as CustomBus;
                    OutputMessage parentMsg = null;
                    foreach (OutputMessage msg in customBus.CanMessages)
                    {
                        if (!msg.IsChild)
                            parentMsg = msg;
                        if (parentMsg.Can0)
                            ExportOutputMessage(OutputMessageHelper.AddToRXD(msg, rxd, rxd.NewUID, binCAN0_UID), msg);
                    }
                    foreach (OutputMessage msg in customBus.CanMessages)
                    {
                        if (!msg.IsChild)
                            parentMsg = msg;
                        if (parentMsg.Can1)
                            ExportOutputMessage(OutputMessageHelper.AddToRXD(msg, rxd, rxd.NewUID, binCAN1_UID), msg);
                    }
                    foreach (OutputMessage msg in customBus.CanMessages)
                    {
                        if (!msg.IsChild)
                            parentMsg = msg;
                        if (parentMsg.Can2)
                            ExportOutputMessage(OutputMessageHelper.AddToRXD(msg, rxd, rxd.NewUID, binCAN2_UID), msg);
                    }
                    foreach (OutputMessage msg in customBus.CanMessages)
                    {
                        if (!msg.IsChild)
                            parentMsg = msg;
                        if (parentMsg.Can3)
                            ExportOutputMessage(OutputMessageHelper.AddToRXD(msg, rxd, rxd.NewUID, binCAN3_UID), msg);
                    }
                    // Internal channels get all four interface UIDs, indexed by CAN number.
                    if (customBus.InternalParams.Count > 0)
                        AddInternalChannels(binCAN0_UID, binCAN1_UID, binCAN2_UID, binCAN3_UID, customBus);
                }
                else if (Project.Busses[i] is LinBus)
                {
                    LinBus linBus = Project.Busses[i] as LinBus;
                    // A LIN interface is added only when there is something to log or a schedule
                    // table exists.
                    if (linBus.LogAll || linBus.Messages.Count != 0 || Globals.MainProject.LinTable != null)
                    {
                        BinLinInterface binLin = linBus.AddToRXD(rxd, rxd.NewUID);
                        if (linBus.LogAll)
                        {
                            // The catch-all LIN message covers idents up to 64 with DLC 8.
                            BinLinMessage logAllMsg = new LinMessage() { DLC = 8, IdentEnd = 64, Name = "Log All" }.AddToRXD(rxd, rxd.NewUID);
                            logAllMsg[BinLinMessage.BinProp.InterfaceID] = binLin.header.uniqueid;
                            AddToLists(logAllMsg.header.uniqueid, BlockType.LINMessage);
                        }
                        foreach (LinMessage linMessage in linBus.Messages)
                        {
                            BinLinMessage binLinMsg = linMessage.AddToRXD(rxd, rxd.NewUID);
                            binLinMsg[BinLinMessage.BinProp.InterfaceID] = binLin.header.uniqueid;
                            AddToLists(binLinMsg.header.uniqueid, BlockType.LINMessage);
                        }
                        // Schedule table slots are added as LIN messages on the same interface but
                        // are not registered for storage.
                        if (Globals.MainProject.LinTable != null)
                            AddLinTable(binLin.header.uniqueid);
                    }
                }
            }
            #endregion
            #region Internal config
            // The FTP block needs both settings and UseFtp. Mobile and Wi-Fi blocks are added in
            // this section only when FTP is in use as well, and Wi-Fi storage is switched to FTP
            // first.
            if (Project.Logger.FtpSettings != null)
            {
                if (Project.Logger.UseFtp)
                    Project.Logger.FtpSettings.AddToRXD(rxd, rxd.NewUID);
            }
            if (Project.Logger.MobileSettings != null)
            {
                if (Project.Logger.UseMobile)
                {
                    if (Project.Logger.UseFtp)
                        Project.Logger.MobileSettings.AddToRXD(rxd, rxd.NewUID);
                }
            }
            if (Project.Logger.WiFiSettings != null)
            {
                if (Project.Logger.UseWiFi)
                {
                    // Set before the Wi-Fi block is exported, so this block carries FTP storage.
                    Project.Logger.WiFiSettings.StorageType = RemoteStorageType.FTP;
                    if (Project.Logger.UseFtp)
                        Project.Logger.WiFiSettings.AddToRXD(rxd, rxd.NewUID);
                }
            }
            // With S3 enabled, mobile (if used) and Wi-Fi (if used, now with S3 storage) are added
            // again with new UIDs, then the S3 block. With FTP and S3 both active, each of those
            // settings therefore produces two blocks.
            if (Project.Logger.S3Settings != null)
            {
                if (Project.Logger.S3Settings.Enabled)
                {
                    if (Project.Logger.MobileSettings != null)
                    {
                        if (Project.Logger.UseMobile)
                            Project.Logger.MobileSettings.AddToRXD(rxd, rxd.NewUID);
                    }
                    if (Project.Logger.WiFiSettings != null)
                    {
                        if (Project.Logger.UseWiFi)
                        {
                            Project.Logger.WiFiSettings.StorageType = RemoteStorageType.S3;
                            Project.Logger.WiFiSettings.AddToRXD(rxd, rxd.NewUID);
                        }
                    }
                    Project.Logger.S3Settings.AddToRXD(rxd, rxd.NewUID);
                }
            }
            #endregion
            #region Triggers
            // Each trigger works on the first SD interface found, which is the main one since it
            // was added first. Its Enable or Disable UID ends up pointing at the trigger.
            for (int n = 0; n < Globals.MainProject.Triggers.Count; n++)
            {
                binSD = (BinSDInterface)BinBaseByType(BlockType.SDInterface);
                binUSB = (BinUsbInterface)BinBaseByType(BlockType.USBInterface);
                uint messageID = 0;
                CANBus canBus;
                Trigger trgObj = Globals.MainProject.Triggers[n];
                // The trigger's bus needs a CAN interface. If the bus loop skipped it, one is
                // built from the project bus here and then fetched back from rxd by
                // PhysicalNumber.
                canBus = CANBusByIdx(trgObj.Condition.Bus.Index);
                binCAN = (BinCanInterface)GetBinCanInterface(trgObj.Condition.Bus.Index);
                if (binCAN == null)
                {
                    binCAN = new BinCanInterface();
                    binCAN.header.uniqueid = rxd.NewUID;
                    AddCANBus(ref binCAN, canBus);
                    binCAN = (BinCanInterface)GetBinCanInterface(trgObj.Condition.Bus.Index);
                }
                #region Trigger
                trigger = new BinTrigger();
                trigger.header.uniqueid = rxd.NewUID;
                trigger[BinTrigger.BinProp.Name] = trgObj.Name;
                trigger[BinTrigger.BinProp.KeepActiveTime] = 0;
                trigger[BinTrigger.BinProp.DoNotActivateTimeout] = trgObj.DoNotActivateTimeout;
                trigger[BinTrigger.BinProp.OperatorCondition] = 0;
                trigger[BinTrigger.BinProp.InputUID1] = (ushort)0;
                trigger[BinTrigger.BinProp.InputUID2] = (ushort)0;
                // A DM1 trigger watches a J1939 DM block on the given source. Both trigger inputs
                // point at that block, and it reads a J1939 message registered for storage. The DM
                // block is added only after its InputUID is set.
                if (trgObj.Condition.Type == TriggerType.ByDM1)
                {
                    BinJ1939DM j1939DM = new BinJ1939DM();
                    j1939DM.header.uniqueid = rxd.NewUID;
                    j1939DM[BinJ1939DM.BinProp.DMType] = DMTypeEnum.DM1;
                    j1939DM[BinJ1939DM.BinProp.Source] = (trgObj.Condition as TriggerByDM1).SourceAddress;
                    trigger[BinTrigger.BinProp.InputUID1] = j1939DM.header.uniqueid;
                    trigger[BinTrigger.BinProp.InputUID2] = j1939DM.header.uniqueid;
                    trigger[BinTrigger.BinProp.OperatorCondition] = (trgObj.Condition as TriggerByDM1).Condition;
                    binMSG = rxd.AddCANMessage();
                    binMSG[BinCanMessage.BinProp.InterfaceUID] = binCAN.header.uniqueid;
                    binMSG[BinCanMessage.BinProp.CANFD_Option] = CanFDMessageType.NORMAL_CAN;
                    binMSG[BinCanMessage.BinProp.isJ1939] = true;
                    binMSG[BinCanMessage.BinProp.IsExtended] = true;
                    binMSG[BinCanMessage.BinProp.MessageIdentStart] = 0x00FECA;
                    binMSG[BinCanMessage.BinProp.MessageIdentEnd] = 0x00FECA;
                    binMSG[BinCanMessage.BinProp.J1939Source] = (trgObj.Condition as TriggerByDM1).SourceAddress;
                    binMSG[BinCanMessage.BinProp.J1939Destination] = 0xFF;
                    binMSG[BinCanMessage.BinProp.Name] = "J1939Filter For Trigger DM1";
                    AddToLists(binMSG.header.uniqueid, BlockType.CANMessage);
                    j1939DM[BinJ1939DM.BinProp.InputUID] = binMSG.header.uniqueid;
                    rxd.Add(j1939DM);
                }
                else if (trgObj.Condition.Type == TriggerType.ByDigital)
                {
                    foreach (BinDigitalIn digitalIn in rxd.Where(x => x.Value is BinDigitalIn).Select(x => x.Value as BinDigitalIn).ToList())
                    {
                        if (digitalIn[BinDigitalIn.BinProp.PhysicalNumber] == (trgObj.Condition as TriggerByDigital).PhysicalNumber)
                        {
                            trigger[BinTrigger.BinProp.InputUID1] = digitalIn.header.uniqueid;
                            trigger[BinTrigger.BinProp.InputUID2] = digitalIn.header.uniqueid;
                            trigger[BinTrigger.BinProp.OperatorCondition] = (trgObj.Condition as TriggerByDigital).Condition;
                            break;
                        }
                    }
                }
                else
                {
                    // Starts as a catch-all message on the trigger's interface, then is narrowed
                    // to one CAN ID or to the parameter's DBC message. This message is not
                    // registered for storage.
                    binMSG = rxd.AddCANMessage();
                    binMSG[BinCanMessage.BinProp.MessageIdentEnd] = uint.MaxValue;
                    binMSG[BinCanMessage.BinProp.InterfaceUID] = binCAN.header.uniqueid;
                    binMSG[BinCanMessage.BinProp.CANFD_Option] = canBus.IsCanFD ? CanFDMessageType.FD_CAN : CanFDMessageType.NORMAL_CAN;
                    if (trgObj.Condition.Type == TriggerType.ByCANId)
                    {
                        messageID = (trgObj.Condition as TriggerByCANId).CANId;
                        binMSG[BinCanMessage.BinProp.MessageIdentStart] = messageID;
                        binMSG[BinCanMessage.BinProp.MessageIdentEnd] = messageID;
                        trigger[BinTrigger.BinProp.InputUID1] = binMSG.header.uniqueid;
                    }
                    // Compares a signal decoded from the trigger message (input 1) against a new
                    // constant holding the threshold (input 2), using the condition's operator.
                    if (trgObj.Condition.Type == TriggerType.ByParameter)
                    {
                        DbcMessage message = null;
                        if ((trgObj.Condition as TriggerByParameter).Parent is DbcMessage)
                        {
                            message = (trgObj.Condition as TriggerByParameter).Parent as DbcMessage;
                            binMSG[BinCanMessage.BinProp.MessageIdentStart] = message.CANID;
                            binMSG[BinCanMessage.BinProp.MessageIdentEnd] = message.CANID;
                            binMSG[BinCanMessage.BinProp.Name] = message.Name;
                        }

                        dbc = null;
                        if ((trgObj.Condition as TriggerByParameter).Parameter is DbcItem)
                        {
                            dbc = (trgObj.Condition as TriggerByParameter).Parameter as DbcItem;
                        }
                        triggerConstant = AddConstant();
                        triggerConstant[BinConstant.BinProp.Value] = (trgObj.Condition as TriggerByParameter).Value;
                        binTSignal = dbc.ToRxd(rxd.NewUID, rxd);
                        binTSignal[BinCanSignal.BinProp.InputType] = SignalInputType.MESSAGE;
                        binTSignal[BinCanSignal.BinProp.MessageUID] = binMSG.header.uniqueid;
                        trigger[BinTrigger.BinProp.InputUID1] = binTSignal.header.uniqueid;
                        trigger[BinTrigger.BinProp.InputUID2] = triggerConstant.header.uniqueid;
                        trigger[BinTrigger.BinProp.OperatorCondition] = (trgObj.Condition as TriggerByParameter).Condition;
                    }
                }
                #endregion
                // Only one enable and one disable UID exist: a later trigger with the same action
                // replaces the earlier one's UID.
                if (trgObj.Action == TriggerAction.StartLogging)
                    binSD[BinSDInterface.BinProp.EnableUID] = trigger.header.uniqueid;
                else
                    binSD[BinSDInterface.BinProp.DisableUID] = trigger.header.uniqueid;
                rxd.Add(trigger);
                // The LED gets the trigger UID for its active or inactive input according to the
                // action, then adds its own block.
                if (trgObj.Led.UseLed)
                {
                    if (trgObj.Action == TriggerAction.StartLogging)
                        trgObj.Led.InputUIDActive = trigger.header.uniqueid;
                    else
                        trgObj.Led.InputUIDDeactive = trigger.header.uniqueid;
                    trgObj.Led.AddToRXD(rxd, rxd.NewUID);
                }
            }
            #endregion
            #region Snapshots
            // Snapshot groups add their own DAQ, file, message and signal blocks.
            if (Project.Snapshots.Count > 0)
            {
                AddSnapshots(rxd);
            }
            #endregion
            #region MessageLists
            // Every registered source gets an SD message to the main SD interface. CAN and LIN
            // messages also copy their ident range; the other types keep the full default range. A
            // UID whose block is of none of these types gets nothing.
            binSD = (BinSDInterface)BinBaseByType(BlockType.SDInterface);
            if (binSD != null)
            {
                foreach (KeyValuePair<ushort, BlockType> item in UIDMessageListSD)
                {
                    BinBase messageUID = BinBaseByUID(item.Key);
                    if (messageUID is BinCanMessage)
                    {
                        binMSG = (BinCanMessage)messageUID;
                        BinSDMessage sdMessage = AddSDMessage();
                        sdMessage[BinSDMessage.BinProp.InterfaceUID] = binSD.header.uniqueid;
                        sdMessage[BinSDMessage.BinProp.InputMessageUID] = binMSG.header.uniqueid;
                        sdMessage[BinSDMessage.BinProp.MessageIdentStart] = binMSG[BinCanMessage.BinProp.MessageIdentStart];
                        sdMessage[BinSDMessage.BinProp.MessageIdentEnd] = binMSG[BinCanMessage.BinProp.MessageIdentEnd];
                    }
                    if (messageUID is BinCanError)
                    {
                        binError = (BinCanError)messageUID;
                        BinSDMessage sdMessage = AddSDMessage();
                        sdMessage[BinSDMessage.BinProp.InterfaceUID] = binSD.header.uniqueid;
                        sdMessage[BinSDMessage.BinProp.InputMessageUID] = binError.header.uniqueid;
                    }
                    if (messageUID is BinDigitalIn)
                    {
                        BinSDMessage sdMessage = AddSDMessage();
                        sdMessage[BinSDMessage.BinProp.InterfaceUID] = binSD.header.uniqueid;
                        sdMessage[BinSDMessage.BinProp.InputMessageUID] = (messageUID as BinDigitalIn).header.uniqueid;

                    }
                    if (messageUID is BinADC)
                    {
                        BinSDMessage sdMessage = AddSDMessage();
                        sdMessage[BinSDMessage.BinProp.InterfaceUID] = binSD.header.uniqueid;
                        sdMessage[BinSDMessage.BinProp.InputMessageUID] = (messageUID as BinADC).header.uniqueid;
                    }
                    if (messageUID is BinAccelerometer)
                    {
                        BinSDMessage sdMessage = AddSDMessage();
                        sdMessage[BinSDMessage.BinProp.InterfaceUID] = binSD.header.uniqueid;
                        sdMessage[BinSDMessage.BinProp.InputMessageUID] = (messageUID as BinAccelerometer).header.uniqueid;
                    }
                    if (messageUID is BinGyro)
                    {
                        BinSDMessage sdMessage = AddSDMessage();
                        sdMessage[BinSDMessage.BinProp.InterfaceUID] = binSD.header.uniqueid;
                        sdMessage[BinSDMessage.BinProp.InputMessageUID] = (messageUID as BinGyro).header.uniqueid;
                    }
                    if (messageUID is BinGNSSMessage)
                    {
                        BinSDMessage sdMessage = AddSDMessage();
                        sdMessage[BinSDMessage.BinProp.InterfaceUID] = binSD.header.uniqueid;
                        sdMessage[BinSDMessage.BinProp.InputMessageUID] = (messageUID as BinGNSSMessage).header.uniqueid;
                    }
                    if (messageUID is BinLinMessage)
                    {
                        BinSDMessage sdMessage = AddSDMessage();
                        sdMessage[BinSDMessage.BinProp.InterfaceUID] = binSD.header.uniqueid;
                        sdMessage[BinSDMessage.BinProp.InputMessageUID] = (messageUID as BinLinMessage).header.uniqueid;
                        sdMessage[BinSDMessage.BinProp.MessageIdentStart] = (messageUID as BinLinMessage)[BinLinMessage.BinProp.MessageIdentStart];
                        sdMessage[BinSDMessage.BinProp.MessageIdentEnd] = (messageUID as BinLinMessage)[BinLinMessage.BinProp.MessageIdentEnd];
                    }
                }
            }
            // The same pass for USB, driven by UIDMessageListUSB, which is empty unless live data
            // is supported.
            binUSB = (BinUsbInterface)BinBaseByType(BlockType.USBInterface);
            if (binUSB != null)
            {
                foreach (KeyValuePair<ushort, BlockType> item in UIDMessageListUSB)
                {
                    BinBase messageUID = BinBaseByUID(item.Key);
                    if (messageUID is BinCanMessage)
                    {
                        binMSG = (BinCanMessage)messageUID;
                        BinUsbMessage usbMessage = AddUSBMessage();
                        usbMessage[BinUsbMessage.BinProp.InterfaceUID] = binUSB.header.uniqueid;
                        usbMessage[BinUsbMessage.BinProp.InputUID] = binMSG.header.uniqueid;
                        usbMessage[BinUsbMessage.BinProp.MessageIdentStart] = binMSG[BinCanMessage.BinProp.MessageIdentStart];
                        usbMessage[BinUsbMessage.BinProp.MessageIdentEnd] = binMSG[BinCanMessage.BinProp.MessageIdentEnd];

                    }
                    if (messageUID is BinCanError)
                    {
                        binError = (BinCanError)messageUID;
                        BinUsbMessage usbMessage = AddUSBMessage();
                        usbMessage[BinUsbMessage.BinProp.InterfaceUID] = binUSB.header.uniqueid;
                        usbMessage[BinUsbMessage.BinProp.InputUID] = binError.header.uniqueid;

                    }
                    if (messageUID is BinDigitalIn)
                    {
                        BinUsbMessage usbMessage = AddUSBMessage();
                        usbMessage[BinUsbMessage.BinProp.InterfaceUID] = binUSB.header.uniqueid;
                        usbMessage[BinUsbMessage.BinProp.InputUID] = (messageUID as BinDigitalIn).header.uniqueid;

                    }
                    if (messageUID is BinADC)
                    {
                        BinUsbMessage usbMessage = AddUSBMessage();
                        usbMessage[BinUsbMessage.BinProp.InterfaceUID] = binUSB.header.uniqueid;
                        usbMessage[BinUsbMessage.BinProp.InputUID] = (messageUID as BinADC).header.uniqueid;

                    }
                    if (messageUID is BinAccelerometer)
                    {
                        BinUsbMessage usbMessage = AddUSBMessage();
                        usbMessage[BinUsbMessage.BinProp.InterfaceUID] = binUSB.header.uniqueid;
                        usbMessage[BinUsbMessage.BinProp.InputUID] = (messageUID as BinAccelerometer).header.uniqueid;

                    }
                    if (messageUID is BinGyro)
                    {
                        BinUsbMessage usbMessage = AddUSBMessage();
                        usbMessage[BinUsbMessage.BinProp.InterfaceUID] = binUSB.header.uniqueid;
                        usbMessage[BinUsbMessage.BinProp.InputUID] = (messageUID as BinGyro).header.uniqueid;

                    }
                    if (messageUID is BinGNSSMessage)
                    {
                        BinUsbMessage usbMessage = AddUSBMessage();
                        usbMessage[BinUsbMessage.BinProp.InterfaceUID] = binUSB.header.uniqueid;
                        usbMessage[BinUsbMessage.BinProp.InputUID] = (messageUID as BinGNSSMessage).header.uniqueid;

                    }
                    if (messageUID is BinLinMessage)
                    {
                        BinUsbMessage usbMessage = AddUSBMessage();
                        usbMessage[BinUsbMessage.BinProp.InterfaceUID] = binUSB.header.uniqueid;
                        usbMessage[BinUsbMessage.BinProp.InputUID] = (messageUID as BinLinMessage).header.uniqueid;
                        usbMessage[BinUsbMessage.BinProp.MessageIdentStart] = (messageUID as BinLinMessage)[BinLinMessage.BinProp.MessageIdentStart];
                        usbMessage[BinUsbMessage.BinProp.MessageIdentEnd] = (messageUID as BinLinMessage)[BinLinMessage.BinProp.MessageIdentEnd];
                    }
                }
            }
            #endregion
            // The text and XML copies are written only for a full export; the binary is always
            // written. rxd.Clear runs last because ToTXT and ToXML read the blocks.
            if (!saveOnlyRxc)
            {
                ToTXT(txtFile);
                rxd.ToXML(xmlFile);
            }
            rxd.ToRXD(binFile, true);
            rxd.Clear();
        }
        /// <summary>
        /// adds CAN messages for rexgen pro to have a serial interface and to make it easier to implement GNSS (which uses the Rexgen Pro serial) only when activated
        /// </summary>
        /// <param name="rxd"></param>
        /// <param name="gnss"></param>
        private static void AddRexgenProGNSS(BinRXD rxd, BinGNSSMessage gnss)
        {
            // CAN-in Rex Fake:
            BinUsbMessage usbMessage = AddUSBMessage();
            // A USB input message on the interface with literal UID 3 becomes the GNSS message's
            // source.
            usbMessage[BinUsbMessage.BinProp.Direction] = DirectionType.Input;
            usbMessage[BinUsbMessage.BinProp.InterfaceUID] = (ushort)3;
            gnss[BinGNSSMessage.BinProp.InputUID] = usbMessage.header.uniqueid;

            // CAN-out: SD-GNSS-Message:
            BinSDMessage sdMessage = AddSDMessage();
            // An SD message on the interface with literal UID 2 stores the GNSS message; both UIDs
            // are fixed, not looked up.
            sdMessage[BinSDMessage.BinProp.InputMessageUID] = gnss.header.uniqueid;
            sdMessage[BinSDMessage.BinProp.InterfaceUID] = (ushort)2;
        }
        /// <summary>
        /// returns the UID of the input CAN message with the given ident, or 0 if there is none
        /// </summary>
        /// <param name="rxd"></param>
        /// <param name="rxIdent"></param>
        /// <returns></returns>
        private static ushort GetCanMsgUID(BinRXD rxd, uint rxIdent)
        {
            // Matches on MessageIdentStart only and requires Input direction. With no match,
            // FirstOrDefault returns a default pair whose Value is null, which gives 0.
            var message = rxd.Where(x => x.Value is BinCanMessage && (x.Value as BinCanMessage)[BinCanMessage.BinProp.MessageIdentStart] == rxIdent && ((x.Value as BinCanMessage)[BinCanMessage.BinProp.Direction] == DirectionType.Input)).FirstOrDefault();
            if (message.Value == null)
                return 0;
            else
                return ((BinCanMessage)message.Value).header.uniqueid;
        }
        /// <summary>
        /// Each snapshot group becomes a DAQ block plus a JSON file block fed by it. UploadRate is
        /// multiplied by 1000, e.g. 5 becomes 5000. Each DBC signal in the group gets a signal
        /// block and a DAQ item. Items that are not DbcItem are skipped.
        /// </summary>
        private static void AddSnapshots(BinRXD rxd)
        {
            // Keyed by SourceCan followed by CANID as text, e.g. CAN 1 and ID 256 give "1256". A
            // message shared by several snapshots is added to rxd once and reused.
            Dictionary<string, BinCanMessage> canMessageList = new Dictionary<string, BinCanMessage>(); //messages can be logged multiple times, so we need to keep track

            foreach (var snapshotGroup in Project.Snapshots)
            {
                BinDAQ binDAQ = new BinDAQ();
                binDAQ.header.uniqueid = rxd.NewUID;
                rxd.Add(binDAQ); //Add to bin

                binDAQ[BinDAQ.BinProp.Number] = 0; //Unused Property
                binDAQ[BinDAQ.BinProp.SamplingRate] = snapshotGroup.SamplingRate;
                //Create a file section where we dump our snapshots to.
                BinDaqFile binDaqFile = new BinDaqFile();
                binDaqFile.header.uniqueid = rxd.NewUID;
                binDaqFile[BinDaqFile.BinProp.Name] = snapshotGroup.FileName;
                binDaqFile[BinDaqFile.BinProp.NameSize] = binDaqFile[BinDaqFile.BinProp.Name].Length;
                binDaqFile[BinDaqFile.BinProp.FileType] = BinDaqFile.FileType.JSON;
                binDaqFile[BinDaqFile.BinProp.InputTypeID] = 36;
                binDaqFile[BinDaqFile.BinProp.InputUID] = binDAQ.header.uniqueid;
                binDaqFile[BinDaqFile.BinProp.UploadRate] = snapshotGroup.UploadRate * 1000;
                rxd.Add(binDaqFile);
                foreach (var snapshot in snapshotGroup.Snapshots)
                {
                    if (snapshot.Item is DbcItem)
                    {
                        DbcItem dbcItem = snapshot.Item as DbcItem;
                        DbcMessage message = dbcItem.Parent;

                        BinCanMessage binCanMessage;
                        string cacheID = $"{snapshot.SourceCan}{message.CANID}";
                        //Check is message has already been added
                        if (canMessageList.ContainsKey($"{snapshot.SourceCan}{message.CANID}"))
                        {
                            binCanMessage = canMessageList[cacheID];
                        }
                        else
                        {
                            //Add message
                            binCanMessage = message.ToRxd(rxd, rxd.NewUID, GetCanInterfaceUid(snapshot.SourceCan, rxd));
                            canMessageList.Add(cacheID, binCanMessage);
                        }

                        BinCanSignal binCanSignal = dbcItem.ToRxd(rxd.NewUID, rxd);
                        //Attach to message
                        binCanSignal[BinCanSignal.BinProp.InputType] = SignalInputType.MESSAGE;
                        binCanSignal[BinCanSignal.BinProp.MessageUID] = binCanMessage.header.uniqueid;
                        BinDAQItem daqItem = new BinDAQItem();
                        daqItem.header.uniqueid = rxd.NewUID;
                        daqItem[BinDAQItem.BinProp.Name] = dbcItem.Name;
                        daqItem[BinDAQItem.BinProp.NameSize] = dbcItem.Name.Length;
                        daqItem[BinDAQItem.BinProp.DAQID] = binDAQ.header.uniqueid; //Add to already created snapshot
                        daqItem[BinDAQItem.BinProp.InputUID] = binCanSignal.header.uniqueid;
                        rxd.Add(daqItem);
                    }
                }
            }
        }
        /// <summary>
        /// Any index other than 0, 1 or 2 reads the CAN3 flag.
        /// </summary>
        private static bool UseCANDownsampling(byte canIndex)
        {
            if (canIndex == 0)
                return SDCard.DownsamplingCAN0;
            else if (canIndex == 1)
                return SDCard.DownsamplingCAN1;
            else if (canIndex == 2)
                return SDCard.DownsamplingCAN2;
            else
                return SDCard.DownsamplingCAN3;
        }
        private static void AddInternalChannels(ushort binCAN0_UID, ushort binCAN1_UID, ushort binCAN2_UID, ushort binCAN3_UID, CustomBus bus)
        {
            // Array position equals CAN index, so internal parameters can pick their interface by
            // number.
            uint[] uids = new uint[] { binCAN0_UID, binCAN1_UID, binCAN2_UID, binCAN3_UID };
            foreach (var internalParam in bus.InternalParams)
            {
                internalParam.AddToRXD(rxd, uids);
            }
        }
        /// <summary>
        /// Builds the SD interface block without adding it; callers add it. Pre/post log time, the
        /// while-active flag and create-new come from the triggers, and Enable/DisableUID start at
        /// 0 until triggers set them.
        /// </summary>
        private static BinSDInterface AddSDInterface()
        {
            return new BinSDInterface()
            {
                header = { type = BlockType.SDInterface, uniqueid = rxd.NewUID },
                [BinSDInterface.BinProp.MaxLogSize] = SDCard.MaxLogSize,
                [BinSDInterface.BinProp.MaxLogTime] = SDCard.MaxLogTime,
                [BinSDInterface.BinProp.LogFormat] = (byte)0, //Unused
                [BinSDInterface.BinProp.PreLogTime] = GetLogTime(true),
                [BinSDInterface.BinProp.PostLogTime] = GetLogTime(false),
                [BinSDInterface.BinProp.IsPostTimeFromEnableStart] = !(GetWhileActive()), //reversed with while active
                [BinSDInterface.BinProp.NumberOfLogs] = (byte)0,
                [BinSDInterface.BinProp.IsEnableCreateNewLog] = GetCreateNew(),
                [BinSDInterface.BinProp.InitialEnableState] = SDCard.InitialEnableState,
                [BinSDInterface.BinProp.EnableUID] = (uint)0,
                [BinSDInterface.BinProp.DisableUID] = (uint)0
            };
        }
        /// <summary>
        /// Adds a GNSS interface with the given sampling rate and a new UID to rxd.
        /// </summary>
        private static BinGNSSInterface AddGnssInterface(int sampleRate)
        {
            BinGNSSInterface binGNSS = new BinGNSSInterface();
            binGNSS.header.uniqueid = rxd.NewUID;
            binGNSS[BinGNSSInterface.BinProp.SamplingRate] = sampleRate;
            rxd.Add(binGNSS);
            return binGNSS;
        }
        /// <summary>
        /// True when any snapshot in any group reads from this CAN index.
        /// </summary>
        private static bool HasSnapshots(int canIndex)
        {
            if (Project.Snapshots.Any(x => x.Snapshots.Any(y => y.SourceCan == canIndex)))
                return true;
            else
                return false;
        }
        private static bool HasUDS(byte canIndex)
        {
            CANBus canBus = Project.GetBus(BusType.Can, canIndex) as CANBus;
            // If no CAN bus has this index, both null-conditional comparisons are false and the
            // result is false.
            if (canBus?.SingleEventMsgs.Count > 0 || canBus?.RepeatEventMsgs.Count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// True when any custom bus has an output message or internal parameter flagged for this
        /// CAN index. Indexes above 3 always give false.
        /// </summary>
        private static bool HasOutputMessages(int canIndex)
        {
            for (int i = 0; i < Project.Busses.Count; i++)
            {
                if (Project.Busses[i] is CustomBus)
                {
                    var customBus = Project.Busses[i] as CustomBus;
                    foreach (OutputMessage msg in customBus.CanMessages)
                    {
                        if (canIndex == 0 && msg.Can0)
                            return true;
                        else if (canIndex == 1 && msg.Can1)
                            return true;
                        else if (canIndex == 2 && msg.Can2)
                            return true;
                        else if (canIndex == 3 && msg.Can3)
                            return true;
                    }
                    foreach (InternalParam param in customBus.InternalParams)
                    {
                        if (canIndex == 0 && param.Can0)
                            return true;
                        else if (canIndex == 1 && param.Can1)
                            return true;
                        else if (canIndex == 2 && param.Can2)
                            return true;
                        else if (canIndex == 3 && param.Can3)
                            return true;
                    }
                }
            }
            return false;
        }
        private static void AddLinTable(ushort LinInterfaceID)
        {
            LdfTable table = Globals.MainProject.LinTable;
            // Each slot becomes a LIN message with its 1-based position in ScheduleTablePos.
            // FrameID is cast to byte, so only its low 8 bits are kept.
            for (int i = 0; i < table.SlotCount; i++)
            {
                LinMessage message = new LinMessage()
                {
                    Delay = table.Slots[i].Delay,
                    DLC = table.Slots[i].DLC,
                    IdentStart = (byte)table.Slots[i].FrameID,
                    IdentEnd = (byte)table.Slots[i].FrameID,
                    ScheduleTablePos = (ushort)(i + 1),
                    Name = table.Slots[i].Frame
                };
                var binMsg = message.AddToRXD(rxd, rxd.NewUID);
                binMsg[BinLinMessage.BinProp.InterfaceID] = LinInterfaceID;
            }
        }
        /// <summary>
        /// Returns the UID of the first CAN interface with this PhysicalNumber, or 0 when none has
        /// been added.
        /// </summary>
        private static ushort GetCanInterfaceUid(byte canIndex, BinRXD rxd)
        {
            foreach (var binBase in rxd)
            {
                if (binBase.Value.BinType == BlockType.CANInterface)
                {
                    if ((binBase.Value as BinCanInterface)[BinCanInterface.BinProp.PhysicalNumber] == canIndex)
                        return (binBase.Value as BinCanInterface).header.uniqueid;
                }
            }
            return 0; //should be Error since we always expect a value here
        }
        /// <summary>
        /// Appends a hex dump to ms: uppercase byte pairs separated by spaces, 16 per line.
        /// Continuation lines are indented to the label's width. Null data writes nothing, not even
        /// the label.
        /// </summary>
        internal static void AddBytes(MemoryStream ms, byte[] data, string header = "")
        {
            if (data == null) return;
            string[] arr = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };
            string sb;
            string eb;
            byte c;
            byte j = 1;
            int maxLen;
            int count = data.Length;
            var str = header + " : ";
            // An empty header uses the "Data: " label, which is six characters, so continuation
            // lines get six spaces.
            if (header == "") str = "Data: ";
            maxLen = str.Length;
            for (int i = 0; i < count; i++)
            {
                c = data[i];
                // Each byte is split into its high and low nibble and looked up in the digit
                // table, e.g. 0x3C gives "3" and "C".
                eb = arr[c >> 4];
                sb = arr[c & 15];
                str = str + eb + sb + " ";
                j++;
                // j starts at 1 and is incremented after each byte, so it passes 16 after every
                // 16th byte. Example: 20 bytes give 16 on the first line and 4 on an indented
                // second line.
                if (j > 16)
                {
                    str = str + EndLine;
                    for (int n = 1; n <= maxLen; n++)
                        str = str + " ";
                    j = 1;
                }
            }
            data = System.Text.Encoding.ASCII.GetBytes(str);
            ms.Write(data, 0, data.Length);
            // The raw "Data:" dump ends with a blank line to separate blocks; a labelled property
            // dump ends with one line break.
            str = header == "" ? EndLine + EndLine : EndLine;
            data = System.Text.Encoding.ASCII.GetBytes(str);
            ms.Write(data, 0, data.Length);
        }
    }
}
