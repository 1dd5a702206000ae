/*
 * Holds a logger project as an in-memory object model and turns its nodes into binary blocks, each
 * with a readable text dump. gfProject owns the buses, files, triggers and per-bus configurations,
 * and it hands out UIDs from one shared counter. It also offers lookups by UID, type, index, file
 * or name, and MakeObjects derives SD and USB output messages for buses that log everything or log
 * errors. Nodes derive from BaseNode, which keeps the write-once flag and the CRC and text
 * helpers. Each MakeBinBlock override marshals a fixed struct into the buffer, checksums it, and
 * appends a description built with Root's HeaderStr and DataToHexStr to the node's FileStream.
 * InitWrite must be called on a node before a new write pass, since a node writes only once per
 * pass.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using EllaNor.Objects;
using FennoRel.Generic;

namespace EllaNor.xmlObjects
{
    public class gfProject
    {
        private const int CONFIG_VERSION = 2;
        private const string INTERFACE_NAME = "INTERFACE";
        /// <summary>
        /// Last UID handed out; the UID property increments it before returning, so with FUID at 0
        /// the next UID is 1.
        /// </summary>
        private uint FUID = 0;
        private string FProjTypeStr;
        public gfSD SD;
        public gfUSB USB;
        /// <summary>
        /// Running counter that BaseNode.BinID draws from: a node asking for a binary ID takes the
        /// current value and the counter moves up by one.
        /// </summary>
        public ushort binUID = 0;
        public int LoadedVersion;
        public string XmlFileName_;
        /// <summary>
        /// Reached from outside only through BusCount, Bus, AddBus and the lookup methods.
        /// </summary>
        private List<gfBus> BusList = new List<gfBus>();
        private List<gfConfiguration> Configurations = new List<gfConfiguration>();
        private int FProjTypeVer = 1;
        public string PRODUCT_NAME = "ReXGen";
        public string LOGGER_NAME = "LOGGER";
        public ProjectMode ProjectMode = new ProjectMode();
        public List<gfTrigger> TriggerList = new List<gfTrigger>();
        public List<gfFile> FileList = new List<gfFile>();
        /// <summary>
        /// The two baud-rate lists survive ClearObjects unless it is called with newProject set to
        /// true.
        /// </summary>
        public List<ulong> BaudRateList = new List<ulong>();
        public List<ulong> BaudRateFDList = new List<ulong>();
        public string ProjName = "New Project";
        public string ProjDesc = "";
        public string AppName = "Contoso Product";
        public string AppVer = "";

        public gfProject()
        {
            // SD and USB must exist before ClearObjects runs, because it writes their UID fields.
            this.SD = new gfSD();
            this.SD.Root = this;
            // Each read of UID advances the counter, so here SD gets 1 and USB gets 2;
            // ClearObjects then resets the counter and assigns the same two values again.
            this.SD.UID = this.UID;
            this.SD.MaxLogSize = SDCard.MaxLogSize;
            this.SD.MaxLogTime = SDCard.MaxLogTime;
            this.USB = new gfUSB();
            this.USB.Root = this;
            this.USB.UID = this.UID;
            // Passing false keeps the baud-rate lists.
            this.ClearObjects(false);
            this.FProjTypeStr = this.LOGGER_NAME;
        }
        
        /// <summary>
        /// A message is in use when any trigger names it.
        /// </summary>
        private bool TriggerUse(gfMessage gfMessage)
        {
            bool result;
            int i;
            gfTrigger gfTrigger;
            i = 0;
            while (i < this.TriggerList.Count)
            {
                gfTrigger = this.TriggerList[i];
                // The first trigger whose MessageUID equals the message's UID ends the search.
                if (gfTrigger.MessageUID == gfMessage.UID)
                {
                    result = true;
                    return result;
                }
                i++;
            }
            result = false;
            return result;
        }

        /// <summary>
        /// Reading UID has a side effect: each get bumps FUID and returns the new value, so two
        /// reads give consecutive values such as 5 then 6. Store the result when the same UID is
        /// needed twice.
        /// </summary>
        public uint UID
        {
            get
            {
                gfProject project = this;
                uint newUID = project.FUID + 1;
                project.FUID = newUID;
                return newUID;
            }
        }
        /// <summary>
        /// Case-sensitive, unlike GetFIleTypeFromName. On an unknown name the result is the default
        /// BusType value (0), and Enum.TryParse also accepts a numeric string.
        /// </summary>
        public BusType GetBusTypeFromName(string TypeStr)
        {
            BusType result;
            Enum.TryParse<BusType>(TypeStr, out result);
            return result;
        }

        /// <summary>
        /// The name matches whatever its case, so the "FIBEX" that the XML project file writes
        /// gives Fibex. On an unknown name, this returns the default FileType value (0) without error.
        /// </summary>
        public FileType GetFIleTypeFromName(string TypeStr)
        {
            FileType result;
            Enum.TryParse<FileType>(TypeStr, true, out result);
            return result;
        }

        public string ProjTypeStr
        {
            get
            {
                return this.FProjTypeStr;
            }
        }

        public int CurrentVersion
        {
            get
            {
                return this.FProjTypeVer;
            }
        }


        /// <summary>
        /// True as soon as one bus has any message or has LogAll or LogErr set; with no buses it is
        /// false.
        /// </summary>
        public bool isNotEmpty
        {
            get
            {
                int i;
                i = 0;
                while (i < BusCount)
                {
                    if ((this.Bus(i).MessageCount != 0 | this.Bus(i).LogAll) || this.Bus(i).LogErr)
                    {
                        return true;
                    }
                    i++;
                }
                return false;
            }
        }
        /// <summary>
        /// Empties the object lists and ProjectMode; the baud-rate lists are cleared only for a new
        /// project. The counter is reset, SD and USB take UIDs 1 and 2, and the counter is reset to
        /// 0 again, so the next UID handed out is 1 once more.
        /// </summary>
        public void ClearObjects(bool newProject = false)
        {
            this.ProjectMode.Clear();
            this.BusList.Clear();
            this.Configurations.Clear();
            this.FileList.Clear();
            this.TriggerList.Clear();
            if (newProject)
            {
                this.BaudRateList.Clear();
                this.BaudRateFDList.Clear();
            }
            this.FUID = 0U;
            this.SD.UID = this.UID;
            this.USB.UID = this.UID;
            this.FUID = 0U;
        }
        /// <summary>
        /// Builds the output side of the project: one SD and one USB output bus at index 0. For
        /// each input bus with LogAll or LogErr it adds SD output messages pointing at the logged
        /// input, plus USB ones when the bus has UseUSB. Each call adds new messages, so calling it
        /// twice on the same buses adds a second set.
        /// </summary>
        public void MakeObjects()
        {
            // Reuses an existing bus of this type at index 0, so an output bus of each type is
            // created at most once; otherwise it adds a bus with a fresh UID.
            gfBus AddOutputBus(BusType busType)
            {
                gfBus outputBus = this.BusByTypeAndIdx(busType, 0);
                if (outputBus != null)
                {
                    return outputBus;
                }
                outputBus = this.AddBus(this.UID);
                outputBus.BusType = busType;
                outputBus.Idx = 0;
                return outputBus;
            }

            gfBus gfBus;
            gfBus sdBus;
            gfBus usbBus;
            int idx;
            sdBus = AddOutputBus(BusType.SDCARD);
            sdBus.BusIO = BusIO.Output;
            // SD and USB take the UIDs of their output buses, replacing the values set by
            // ClearObjects.
            this.SD.UID = sdBus.UID;
            usbBus = AddOutputBus(BusType.USB);
            usbBus.BusIO = BusIO.Output;
            this.USB.UID = usbBus.UID;
            idx = 0;
            while (idx < this.BusCount)
            {
                gfBus = this.Bus(idx);
                // The output buses sit in the same list and are skipped here, so only input buses
                // produce logged messages.
                if (gfBus.BusType != BusType.SDCARD & gfBus.BusType != BusType.USB)
                {
                    if (gfBus.LogAll)
                    {
                        // A catch-all input message covering every identifier from 0 to 0xFFFFFFFF
                        // stands for logging everything on this bus; the SD and optional USB
                        // output messages refer to it by UID.
                        gfMessage gfMessage = gfBus.AddMessage(this.UID);
                        gfMessage.IdentStart = 0U;
                        gfMessage.IdentEnd = 0xffffffffU;
                        gfMessage.Direction = MessageDirection.Input;
                        gfMessage.Name = "Log All";
                        gfMessage.DLC = 8;
                        AddSDOutputMessage(gfMessage.UID, ref sdBus);
                        if (gfBus.UseUSB)
                        {
                            AddUSBOutputMessage(gfMessage.UID, ref usbBus);
                        }
                    }
                    if (gfBus.LogErr)
                    {
                        // Error logging routes the bus's LogErrors node, created in AddBus, to the
                        // outputs.
                        AddSDOutputMessage(gfBus.LogErrors.UID, ref sdBus);
                        if (gfBus.UseUSB)
                        {
                            AddUSBOutputMessage(gfBus.LogErrors.UID, ref usbBus);
                        }
                    }
                }
                idx++;
            }
        }

        /// <summary>
        /// Returns objUID itself when a node of objType has that UID, and 0 otherwise, so it works
        /// as an existence check. For a bus with UID 7, (7, Bus) gives 7, while (7, InputMessage)
        /// gives 0 unless a message also has UID 7.
        /// </summary>
        public uint FindUIDFromObject(uint objUID, ObjectType objType)
        {
            uint result;
            HashSet<ObjectType> ObjType;
            BaseNode BaseNode;
            ObjType = new HashSet<ObjectType>();
            ObjType.Add(objType);
            BaseNode = this.FindObject(objUID, ObjType);
            if (BaseNode == null)
            {
                result = 0U;
                return result;
            }
            result = BaseNode.UID;
            return result;
        }
        /// <summary>
        /// Searches depth first, a bus, then its messages, then each message's signals, and returns
        /// the first node whose UID matches and whose kind is in ObjType. Only Bus, InputMessage
        /// and InputSignal are searched; any other kinds in the set give null.
        /// </summary>
        public BaseNode FindObject(uint uid, HashSet<ObjectType> ObjType)
        {
            BaseNode result;
            int i;
            gfBus gfBus;
            int j;
            gfMessage gfMessage;
            int k;
            gfSignal gfSignal;
            // FindUIDFromObject relies on this: a uid of 0 in gives 0 out.
            if (uid == 0U)
            {
                result = null;
                return result;
            }
            if (ObjType.Contains(ObjectType.Bus) || ObjType.Contains(ObjectType.InputMessage) || ObjType.Contains(ObjectType.InputSignal))
            {
                i = 0;
                while (i < BusList.Count)
                {
                    gfBus = this.BusList[i];
                    if (ObjType.Contains(ObjectType.Bus) & gfBus.UID == uid)
                    {
                        result = gfBus;
                        return result;
                    }
                    j = 0;
                    while (j < gfBus.MessageCount)
                    {
                        gfMessage = gfBus.Message(j);
                        if (ObjType.Contains(ObjectType.InputMessage) & gfMessage.UID == uid)
                        {
                            result = gfMessage;
                            return result;
                        }
                        // Signals are scanned only when signals are asked for, so bus or message
                        // lookups skip the inner loop.
                        if (ObjType.Contains(ObjectType.InputSignal))
                        {
                            k = 0;
                            while (k < gfMessage.SignalCount)
                            {
                                gfSignal = gfMessage.Signal(k);
                                if (gfSignal.UID == uid)
                                {
                                    result = gfSignal;
                                    return result;
                                }
                                k++;
                            }
                        }
                        j++;
                    }
                    i++;
                }
            }
            result = null;
            return result;
        }
        /// <summary>
        /// A classic CAN bus at this index wins over a CAN FD bus at the same index; the result is
        /// null when neither exists.
        /// </summary>
        public gfBus BusCANByIdx(byte idx)
        {
            gfBus result;
            gfBus GfBus;
            GfBus = this.BusByTypeAndIdx(BusType.Can, idx);
            if (GfBus == null)
            {
                GfBus = this.BusByTypeAndIdx(BusType.CANFD, idx);
                if (GfBus == null)
                {
                    result = null;
                    return result;
                }
            }
            result = GfBus;
            return result;
        }
        /// <summary>
        /// Linear scan; with several buses of the same type and index, the first in BusList is
        /// returned.
        /// </summary>
        public gfBus BusByTypeAndIdx(BusType busType, byte idx)
        {
            gfBus result;
            int i;
            gfBus bus;
            i = 0;
            while (i < this.BusCount)
            {
                bus = this.Bus(i);
                if (bus.BusType == busType & bus.Idx == idx)
                {
                    result = bus;
                    return result;
                }
                i++;
            }
            result = null;
            return result;
        }

        public int BusCount
        {
            get
            {
                return this.BusList.Count;
            }
        }

        /// <summary>
        /// idx must be in 0..BusCount-1; the List indexer throws ArgumentOutOfRangeException
        /// otherwise.
        /// </summary>
        public gfBus Bus(int idx)
        {
            return this.BusList[idx];
        }
        /// <summary>
        /// Creates a bus with the given UID plus its error-logging node and appends it. The error
        /// node takes two more UIDs from the counter, one through its constructor and the next
        /// assigned to its UID field. With the counter at 10, the error node is built with 11 and
        /// ends with UID 12.
        /// </summary>
        public gfBus AddBus(uint uid)
        {
            gfBus result;
            gfBus GfBusTemp;
            GfBusTemp = new gfBus(uid);
            GfBusTemp.Root = this;
            GfBusTemp.LogErrors = new gfError(this.UID);
            GfBusTemp.LogErrors.UID = this.UID;
            GfBusTemp.LogErrors.Root = this;
            // InterfaceUID is 16 bits, so a bus UID above 65535 keeps only its low 16 bits.
            GfBusTemp.LogErrors.InterfaceUID = (ushort)GfBusTemp.UID;
            this.BusList.Add(GfBusTemp);
            result = GfBusTemp;
            return result;
        }
        public gfBus FindBusByUID(uint uid)
        {
            gfBus result;
            int i;
            i = 0;
            while (i < this.BusList.Count)
            {
                if (this.BusList[i].UID == uid)
                {
                    result = this.BusList[i];
                    return result;
                }
                i++;
            }
            result = null;
            return result;
        }

        public gfFile AddFile(uint uid)
        {
            gfFile result;
            gfFile gfFileTemp = new gfFile(uid);

            gfFileTemp.Root = this;
            this.FileList.Add(gfFileTemp);
            result = gfFileTemp;
            return result;
        }

        public gfFile FileByUID(uint uid)
        {
            gfFile result;
            int i;
            i = 0;
            while (i < this.FileList.Count)
            {
                if (this.FileList[i].UID == uid)
                {
                    result = this.FileList[i];
                    return result;
                }
                i++;
            }
            result = null;
            return result;
        }
        /// <summary>
        /// Exact, case-sensitive comparison; the first file with that name is returned.
        /// </summary>
        public gfFile FileByName(string name)
        {
            gfFile result;
            int i;
            i = 0;
            while (i < this.FileList.Count)
            {
                if (this.FileList[i].Name == name)
                {
                    result = this.FileList[i];
                    return result;
                }
                i++;
            }
            result = null;
            return result;
        }
        /// <summary>
        /// Only CAN and CAN FD buses are searched, filter messages are skipped, and the match is on
        /// IdentStart alone. A range message 0x100..0x1FF is found by id 0x100 but not by 0x150.
        /// </summary>
        public gfMessage MesageByFIleAndID(uint fileUID, uint id)
        {
            gfMessage result;
            int i;
            gfBus gfBus;
            int j;
            gfMessage gfMessage;
            i = 0;
            while (i < this.BusCount)
            {
                gfBus = this.Bus(i);
                if (gfBus.BusType == BusType.Can || gfBus.BusType == BusType.CANFD)
                {
                    j = 0;
                    while (j < gfBus.MessageCount)
                    {
                        gfMessage = gfBus.Message(j);
                        if (!gfMessage.IsFilter & gfMessage.UIDFile == fileUID & gfMessage.IdentStart == id)
                        {
                            result = gfMessage;
                            return result;
                        }
                        j++;
                    }
                }
                i++;
            }
            result = null;
            return result;
        }
        /// <summary>
        /// Looks only in CAN and CAN FD buses, so messages on other bus types are not found.
        /// </summary>
        public gfMessage MessageByUID(uint uid)
        {
            gfMessage result;
            int i;
            gfBus gfBus;
            gfMessage gfMessage;
            i = 0;
            while (i < this.BusCount)
            {
                gfBus = this.Bus(i);
                if (gfBus.BusType == BusType.Can || gfBus.BusType == BusType.CANFD)
                {
                    gfMessage = gfBus.MessageByUID(uid);
                    if (gfMessage != null)
                    {
                        result = gfMessage;
                        return result;
                    }
                }
                i++;
            }
            result = null;
            return result;
        }

        public gfTrigger AddTrigger(uint uid)
        {
            gfTrigger result;
            gfTrigger GfTriggerTemp = new gfTrigger(uid);
            
            GfTriggerTemp.Root = this;
            this.TriggerList.Add(GfTriggerTemp);
            result = GfTriggerTemp;
            return result;
        }

        public gfTrigger TriggerByUID(uint uid)
        {
            gfTrigger result;
            int i;
            i = 0;
            while (i < this.TriggerList.Count)
            {
                if (this.TriggerList[i].UID == uid)
                {
                    result = this.TriggerList[i];
                    return result;
                }
                i++;
            }
            result = null;
            return result;
        }

        /// <summary>
        /// With Enable true it returns the first StartLogging trigger, with false the first
        /// StopLogging trigger, and 0 when there is none. gfSD stores the result as a 16-bit enable
        /// or disable UID.
        /// </summary>
        public uint FindTriggerUID(bool Enable)
        {
            uint result;
            int i;
            gfTrigger gfTrigger;
            i = 0;
            while (i < this.TriggerList.Count)
            {
                gfTrigger = this.TriggerList[i];
                if (gfTrigger.Action == TriggerAction.StartLogging & Enable)
                {
                    result = gfTrigger.UID;
                    return result;
                }
                if (gfTrigger.Action == TriggerAction.StopLogging & Enable == false)
                {
                    result = gfTrigger.UID;
                    return result;
                }
                i++;
            }
            result = 0U;
            return result;
        }

        /// <summary>
        /// Reads the pre- or post-trigger time of the first trigger in TriggerList only, since the
        /// loop returns on its first pass; with no triggers the result is 0.
        /// </summary>
        public uint GetLogTime(bool preLog)
        {
            uint result;
            for (int i = 0; i < TriggerList.Count; i++)
            {
                if (preLog)
                {
                    return TriggerList[i].PreTriggerTime;
                }
                else
                {
                    return TriggerList[i].PosTriggerTime;
                }
            }

            result = 0U;
            return result;
        }

        public int XMLConfigurationCount
        {
            get
            {
                return this.Configurations.Count;
            }
        }

        public gfConfiguration XMLConfiguration(int idx)
        {
            return this.Configurations[idx];
        }
        /// <summary>
        /// Matches by the UID of the bus the configuration belongs to, so each stored
        /// configuration's Bus must be set.
        /// </summary>
        public gfConfiguration FindXMLConfiguration(uint busid)
        {
            gfConfiguration result;
            int i;
            gfConfiguration gfConfiguration;
            i = 0;
            while (i < this.XMLConfigurationCount)
            {
                gfConfiguration = this.Configurations[i];
                if (gfConfiguration.Bus.UID == busid)
                {
                    result = gfConfiguration;
                    return result;
                }
                i++;
            }
            result = null;
            return result;
        }
        /// <summary>
        /// Gives at most one configuration per bus. It returns null when no bus has busid, the
        /// existing configuration when there is one, and otherwise a new one linked to the bus and
        /// project.
        /// </summary>
        public gfConfiguration AddXMLConfiguration(uint busid)
        {
            gfConfiguration result;
            gfBus gfBus = this.FindBusByUID(busid);
            if (gfBus == null)
            {
                result = null;
                return result;
            }
            gfConfiguration GfConfiguration = this.FindXMLConfiguration(busid);
            if (GfConfiguration == null)
            {
                GfConfiguration = new gfConfiguration();
                GfConfiguration.Bus = gfBus;
                GfConfiguration.Root = this;
                this.Configurations.Add(GfConfiguration);
                result = GfConfiguration;
                return result;
            }
            result = GfConfiguration;
            return result;
        }
        /// <summary>
        /// Centres " header (size) " in dashes for the text dump. For "BusSD" and 40 the core "
        /// BusSD (40) " is 12 characters and firstLine is (56-12)/2 = 22. The loops then add 21
        /// dashes on each side, 54 characters in all. A core of 53 or more characters gets no
        /// dashes.
        /// </summary>
        public string HeaderStr(string header, int size)
        {
            string result;
            string ret;
            int firstLine;
            int j;
            int k;
            ret = "";
            ret = " " + header + " (" + Convert.ToString(size) + ") ";
            firstLine = (56 - ret.Length) / 2;
            j = 1;
            while (j < firstLine)
            {
                ret = "-" + ret;
                j++;
            }
            k = 1;
            while (k < firstLine)
            {
                ret = ret + "-";
                k++;
            }
            result = ret;
            return result;
        }

        /// <summary>
        /// Writes DataSize bytes of Data as two upper-case hex digits and a space each, after the
        /// header, or after "Data: " when the header is empty. After every 16 bytes it starts a new
        /// line indented by the header's length, so rows line up under the first byte. DataSize
        /// must not exceed Data.Length. Example: {0x0A, 0xFF} gives "Data: 0A FF ".
        /// </summary>
        public string DataToHexStr(byte[] Data, int DataSize, string header = "")
        {
            string result;
            string hexString;
            string hexDigits;
            byte b;
            string tempByte1;
            string tempByte2;
            byte byteLen;
            int headerLen;
            int i;
            hexDigits = "0123456789ABCDEF";
            // byteLen starts at 1 and is bumped after each byte, so it passes 16 exactly when the
            // 16th byte of a row has been written.
            byteLen = 1;
            hexString = header;
            if (header == "")
            {
                hexString = "Data: ";
            }
            headerLen = hexString.Length;
            for (i = 0; i < DataSize; i++)
            {
                b = Data[i];
                // High nibble first: 0xA7 becomes "A" then "7".
                tempByte1 = hexDigits[b >> 4].ToString();
                tempByte2 = hexDigits[b & 0xF].ToString();
                hexString = hexString + tempByte1 + tempByte2 + " ";
                byteLen++;
                if (byteLen > 16)
                {
                    hexString += Environment.NewLine;
                    for (int j = 1; j <= headerLen; j++)
                    {
                        hexString += " ";
                    }
                    byteLen = 1;

                }

            }
            result = hexString;
            return result;
        }
        /// <summary>
        /// Adds to the SD output bus an output message with a fresh UID that refers to the input
        /// message or error node uid; returns null when the bus is null.
        /// </summary>
        private gfCommonMessage AddSDOutputMessage(uint uid, ref gfBus gfBus)
        {
            gfCommonMessage result;
            gfSDMessage gfSDMessage;
            if (gfBus == null)
            {
                result = null;
                return result;
            }
            gfSDMessage = gfBus.AddSDMessage(this.UID);
            gfSDMessage.InputMessageID = uid;
            gfSDMessage.Direction = MessageDirection.Output;
            result = gfSDMessage;
            return result;
        }

        /// <summary>
        /// Same as AddSDOutputMessage, for the USB output bus.
        /// </summary>
        private gfUSBMessage AddUSBOutputMessage(uint uid, ref gfBus gfBus)
        {
            gfUSBMessage result;
            gfUSBMessage gfUSBMessage;
            if (gfBus == null)
            {
                result = null;
                return result;
            }
            gfUSBMessage = gfBus.AddUSBMessage(this.UID);
            gfUSBMessage.InputMessageID = uid;
            gfUSBMessage.Direction = MessageDirection.Output;
            result = gfUSBMessage;
            return result;
        }


    }
    /// <summary>
    /// SD card interface node; the gfProject constructor copies MaxLogSize and MaxLogTime from
    /// SDCard.
    /// </summary>
    public class gfSD : BaseNode
    {
        public uint MaxLogSize;
        public uint MaxLogTime;
        public gfSD()
        {
            NodeType = NodeType.SD;
        }
        /// <summary>
        /// Writes the SD interface block once per write pass and returns false without writing when
        /// the node was already written since InitWrite. FileStream and Root must be set.
        /// </summary>
        public override bool MakeBinBlock(ref byte[] buff, ref int Size)
        {
            bool result;
            binSDInterface binSDInterface = default(binSDInterface);
            string txt;
            if (!this.CheckisWritten())
            {
                result = false;
                return result;
            }
            // buff is resized to exactly the struct's marshaled size, so the last byte MakeCRC
            // fills is the last byte of the block.
            Size = Marshal.SizeOf(typeof(binSDInterface));
            Array.Resize<byte>(ref buff, Size);
            
            binSDInterface.hdr.UniqueID = (ushort)this.UID;
            binSDInterface.hdr.ID = 13;
            // Version 3, the same value as VERSION_SD_INTERFACE.
            binSDInterface.hdr.Version = 3;
            binSDInterface.hdr.Size = (ushort)Size;
            binSDInterface.LogInterface = 1;
            binSDInterface.CRC = 0;
            binSDInterface.MaxLogSize = MaxLogSize;
            binSDInterface.MaxLogTime = MaxLogTime;
            // Pre- and post-trigger times come from the first trigger only, as GetLogTime reads no
            // further.
            binSDInterface.PreLogTime = Root.GetLogTime(true);
            binSDInterface.PosLogTime = Root.GetLogTime(false);
            binSDInterface.IsPostTimeFromEnableStart = 0;
            binSDInterface.NumberOfLogs = 0;
            binSDInterface.IsEnableCreateNewLog = 0;
            binSDInterface.InitialEnableState = 1;
            // These are the 16-bit UIDs of the first start and stop triggers, or 0 when absent.
            binSDInterface.EnableUID = (ushort)Root.FindTriggerUID(true);
            binSDInterface.DisableUID = (ushort)Root.FindTriggerUID(false);
            
            // PinObj converts to the IntPtr that StructureToPtr writes through and is disposed
            // right after the copy.
            using (PinObj PinObj = new PinObj(buff))
            {
                Marshal.StructureToPtr(binSDInterface, PinObj, false);
            }
            // The checksum goes into the buffer's last byte and into the local struct, which from
            // here on serves only the text dump.
            this.MakeCRC(buff, ref binSDInterface.CRC);

            txt = Root.HeaderStr("BusSD", Size) + this.EndLine + "ID: " + Convert.ToString(binSDInterface.hdr.ID) + this.EndLine + "Version: " + Convert.ToString(binSDInterface.hdr.Version) + this.EndLine + "Size: " + Convert.ToString(binSDInterface.hdr.Size) + this.EndLine + "UID: " + Convert.ToString(binSDInterface.hdr.UniqueID) + this.EndLine;
            // Trigger-related fields are dumped only when a start or stop trigger exists.
            if (binSDInterface.EnableUID != 0 | binSDInterface.DisableUID != 0)
            { 
                txt = txt + "PreLogTime: " + Convert.ToString(binSDInterface.PreLogTime) + this.EndLine + "PosLogTime: " + Convert.ToString(binSDInterface.PosLogTime) + this.EndLine + "IsPostTimeFromEnableStart: " + Convert.ToString(binSDInterface.IsPostTimeFromEnableStart) + this.EndLine + "NumberOfLogs: " + Convert.ToString(binSDInterface.NumberOfLogs) + this.EndLine + "IsEnableCreateNewLog: " + Convert.ToString(binSDInterface.IsEnableCreateNewLog) + this.EndLine + "InitialEnableState: " + Convert.ToString(binSDInterface.InitialEnableState) + this.EndLine + "EnableUID: " + Convert.ToString(binSDInterface.EnableUID) + this.EndLine + "DisableUID: " + Convert.ToString(binSDInterface.DisableUID) + this.EndLine;
            }
            txt = txt + "CRC: " + Convert.ToString(binSDInterface.CRC) + this.EndLine;
            txt = txt + Root.DataToHexStr(buff, Size, "") + this.EndLine + this.EndLine;
            this.AddText(this.FileStream, txt);
            result = true;
            return result;
        }
    }

    /// <summary>
    /// Common base of project nodes. It holds the name, description, coefficient and input-UID
    /// arrays and the link to the owning gfProject. It also provides the helpers the binary writers
    /// share: the write-once flag, the CRC, text output and buffer append.
    /// </summary>
    public class BaseNode
    {
        /// <summary>
        /// Its length is set only through CoeffCount; CoeffA to CoeffF index into it.
        /// </summary>
        private double[] Coeff = new double[0];
        public string Name = "";
        public string Desc = "";
        public uint[] InputUID = new uint[0];
        protected const int VERSION_SD_INTERFACE = 3;
        protected const int VERSION_SD_MESSAGE = 1;
        protected const int VERSION_USB_INTERFACE = 1;
        protected const int VERSION_USB_MESSAGE = 1;
        protected const int VERSION_CAN_INTERFACE = 5;
        protected const int VERSION_CAN_MESSAGE = 4;
        protected const int VERSION_CAN_SIGNAL = 1;
        protected const int VERSION_CAN_ERROR = 1;
        protected const int VERSION_TRIGGER = 1;
        /// <summary>
        /// Set by CheckisWritten or MakeBinBlock and cleared by InitWrite.
        /// </summary>
        protected bool isWritten = false;
        protected ushort binUID;
        public System.IO.FileStream FileStream;
        public gfProject Root;
        public uint UID;
        public NodeType NodeType;
        protected string EndLine
        {
            get
            {
                return Environment.NewLine;
            }
        }
        /// <summary>
        /// Returns true only on the first call after InitWrite or construction and marks the node
        /// written, so each MakeBinBlock emits a node at most once per pass.
        /// </summary>
        protected  bool CheckisWritten()
        {
            bool result;
            if(isWritten)
            {
                result = false;
                return result;
            }
            isWritten = true;
            result = true;
            return result;
        }

        /// <summary>
        /// Encodes value as UTF-8 and writes it at the stream's current position. GetBytes adds no
        /// byte-order mark even though the encoder is built with one enabled. fs must not be null.
        /// </summary>
        protected  void AddText(System.IO.FileStream fs, string value)
        {
            byte[] info;
            UTF8Encoding temp;
            temp = new UTF8Encoding(true);
            info = temp.GetBytes(value);
            fs.Write(info, 0, info.Length);
        }

        /// <summary>
        /// Additive checksum: every byte except the last is summed into the last byte with byte
        /// wrap-around, and that byte is also returned through CRC. For {1, 2, 255, x} the last
        /// byte becomes (1+2+255) mod 256 = 2. Data needs at least one byte, and any value already
        /// in the last byte is overwritten.
        /// </summary>
        protected  void MakeCRC(byte[] Data, ref byte CRC)
        {
            CRC = 0;
            ushort CRCSize = (ushort)(Data.Length - 1);
            int CRCIdx = Data.Length - 1;
            Data[CRCIdx] = 0;
            for (int i = 0; i < CRCSize; i++)
            {
                Data[CRCIdx] += Data[i];
            }
            CRC = Data[CRCIdx];
        }

        /// <summary>
        /// Appends buff to the end of Data, growing Data by buff.Length; an empty buff leaves Data
        /// unchanged.
        /// </summary>
        protected void CopyData(byte[] buff, ref byte[] Data)
        {
            if (buff.Length==0)
            {
                return;
            }
            int actualIdx = Data.Length;
            Array.Resize(ref Data, Data.Length + buff.Length);
            Array.Copy(buff, 0, Data, actualIdx, buff.Length);
        }
        /// <summary>
        /// Setting CoeffCount replaces the array with a new zero-filled one, so previous
        /// coefficients are lost, even when the count is unchanged.
        /// </summary>
        public int CoeffCount
        {
            get { return Coeff.Length; }
            set {
                Coeff= new double[value];
            }
        }

        public int InputUIDCount
        {
            get { 
                return InputUID.Length; 
            }
            set {
                SetInputIUDCount(value);
            }
        }

        /// <summary>
        /// Keeps existing entries and fills any added slots with 0; a smaller Value drops entries
        /// from the end.
        /// </summary>
        protected virtual void SetInputIUDCount(int Value)
        {
            int OldCount;
            OldCount = InputUID.Length;
            Array.Resize(ref InputUID, Value);
            for(int i= OldCount; i<InputUID.Length; i++)
            {
                InputUID[i] = 0;
            }
        }

        /// <summary>
        /// Call before each write pass: it clears the write-once flag and the cached binary ID.
        /// </summary>
        public void InitWrite()
        {
            binUID = 0;
            isWritten = false;
        }
        /// <summary>
        /// The binary ID is taken lazily: while binUID is 0, the node copies the project's binUID
        /// and the project counter moves up by one.
        /// </summary>
        public ushort BinID()
        {
            if (binUID == 0)
            {
                binUID = Root.binUID++;
            }
            return binUID;
        }

        /// <summary>
        /// CoeffA to CoeffF map to Coeff[0] to Coeff[5]. CoeffCount must be large enough first, or
        /// the access throws IndexOutOfRangeException.
        /// </summary>
        public double CoeffA {
            get {
                return Coeff[0];
            }
            set {
                Coeff[0] = value;
            }
        }

        public double CoeffB
        {
            get
            {

                return Coeff[1];
            }
            set
            {
                Coeff[1] = value;
            }
        }

        public double CoeffC
        {
            get
            {
                return Coeff[2];
            }
            set
            {
                Coeff[2] = value;
            }
        }

        public double CoeffD
        {
            get
            {
                return Coeff[3];
            }
            set
            {
                Coeff[3] = value;
            }
        }

        public double CoeffE
        {
            get
            {
                return Coeff[4];
            }
            set
            {
                Coeff[4] = value;
            }
        }

        public double CoeffF
        {
            get
            {
                return Coeff[5];
            }
            set
            {
                Coeff[5] = value;
            }
        }

        /// <summary>
        /// The base version only marks the node written and fills neither buff nor Size; it returns
        /// false when the node was already written in this pass.
        /// </summary>
        public virtual bool MakeBinBlock(ref byte[] buff, ref int Size)
        {
            bool result;

            if (isWritten)
            {
                result = false;
                return result;
            }
            isWritten =true;
            result = true;
            return result;
        }


    }
    /// <summary>
    /// CAN message with an identifier or identifier range, default payload bytes in DefaultHex, and
    /// its signals.
    /// </summary>
    public class gfMessage : gfCommonMessage
    {
        public MessageType MessageType;
        public bool IsExtended;
        /// <summary>
        /// True when IdentStart and IdentEnd differ, that is when the message covers a span of
        /// identifiers.
        /// </summary>
        public bool IdentRange
        {
            get { 
                return !(this.IdentStart==this.IdentEnd); 
            }
        }
        public uint UIDFile;
        public uint UIDBus;
        public string DefaultHexStr;
        public string TxNode = "";
        public bool IsFilter = false;
        public bool Active = true;
        public bool Stop = false;
        public bool SendMessage = false;
        public bool IncludeOnBinExport = false;
        public uint TriggeringMessageID;
        public gfMessage(uint uid)
            : base(uid)
        {
            NodeType = xmlObjects.NodeType.Message;
        }
        /// <summary>
        /// DLC is the length of DefaultHex. Setting a different length puts a new array in place,
        /// so earlier bytes are not kept and every entry is 0. Setting the same length leaves the
        /// bytes untouched.
        /// </summary>
        public byte DLC
        {
            get {
                return (byte)this.DefaultHex.Length; 
            }
            set {
                int OldSize = this.DefaultHex.Length;
                if (OldSize == value)
                    return;
                this.DefaultHex= new byte[value];

                if (OldSize == 0)
                {
                    for (int i = 0; i < DefaultHex.Length; i++)
                    {
                        DefaultHex[i] = 0;
                    }
                    return;
                }

                for (int i = OldSize; i < DefaultHex.Length; i++)
                {
                    DefaultHex[i] = 0;
                }

            }
        }

        /// <summary>
        /// Orders signals by Name with ordinal comparison, so upper-case names come before
        /// lower-case ones: "Zeta" sorts before "alpha".
        /// </summary>
        public void Sort()
        {
            
            int SortComparer(gfSignal Signal1 , gfSignal Signal2)
            {
                return String.Compare(Signal1.Name, Signal2.Name, StringComparison.Ordinal);
            }

            Signals.Sort(SortComparer);
        }

        /// <summary>
        /// Each signal reads its part of DefaultHex and writes back its decoded and physical
        /// default values; run this after DefaultHex changes.
        /// </summary>
        public void UpdateDefaultHex()
        { 
            for (int i =0; i< this.SignalCount; i++)
            {
                gfSignal gfSignal;
                gfSignal = this.Signal(i);
                gfSignal.UpdateSignalValues(this.DefaultHex,out gfSignal.DefaultDecValue,out gfSignal.DefaultPhysValue);
            }
        }
        /// <summary>
        /// DefaultHex is cleared first. Each pair of characters becomes one byte, a trailing odd
        /// character and pairs past DLC are ignored, and a pair that does not parse as hex becomes 0.
        /// </summary>
        public void TryParseHex()
        {
            int len;
            for (int i = 0; i < DefaultHex.Length; i++)
            {
                DefaultHex[i] = 0;
            }
            len = 0;
            if (DefaultHexStr != null)
            {
                // Example: DefaultHexStr "0AFFz1" with DLC 4 gives len = min(3, 4) = 3. The bytes
                // become 0x0A, 0xFF and 0 for "z1", and byte 3 stays 0.
                len = Math.Min(DefaultHexStr.Length / 2, DefaultHex.Length);
            }
            
            for (int i = 0; i < len; i++)
            {
                try
                {
                    string strHex = String.Concat(DefaultHexStr[i * 2].ToString(), DefaultHexStr[i * 2 + 1].ToString());
                    DefaultHex[i] = Byte.Parse(strHex, System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    DefaultHex[i] = 0;
                }

            }
            // Signals are refreshed so their defaults follow the new bytes.
            UpdateDefaultHex();
        }
        /// <summary>
        /// Writes the message block once per pass. Only UID, identifiers, direction and interface
        /// come from this message. The other fields are fixed, with DLC 8 and new 8-byte zero
        /// arrays.
        /// </summary>
        public override bool MakeBinBlock(ref byte[] buff, ref int Size)
        {
            bool result;
            binMessage binMessage = default(binMessage);
            string txt;
            string hexStr;

            if (!this.CheckisWritten())
            {
                result = false;
                return result;
            }
            Size = Marshal.SizeOf(typeof(binMessage));
            Array.Resize<byte>(ref buff, Size);
            
            binMessage.hdr.UniqueID = (ushort)this.UID;
            binMessage.hdr.ID = 3;
            binMessage.hdr.Version = 4;
            binMessage.hdr.Size = (ushort)Size;
            binMessage.IdentStart = this.IdentStart;
            binMessage.IdentEnd = this.IdentEnd;
            binMessage.Direction = this.Direction;
            // This is 0 when UIDInterface is not the UID of a bus in the project.
            binMessage.InterfaceID = (ushort)Root.FindUIDFromObject(this.UIDInterface,ObjectType.Bus);
            binMessage.DLC = 8;
            binMessage.IsExtended = false;
            binMessage.Period = 0;
            binMessage.TriggeringMessageID = 0;
            binMessage.DefaultHex = new byte[8];
            binMessage.ChecksumAlgorithm = new byte[8];
            binMessage.ChecksumBytePosition = new byte[8];
            binMessage.ChecksumDataSize = new byte[8];
            binMessage.MessageType = MessageType.Can;
            binMessage.InputMessageID = 0;
            binMessage.CRC = 0;

            using (PinObj PinObj = new PinObj(buff))
            {
                Marshal.StructureToPtr(binMessage, PinObj, false);
            }
            this.MakeCRC(buff, ref binMessage.CRC);

            // A single identifier prints as eight hex digits, so 123 gives "Ident: 0x0000007B". A
            // range prints as "0x00000000 ... 0xFFFFFFFF".
            if (binMessage.IdentStart == binMessage.IdentEnd)
            {
                hexStr = binMessage.IdentStart.ToString("X8");
            }
            else
            {
                hexStr = binMessage.IdentStart.ToString("X8") + " ... 0x" + binMessage.IdentEnd.ToString("X8");
            }
            txt = Root.HeaderStr("MessageCAN", Size) + this.EndLine + "ID: " + Convert.ToString((object)binMessage.hdr.ID) + this.EndLine + "Version: " + Convert.ToString((object)binMessage.hdr.Version) + this.EndLine + "Size: " + Convert.ToString((object)binMessage.hdr.Size) + this.EndLine + "UID: " + Convert.ToString((object)binMessage.hdr.UniqueID) + this.EndLine + "UIDInterface: " + Convert.ToString((object)binMessage.InterfaceID) + this.EndLine + "InputMessageID: " + Convert.ToString((object)binMessage.InputMessageID) + this.EndLine + "Ident: 0x" + hexStr + this.EndLine + "DLC: " + Convert.ToString((object)binMessage.DLC) + this.EndLine + "IsExtended: " + Convert.ToString((object)binMessage.IsExtended) + this.EndLine + "Direction: " + Convert.ToString(binMessage.Direction) + this.EndLine;
            // Period, triggering ID, default bytes and checksum settings are dumped only for
            // messages that are not inputs.
            if (binMessage.Direction != MessageDirection.Input)
            {
                txt = txt + "Period: " + Convert.ToString((object)binMessage.Period) + this.EndLine + "TriggeringMessageID: " + Convert.ToString((object)binMessage.TriggeringMessageID) + this.EndLine + Root.DataToHexStr(binMessage.DefaultHex, binMessage.DLC, "DefaultHex: ") + this.EndLine;
                for (int i = 0; i < binMessage.ChecksumAlgorithm.Length; i++)
                {
                    txt = txt + "ChecksumAlgorithm " + Convert.ToString(i) + ": " + Convert.ToString((object)binMessage.ChecksumAlgorithm[i]) + this.EndLine;
                }
                for (int i = 0; i < binMessage.ChecksumBytePosition.Length; i++)
                {
                    txt = txt + "ChecksumBytePosition " + Convert.ToString(i) + ": " + Convert.ToString((object)binMessage.ChecksumBytePosition[i]) + this.EndLine;
                }
                for (int i = 0; i < binMessage.ChecksumDataSize.Length; i++)
                {
                    txt = txt + "ChecksumDataSize " + Convert.ToString(i) + ": " + Convert.ToString((object)binMessage.ChecksumDataSize[i]) + this.EndLine;
                }
                txt = txt + "CanFDOption: " + Convert.ToString((object)binMessage.MessageType) + this.EndLine;
                
            }
            txt = txt + "CRC: " + Convert.ToString((object)binMessage.CRC) + this.EndLine;
            txt = txt + Root.DataToHexStr(buff, Size, "") + this.EndLine + this.EndLine;
            this.AddText(this.FileStream, txt);
            result = true;
            return result;
        }


    }
    /// <summary>
    /// Output message that routes an input message or error node to the SD card; MakeObjects
    /// creates these through AddSDOutputMessage.
    /// </summary>
    public class gfSDMessage: gfCommonMessage
    {
        public gfSDMessage(uint uid)
            :base(uid)
        {
            this.NodeType = xmlObjects.NodeType.Message;
            
            // By default it covers the whole identifier range from 0 to 0xFFFFFFFF.
            this.IdentStart = 0U;
            this.IdentEnd = 0xffffffffU;
        }
        /// <summary>
        /// Writes the SD message block once per pass, with block ID 14 and version 1, and returns
        /// false when already written.
        /// </summary>
        public override bool MakeBinBlock(ref byte[] buff, ref int Size)
        {
            bool result;
            binSDMessage binSDMessage = default(binSDMessage);
            string txt;
            if (!this.CheckisWritten())
            {
                result = false;
                return result;
            }
            Size = Marshal.SizeOf(typeof(binSDMessage));
            Array.Resize<byte>(ref buff, Size);
            
            binSDMessage.hdr.UniqueID = (ushort)this.UID;
            binSDMessage.hdr.ID = 14;
            binSDMessage.hdr.Version = 1;
            binSDMessage.hdr.Size = (ushort)Size;
            // Both UIDs are cut to 16 bits, so 70000 becomes 70000 - 65536 = 4464.
            binSDMessage.InterfaceID = (ushort)UIDInterface;
            binSDMessage.InputMessageID = (ushort)InputMessageID;
            binSDMessage.Direction = this.Direction;
            binSDMessage.IdentStart = this.IdentStart;
            binSDMessage.IdentEnd = this.IdentEnd;
            binSDMessage.DLC = 8;
            binSDMessage.IsExtended = false;
            binSDMessage.Period = 0;
            binSDMessage.TriggeringMessageID = 0;
            // DLC and DefaultHex are fixed to 8 and eight zero bytes, whatever the referenced
            // input message holds.
            binSDMessage.DefaultHex = new byte[8];
            binSDMessage.CRC = 0;

            using (PinObj PinObj = new PinObj(buff))
            {
                Marshal.StructureToPtr(binSDMessage, PinObj, false);
            }
            this.MakeCRC(buff, ref binSDMessage.CRC);
            txt = Root.HeaderStr("MessageSD", Size) + this.EndLine + "ID: " + Convert.ToString((object)binSDMessage.hdr.ID) + this.EndLine + "Version: " + Convert.ToString((object)binSDMessage.hdr.Version) + this.EndLine + "Size: " + Convert.ToString((object)binSDMessage.hdr.Size) + this.EndLine + "UID: " + Convert.ToString((object)binSDMessage.hdr.UniqueID) + this.EndLine + "UIDInterface: " + Convert.ToString((object)binSDMessage.InterfaceID) + this.EndLine + "InputMessageID: " + Convert.ToString((object)binSDMessage.InputMessageID) + this.EndLine + "Ident: 0x" + binSDMessage.IdentStart.ToString("X8") + " ... 0x" + binSDMessage.IdentEnd.ToString("X8") + this.EndLine + "Direction: " + Convert.ToString((object)binSDMessage.Direction) + this.EndLine + "DLC: " + Convert.ToString((object)binSDMessage.DLC) + this.EndLine + "IsExtended: " + Convert.ToString((object)binSDMessage.IsExtended) + this.EndLine + "Period: " + Convert.ToString((object)binSDMessage.Period) + this.EndLine + "TriggeringMessageID: " + Convert.ToString((object)binSDMessage.TriggeringMessageID) + this.EndLine + Root.DataToHexStr(binSDMessage.DefaultHex, binSDMessage.DLC, "DefaultHex: ") + this.EndLine + "CRC: " + Convert.ToString((object)binSDMessage.CRC) + this.EndLine;
            txt = txt + Root.DataToHexStr(buff, Size, "") + this.EndLine + this.EndLine;
            this.AddText(this.FileStream, txt);
            result = true;
            return result;
        }
    }
}
