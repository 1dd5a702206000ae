/*
 * Holds the in-memory configuration tree for a bus and turns parts of it into binary blocks. A
 * gfBus owns its messages, with plain, SD and USB variants sharing one list, and its files. Each
 * Add method wires the new child to the same Root and to its parent before returning it, and
 * gfCommonMessage does the same for signals. gfBus and gfError override MakeBinBlock: each checks
 * CheckisWritten, marshals fixed-layout structs into the byte buffer, gets a CRC through MakeCRC
 * and appends a readable dump to FileStream. ProjectMode converts a set of project types to and
 * from a comma-separated name list.
 */
using System.Collections.Generic;
using System.Linq;
using EllaNor.Parser;
using System.Runtime.InteropServices;
using FennoRel.Generic;
using System;

namespace EllaNor.xmlObjects
{
    /* Data Structure:
    BEGIN
    CAN Bus list
        - CAN Messages
            - Message Signals
    Errors list
    END Block
    */

    /// <summary>Interface Class for the CAN Bus list </summary>
    public class gfBus : BaseNode
    {
        /// <summary>File list</summary>
        private List<gfFile> FileList = new List<gfFile>();
        /// <summary>
        /// Holds gfMessage, gfSDMessage and gfUSBMessage entries in insertion order. The typed
        /// accessors cast entries back, so the index passed must point at an entry of the expected
        /// type.
        /// </summary>
        private List<BaseNode> MessageList = new List<BaseNode>();
        public List<uint> FileUIDList = new List<uint>();
        public bool CANFDNonISO;

        /// <summary>
        /// Nominal CAN rate in bit/s; the constructor sets it again to the same 500000.
        /// </summary>
        public uint CANBusSpeed = 500000;
        /// <summary>
        /// The constructor replaces this initial value with 5000000, so a new gfBus reports 5000000
        /// here.
        /// </summary>
        public uint CANFDBusSpeed = 500000;

        public bool LogErr;
        public bool SilentMode;
        public bool LogAll;
        public bool AutoDetect;

        public BusType BusType;
        public BusIO BusIO;

        public bool HasFilter
        {
            get
            {
                // Scans MessageList in order and returns true at the first message whose IsFilter
                // is set; an empty list gives false. Every entry is cast to gfMessage.
                for (int i = 0; i < MessageList.Count; i++)
                {
                    gfMessage m = (gfMessage)MessageList[i];
                    if (m.IsFilter)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>Physical port number according to BusType</summary>
        public byte Idx;

        public gfError LogErrors;

        /// <summary>
        /// MakeBinBlock reads BitTimingArr[0] for the plain timing fields and BitTimingArr[1] for
        /// the FD fields.
        /// </summary>
        public BitTimingProp BitTiming;

        public bool UseUSB;

        /// <summary>CAN Bus Class constructor</summary>
        public gfBus(uint uid)
        {
            this.NodeType = NodeType.Bus;
            UID = uid;
            CANBusSpeed = 500000;
            CANFDBusSpeed = 5000000;
            CANFDNonISO = false;
            BitTiming = new BitTimingProp();
        }

        /// <summary>number of messages</summary>
        public int MessageCount { get { return MessageList.Count; } }

        /// <summary>Returns a CAN Message</summary>
        public gfMessage Message(int idx)
        {
            return (gfMessage)MessageList[idx];
        }

        /// <summary>
        /// Idx indexes the shared MessageList, so it counts plain and USB messages as well as SD
        /// ones.
        /// </summary>
        public gfSDMessage SDMessage(int Idx)
        {
            return (gfSDMessage)MessageList[Idx];
        }

        public gfCommonMessage MessageByInputMessageID(uint uid)
        {
            // Linear search that returns the first message whose InputMessageID matches, or null
            // if none does.
            for (int i = 0; i < MessageCount; i++)
            {
                var msg = (gfCommonMessage)MessageList[i];
                if (msg.InputMessageID == uid) return msg;
            }
            return null;
        }

        /// <summary>Returns a CAN Message</summary>
        public gfMessage AddMessage(uint uid)
        {
            gfMessage Result = new gfMessage(uid);
            // The child shares the bus's Root and records the bus UID in UIDInterface;
            // AddSDMessage and AddUSBMessage repeat the same wiring.
            Result.Root = Root;
            Result.Parent = this;
            Result.UIDInterface = UID;
            MessageList.Add(Result);
            return Result;
        }

        public gfSDMessage AddSDMessage(uint uid)
        {
            gfSDMessage Result = new gfSDMessage(uid);
            Result.Root = Root;
            Result.Parent = this;
            Result.UIDInterface = UID;
            MessageList.Add(Result);
            return Result;
        }

        public gfUSBMessage AddUSBMessage(uint uid)
        {
            gfUSBMessage Result = new gfUSBMessage(uid);
            Result.Root = Root;
            Result.Parent = this;
            Result.UIDInterface = UID;
            MessageList.Add(Result);
            return Result;
        }

        /// <summary>Return a Message UID by array index</summary>
        public gfMessage MessageByUID(uint uid)
        {
            // Returns the first match by UID, or null. Each entry goes through Message(i), so it
            // is read as a gfMessage.
            for (int i = 0; i < MessageCount; i++)
            {
                if (Message(i).UID == uid) return Message(i);
            }
            return null;
        }



        #region Files

        /// <summary>Returns File count</summary>
        public int FileCount
        {
            get { return FileList.Count; }
        }

        /// <summary>Returns a File</summary>
        public gfFile File(int Idx)
        {
            return FileList[Idx];
        }

        /// <summary>Adds a File to collection</summary>
        public gfFile AddFile(uint uid)
        {
            gfFile Result = new gfFile(uid);
            Result.Root = Root;
            Result.Parent = this;
            return Result;
        }
        #endregion

        /// <summary>Valida el bus, lo convierte a formato binario y lo agrega al array </summary>
        public override bool MakeBinBlock(ref byte[] buff, ref int Size)
        {
            // Returns false without touching buff or Size when CheckisWritten rejects the bus.
            if (!CheckisWritten())
                return false;

            var MsgSize = (ushort)Marshal.SizeOf(typeof(binBus_Beg));
            var SizeOfEnd = (ushort)Marshal.SizeOf(typeof(binBus_End));
            // The header size covers both blocks: if binBus_Beg marshals to 40 bytes and
            // binBus_End to 4, Size is 44.
            Size = MsgSize + SizeOfEnd;
            // buff is emptied so its content comes only from the two sectors passed to CopyData
            // below, begin block first and end block second.
            Array.Resize(ref buff, 0);
            #region FIRST BLOCK
            binBus_Beg busBeg = new binBus_Beg();
            // The UID is truncated to 16 bits, so 70000 becomes 4464.
            busBeg.hdr.UniqueID = (ushort)UID;
            // The block ID and version are fixed constants for this block type; gfError writes ID
            // 15 and version 1 instead.
            busBeg.hdr.ID = 2;
            busBeg.hdr.Version = 5;
            busBeg.hdr.Size = (ushort)Size;
            busBeg.BusType = BusType;
            busBeg.PhysicalNumber = (byte)Idx;
            busBeg.CANBusSpeed = CANBusSpeed;
            busBeg.CANFDBusSpeed = CANFDBusSpeed;
            busBeg.CANFDNonISO = CANFDNonISO;
            busBeg.SilentMode = SilentMode;
            busBeg.AutoDetect = AutoDetect;
            // Bit-timing values are written minus one, so a TSeg1 of 13 is stored as 12. Under the
            // default unchecked conversion, a value of 0 becomes 255.
            busBeg.TSeg1 = (byte)(BitTiming.BitTimingArr[0].TSeg1-1);
            busBeg.TSeg2 = (byte)(BitTiming.BitTimingArr[0].TSeg2 - 1);
            busBeg.SJW = (byte)(BitTiming.BitTimingArr[0].SJW - 1);
            busBeg.Prescaler = (byte)(BitTiming.BitTimingArr[0].BRP - 1);
            // Wake-up, sleep and filter count are written as zero whatever HasFilter reports.
            busBeg.WakeUpOption = 0;
            busBeg.SleepOption = 0;
            busBeg.SleepNoActivityTime = 0;
            busBeg.TSeg1FD = (byte)(BitTiming.BitTimingArr[1].TSeg1 - 1);
            busBeg.TSeg2FD = (byte)(BitTiming.BitTimingArr[1].TSeg2 - 1);
            busBeg.SJWFD = (byte)(BitTiming.BitTimingArr[1].SJW - 1);
            busBeg.PrescalerFD = (byte)(BitTiming.BitTimingArr[1].BRP - 1);
            busBeg.UseBitTiming = BitTiming.UseBitTiming;
            busBeg.FilterCount = 0;

            byte[] SectorBuffer = new byte[MsgSize];
            // PinObj is passed where StructureToPtr needs a pointer, so the struct's marshaled
            // layout is written into SectorBuffer while the using block holds it.
            using (PinObj Sector = new PinObj(SectorBuffer))
            {
                Marshal.StructureToPtr(busBeg, Sector, false);
            }
            CopyData(SectorBuffer, ref buff);
            #endregion
            #region LAST BLOCK
            binBus_End busEnd = new binBus_End();

            // The end block is serialized with CRC 0; MakeCRC runs afterwards over the whole buff.
            busEnd.CRC = 0;

            byte[] LastSector = new byte[SizeOfEnd];
            using (PinObj SectorLast = new PinObj(LastSector))
            {
                Marshal.StructureToPtr(busEnd, SectorLast, false);
            }
            CopyData(LastSector, ref buff);
            #endregion
            // MakeCRC receives the complete buffer and busEnd.CRC by reference. The value left in
            // busEnd.CRC is what the CRC line of the dump reports.
            MakeCRC(buff, ref busEnd.CRC);

            // Builds a readable dump of the header fields, followed by BitTiming's text, the
            // filter count, the CRC and a hex image of buff, then appends it to FileStream.
            string sBus = Root.HeaderStr("BusCAN", Size) +
                EndLine + "ID: " + Convert.ToString(busBeg.hdr.ID) +
                EndLine + "Version: " + Convert.ToString(busBeg.hdr.Version) +
                EndLine + "Size: " + Convert.ToString(busBeg.hdr.Size) +
                EndLine + "UID: " + Convert.ToString(busBeg.hdr.UniqueID) +
                EndLine + "BusType: " + Convert.ToString(busBeg.BusType) +
                EndLine + "PhysNumber: " + Convert.ToString(busBeg.PhysicalNumber) +
                EndLine + "CanSpeed: " + Convert.ToString(busBeg.CANBusSpeed) +
                EndLine + "CanFDSpeed: " + Convert.ToString(busBeg.CANFDBusSpeed) +
                EndLine + "NonIso: " + Convert.ToString(busBeg.CANFDNonISO) +
                EndLine + "SilentMode: " + Convert.ToString(busBeg.SilentMode) +
                EndLine + "AutoDetect: " + Convert.ToString(busBeg.AutoDetect) + EndLine;

            sBus = sBus + BitTiming.PropToString();

            sBus = sBus + "FilterCount: " + Convert.ToString(busBeg.FilterCount)+EndLine;
            sBus += "CRC: " + Convert.ToString(busEnd.CRC) +
                EndLine + Root.DataToHexStr(buff, Size, "") + EndLine + EndLine;
            AddText(FileStream, sBus);

            return true;
        }

        public gfFile AddFile(uint id, FileType FileType)
        {
            // Stores the new file in FileList, so FileCount, File and FindFileByID can see it;
            // IsOutput starts false.
            gfFile gfi = new gfFile(this);
            gfi.Parent = this;
            gfi.ID = id;
            gfi.FileType = FileType;
            gfi.IsOutput = false;
            FileList.Add(gfi);
            return gfi;
        }

        public gfFile FindFileByID(uint FileID)
        {
            // Matches on ID, not UID, and returns the first hit or null.
            for (int FileIdx = 0; FileIdx < FileList.Count; FileIdx++)
            {
                if (FileList[FileIdx].ID == FileID)
                {
                    return FileList[FileIdx];
                }
            }
            return null;
        }
    }

    /// <summary>Class for the CAN Message list</summary>
    public class gfCommonMessage : BaseNode
    {
        public gfBus Parent;
        public uint IdentStart;
        public uint IdentEnd;
        public uint UIDInterface;

        protected List<gfSignal> Signals = new List<gfSignal>();
        public uint InputMessageID;
        public MessageDirection Direction;
        /// <summary>
        /// Starts as an empty array rather than null.
        /// </summary>
        public byte[] DefaultHex = new byte[0];
        /// <summary>CAN Message class constructor</summary>
        public gfCommonMessage(uint uid)
        {
            UID = uid;
            IdentStart = 0;
            // A new message starts with the full identifier range, 0 to 4294967295.
            IdentEnd = uint.MaxValue;
        }

        public int SignalCount { get { return Signals.Count; } }

        /// <summary>Returns a CAN Signal</summary>
        public gfSignal Signal(int Index)
        {
            return Signals[Index];
        }

        /// <summary>Returns a CAN Signal</summary>
        public gfSignal AddSignal(uint uid)
        {
            // The signal gets this message as Parent, the same Root, and the message UID in
            // UIDMsg.
            gfSignal gfs = new gfSignal(uid);
            gfs.Parent = this;
            gfs.Root = Root;
            gfs.UIDMsg = UID;
            Signals.Add(gfs);
            return gfs;
        }

        /// <summary>
        /// Creates the copy through AddSignal, so it is already appended here with Parent, Root and
        /// UIDMsg set. It then copies the listed fields from sorSignal, while UID keeps the new
        /// value.
        /// </summary>
        public gfSignal CloneSignal(uint uid, gfSignal sorSignal)
        {
            //add new signal with UID which is not in DBC
            var newSignal = AddSignal(uid);

            //clone
            newSignal.Name = sorSignal.Name;
            newSignal.Desc = sorSignal.Desc;
            newSignal.NodeType = sorSignal.NodeType;
            newSignal.Units = sorSignal.Units;
            newSignal.DataType = sorSignal.DataType;
            newSignal.SignalType = sorSignal.SignalType;
            newSignal.StartBit = sorSignal.StartBit;
            newSignal.BitCount = sorSignal.BitCount;
            newSignal.MinValue = sorSignal.MinValue;
            newSignal.MaxValue = sorSignal.MaxValue;
            newSignal.DefaultPhysValue = sorSignal.DefaultPhysValue;
            newSignal.DefaultDecValue = sorSignal.DefaultDecValue;
            newSignal.ByteOrder = sorSignal.ByteOrder;
            
            return newSignal;
        }
    }

    /// <summary>Stores the User Configuration from Gui</summary>
    public class gfConfiguration
    {
        public gfProject Root;
        public gfBus Bus;
        public gfFile BusFile;
    }

    public class gfError : BaseNode
    {
        /// <summary>
        /// UID of the bus this error block refers to; MakeBinBlock resolves it through
        /// Root.FindObject.
        /// </summary>
        public ushort InterfaceUID;
        public gfError(uint uid)
        {
            NodeType = NodeType.Error;
            UID = uid;
        }

        /// <summary>Ready to be converted to binary</summary>
        public override bool MakeBinBlock(ref byte[] buff, ref int Size)
        {
            if (!CheckisWritten()) return false;
            Size = Marshal.SizeOf(typeof(binError));
            // Unlike gfBus, buff is sized to exactly one struct and the struct is marshaled
            // directly into it.
            Array.Resize(ref buff, Size);
            binError binErr = new binError();

            binErr.hdr.ID = 15;
            binErr.hdr.UniqueID = (ushort)UID;
            binErr.hdr.Version = 1;
            binErr.hdr.Size = (ushort)Size;
            binErr.CRC = 0;

            // Only Bus objects are searched. If none matches InterfaceUID, InterfaceID stays 0.
            HashSet<ObjectType> searchTypes = new HashSet<ObjectType>();
            searchTypes.Add(ObjectType.Bus);
            BaseNode node = Root.FindObject(InterfaceUID, searchTypes);
            binErr.InterfaceID = 0;
            if (node != null)
                binErr.InterfaceID = (ushort)node.UID;

            using (PinObj pinValues = new PinObj(buff))
            {
                Marshal.StructureToPtr(binErr, pinValues, false);
            }

            // The CRC is computed after serialization with the CRC field at 0, and the resulting
            // value appears in the dump.
            MakeCRC(buff, ref binErr.CRC);
            string s = Root.HeaderStr("ErrorsCAN", Size) + EndLine +
                "ID: " + Convert.ToString(binErr.hdr.ID) + EndLine +
                "Version: " + Convert.ToString(binErr.hdr.Version) + EndLine +
                "Size: " + Convert.ToString(binErr.hdr.Size) + EndLine +
                "UID: " + Convert.ToString(binErr.hdr.UniqueID) + EndLine +
                "UIDInterface: " + Convert.ToString(binErr.InterfaceID) + EndLine +
                "CRC: " + Convert.ToString(binErr.CRC) + EndLine;
            s = s + Root.DataToHexStr(buff, Size, "") + EndLine + EndLine;
            AddText(FileStream, s);
            return true;
        }
    }

    public class gfFile : BaseNode
    {
        List<gfMessage> Messages = new List<gfMessage>();
        public gfBus Parent;
        public string ISFName = "";
        public FileType FileType;
        public bool IsOutput;
        public uint ID;
        public gfFile(uint uid)
        {
            UID = uid;
        }
        /// <summary>
        /// This constructor leaves UID and ID at their defaults; AddFile(uint, FileType) sets ID
        /// afterwards.
        /// </summary>
        public gfFile(gfBus aBus)
        {
            Parent = aBus;
            FileType = FileType.None;
        }
    }

    public class ProjectMode: HashSet<ProjType>
    {
        /// <summary>
        /// Name position i stands for ProjType value i in both conversions.
        /// </summary>
        string[] ModeStreArr = new string[] { "Logger", "Gateway", "PassThru" };
        public string ModeToStr()
        {
            string Res = "";
            // Elements are taken in the set's enumeration order, not sorted by ProjType value.
            for (int i=0; i<this.Count; i++)
            {
                Res = Res + "," + ModeStreArr[(int)this.ElementAt(i)];
            }
            // Each name is written with a leading comma, so removing the first character turns
            // ",Logger,PassThru" into "Logger,PassThru"; an empty set stays "".
            if (Res.Length > 0)
                Res=Res.Remove(0, 1);
            return Res;
        }

        public void StrToMode(string text)
        {
            // Adds every ProjType whose name occurs anywhere in text, by substring search, so
            // "Logger,Gateway" adds values 0 and 1. Existing entries are kept, duplicates are
            // ignored by the set, and a null text throws.
            for (int i=0; i<ModeStreArr.Length; i++)
            {
                if(text.IndexOf(ModeStreArr[i])>=0)
                {
                    Add((ProjType)i);
                }
            }
        }
    }

}
