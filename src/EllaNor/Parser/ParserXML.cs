/*
 * Converts a project object graph to and from an XML project file. Save walks the project's files,
 * baud rates, interfaces, messages, signals and triggers and writes each group as a section under
 * a root element named after the product; Load rebuilds the same graph from such a file. Both
 * methods share string tables whose positions match enum values: an enum member is written as the
 * text at its index, and on load the text is mapped back by search or by the project's name-lookup
 * helpers. Cross references travel as numeric uid attributes, so Load reads sections in dependency
 * order: files, interfaces, messages, signals, then triggers. Save builds its document in the
 * inherited XmlDocument member and clears it after writing, while Load uses a local document and
 * reports any exception as false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using EllaNor.xmlObjects;
using FennoRel.Generic;
namespace EllaNor.Parser
{
    /// <summary>
    /// Relies on XMLBase for the AddNode, AddAttr and ToBool helpers and for the XmlDocument member
    /// used by Save. Besides that member, the class holds only fixed name tables between calls.
    /// </summary>
    public class ParserXML : XMLBase
    {
        /// <summary>
        /// Indexed by the numeric BusType value when naming an interface, and Save also uses
        /// positions 3 and 4 directly for the SD card and USB interfaces it always emits. Entry
        /// order is therefore tied to the BusType values.
        /// </summary>
        string[] BusTypeArr = new string[5] {"CAN", "CANFD", "FLEXRAY", "SDCARD", "USB" };
        /// <summary>
        /// Maps a DATA-TYPE text back to enValueType. It walks every enum value, uses it as an
        /// index into DataTypeName, and returns the member whose table entry equals the text
        /// exactly. For example, "Signed" sits at index 1, so the member with value 1 is returned.
        /// Text that matches nothing, including a different letter case, falls back to vtUnsigned.
        /// The loop relies on each enum value being a valid index into the four-entry table.
        /// </summary>
        protected enValueType GetDataType(string aStrVal)
        {
            foreach (int vType in Enum.GetValues(typeof(enValueType)))
            {
                if (DataTypeName[vType] == aStrVal)
                {
                    enValueType vt;
                    // Parsing the numeric string turns the int loop variable back into the enum
                    // member, since Enum.TryParse accepts a number as well as a name.
                    Enum.TryParse(Convert.ToString(vType), out vt);
                    return vt;
                }
            }
            return enValueType.vtUnsigned;
        }
        /// <summary>
        /// Reads IS-HIGH-LOW-BYTE-ORDER. "1", "Motorola" or any casing of "true" gives Motorola;
        /// every other text, such as "0" or "false", gives Intel. Save writes this element from a
        /// bool, so the bool form is what a round trip depends on.
        /// </summary>
        private EndianType GetByteOrder(string aStrVal)
        {
            if ((aStrVal == "1") || (aStrVal == "Motorola") || (aStrVal.ToLower() == "true"))
            {
                return EndianType.Motorola;
            }
            return EndianType.Intel;
        }
        /// <summary>
        /// The comparison ignores case, so "input", "Input" and "INPUT" all give Input. Any other
        /// text, including an empty one, gives Output.
        /// </summary>
        private BusIO GetBusIO(string value)
        {
            if (value.ToUpper() == "INPUT")
            {
                return BusIO.Input;
            }
            return BusIO.Output;
        }
        /// <summary>
        /// Positions follow enValueType. Save writes DataTypeName[(int)signal.DataType], and
        /// GetDataType searches the same table to reverse it.
        /// </summary>
        string[] DataTypeName = new string[] { "Unsigned", "Signed", "IEEE 754 Single", "IEEE 754 Double" };
        /// <summary>
        /// Indexed by (byte)BusIO for the TYPE-IO element. GetBusIO reads these words back without
        /// regard to case.
        /// </summary>
        public string[] BusIOName = new string[] { "Input", "Output" };
        /// <summary>
        /// Indexed by (byte)FileType when writing the type attribute of FILE elements. It has three
        /// entries, so the cast value has to stay within 0 to 2.
        /// </summary>
        string[] FileTypeName = { "NONE", "DBC", "FIBEX" };
        /// <summary>
        /// Index 0 is the arbitration phase and index 1 the data phase. Load compares a CAN FD
        /// phase attribute only against index 0 and treats any other value as the data phase.
        /// </summary>
        string[] BitTimingPhaseName = new string[] { "ARBITER", "DATA" };
        /// <summary>
        /// Save tags CAN rates with index 1 and CAN FD rates with index 2. Load never reads the
        /// units attribute, so the numbers come back unchanged whatever unit is written.
        /// </summary>
        string[] BaudRateUnits = { "bit/s", "kbit/s", "Mbit/s" };
        /// <summary>
        /// Writes the five timing values of one phase as children of bitNode, using the element
        /// names that LoadBitTiming looks for.
        /// </summary>
        private void SaveBitTiming(ref XmlNode bitNode, OneBitTimingProp bitTimingProp)
        {
            AddNode(bitNode, "TSEG1", bitTimingProp.TSeg1);
            AddNode(bitNode, "TSEG2", bitTimingProp.TSeg2);
            AddNode(bitNode, "SJW", bitTimingProp.SJW);
            AddNode(bitNode, "BRP", bitTimingProp.BRP);
            AddNode(bitNode, "SAMPLING", bitTimingProp.SP);
        }
        /// <summary>
        /// Copies each timing child that is present into onebitTimingProp; a field with no element
        /// keeps its previous value. TSEG1, TSEG2, SJW and BRP must parse as 0 to 255, or
        /// Convert.ToByte throws, which Load turns into a false result. SAMPLING is parsed as
        /// double and narrowed to float. UseBitTiming on the shared bitTimingProp is set even when
        /// none of the five children exist, so a single BIT-TIMING element switches bit timing on
        /// for the whole bus.
        /// </summary>
        private void LoadBitTiming(XmlNode bitNode, ref  OneBitTimingProp onebitTimingProp, ref BitTimingProp bitTimingProp)
        {
            if (bitNode.SelectSingleNode("TSEG1") != null)
            {
                onebitTimingProp.TSeg1 = Convert.ToByte(bitNode.SelectSingleNode("TSEG1").InnerText);
            }
            if (bitNode.SelectSingleNode("TSEG2") != null)
            {
                onebitTimingProp.TSeg2 = Convert.ToByte(bitNode.SelectSingleNode("TSEG2").InnerText);
            }
            if (bitNode.SelectSingleNode("SJW") != null)
            {
                onebitTimingProp.SJW = Convert.ToByte(bitNode.SelectSingleNode("SJW").InnerText);
            }
            if (bitNode.SelectSingleNode("BRP") != null)
            {
                onebitTimingProp.BRP = Convert.ToByte(bitNode.SelectSingleNode("BRP").InnerText);
            }
            if (bitNode.SelectSingleNode("SAMPLING") != null)
            {
                onebitTimingProp.SP = (float)Convert.ToDouble(bitNode.SelectSingleNode("SAMPLING").InnerText);
            }
            bitTimingProp.UseBitTiming = true;
        }
        /// <summary>
        /// Writes the whole project to XmlFileName_. When that name is empty, it returns false
        /// before changing anything. The project name is reset to the file name without extension,
        /// so PROJECT-NAME always matches the file. Sections follow in the order PROJECT, FILES,
        /// BAUD-RATES, INTERFACES, MESSAGES, SIGNALS, TRIGGERS, and BAUD-RATES, SIGNALS and
        /// TRIGGERS are left out when they would be empty. There is no catch here, so an exception
        /// while building or writing reaches the caller.
        /// </summary>
        public bool Save(ref gfProject xmlProject)
        {
            if (xmlProject.XmlFileName_ == "")
            {
                return false;
            }
            xmlProject.ProjName = Path.GetFileNameWithoutExtension(xmlProject.XmlFileName_);
            // A fresh document is created on every save, so nodes from an earlier call never carry
            // over.
            XmlDocument = new XmlDocument();
            XmlDeclaration xmldecl;
            gfBus bus;
            gfFile file;
            gfTrigger trigger;
            XmlNode commonNode, ndProject;
            xmldecl = XmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "no");
            // The root is named after PRODUCT_NAME. Load accepts that name or LOGGER_NAME, and for
            // version 2 or later it looks up every section under PRODUCT_NAME.
            ndProject = XmlDocument.CreateElement(xmlProject.PRODUCT_NAME);
            // The version written here becomes LoadedVersion on load, which decides between the
            // INTERFACES layout and the older BUS-CONFIG layout.
            AddAttr(ndProject, "version", xmlProject.CurrentVersion);
            AddAttr(ndProject, "mode", xmlProject.ProjectMode.ModeToStr());
            XmlDocument.AppendChild(ndProject);
            // The root is appended first and the declaration is then inserted in front of it, so
            // the declaration ends up as the first node of the file.
            XmlDocument.InsertBefore(xmldecl, ndProject);
            //Save PROJECT node
            commonNode = XmlDocument.CreateElement("PROJECT");
            // Load requires PROJECT-NAME, APPLICATION-NAME and APPLICATION-VERSION and fails on a
            // file that lacks any of them; only PROJECT-DESC is optional there.
            AddNode(commonNode, "PROJECT-NAME", xmlProject.ProjName, false);
            AddNode(commonNode, "PROJECT-DESC", xmlProject.ProjDesc, true);
            AddNode(commonNode, "APPLICATION-NAME", xmlProject.AppName, false);
            AddNode(commonNode, "APPLICATION-VERSION", xmlProject.AppVer, false);
            ndProject.AppendChild(commonNode);
            //Save FILE node
            XmlNode ndFiles = XmlDocument.CreateElement("FILES");
            // Each project file becomes a FILE element with its uid and type name. An ISFILE
            // sibling is added only when an ISF name is set, and it points back to the same file
            // through file-uid.
            for (int FileIdx = 0; FileIdx < xmlProject.FileList.Count; FileIdx++)
            {
                file = xmlProject.FileList[FileIdx];
                commonNode = AddNode(ndFiles, "FILE", file.Name, false);
                AddAttr(commonNode, "uid", file.UID);
                AddAttr(commonNode, "type", FileTypeName[(byte)file.FileType]);
                if (file.ISFName != "")
                {
                    // Load reads every ISFILE only after all FILE elements, so the uid written
                    // here resolves to a file that already exists by then.
                    commonNode = AddNode(ndFiles, "ISFILE", file.ISFName, false);
                    AddAttr(commonNode, "file-uid", file.UID);
                }
            }
            ndProject.AppendChild(ndFiles);
            //Save bus BAUD-RATE
            if (xmlProject.BaudRateList.Count != 0 || xmlProject.BaudRateFDList.Count != 0)
            {
                XmlNode ndBaudrate = XmlDocument.CreateElement("BAUD-RATES");
                for (int i = 0; i < xmlProject.BaudRateList.Count; i++)
                {
                    // Rates are handed to AddNode as double, but Load parses the text with
                    // Convert.ToUInt32, so only whole-number text reads back without an exception.
                    XmlNode brNode = AddNode(ndBaudrate, "BAUD-RATE", (double)xmlProject.BaudRateList[i]);
                    // The type attribute is what Load uses to sort a rate into BaudRateList or
                    // BaudRateFDList; a rate with any other type is dropped on load.
                    AddAttr(brNode, "type", "CAN");
                    AddAttr(brNode, "units", BaudRateUnits[1]);
                }
                for (int i = 0; i < xmlProject.BaudRateFDList.Count; i++)
                {
                    XmlNode brNode = AddNode(ndBaudrate, "BAUD-RATE", (double)xmlProject.BaudRateFDList[i]);
                    AddAttr(brNode, "type", "CANFD");
                    AddAttr(brNode, "units", BaudRateUnits[2]);
                }
                ndProject.AppendChild(ndBaudrate);
            }
            //Save Interface node
            uint usbUid = 0;
            XmlNode ndInterface = XmlDocument.CreateElement("INTERFACES");
            // Ordinary buses are written inside this loop. SD card and USB buses are skipped here
            // and instead written once each after the loop, so a save always contains exactly one
            // SD card and one USB interface, whatever the bus list holds.
            for (int i = 0; i < xmlProject.BusCount; i++)
            {
                bus = xmlProject.Bus(i);
                if(bus.BusType== BusType.USB)
                {
                    // If several USB buses exist, the last one's uid is kept; with none, the USB
                    // interface is written with uid 0.
                    usbUid = bus.UID;
                }
                if ((bus.BusType != BusType.SDCARD) && (bus.BusType != BusType.USB))
                {
                    XmlNode ndBus = XmlDocument.CreateElement("INTERFACE");
                    AddAttr(ndBus, "uid", bus.UID);
                    // The type name comes from BusTypeArr by enum value, and it is the text Load
                    // later passes to GetBusTypeFromName.
                    AddAttr(ndBus, "type", BusTypeArr[(byte)bus.BusType]);
                    AddNode(ndBus, "PHYSICAL-ID", bus.Idx);
                    AddNode(ndBus, "TYPE-IO", BusIOName[(byte)bus.BusIO], false);
                    // Load treats any SPEED text containing "AUTO" in any case as auto detect, so
                    // this fixed text round trips. Otherwise the numeric speed is stored and
                    // parsed back as an unsigned integer.
                    if (bus.AutoDetect)
                    {
                        AddNode(ndBus, "SPEED", "Auto detect", false);
                    }
                    else
                    {
                        AddNode(ndBus, "SPEED", (double)bus.CANBusSpeed);
                    }
                    if (bus.BusType == BusType.CANFD)
                    {
                        AddNode(ndBus, "CANFD-SPEED", (double)bus.CANFDBusSpeed);
                        // The element holds the inverse of CANFDNonISO, and Load inverts it back.
                        // For example, CANFDNonISO false is written as ISO-COMPATIBLE true and
                        // reads back as CANFDNonISO false.
                        AddNode(ndBus, "ISO-COMPATIBLE", !bus.CANFDNonISO);
                    }
                    AddNode(ndBus, "LOG-ERR", bus.LogErr);
                    AddNode(ndBus, "SILENT-MODE", bus.SilentMode);
                    // FILE children refer to project-level files by uid. FileByUID is called for
                    // each entry so that the file's current type can be written next to the uid.
                    for (int fileIdx = 0; fileIdx < bus.FileUIDList.Count; fileIdx++)
                    {
                        file = xmlProject.FileByUID(bus.FileUIDList[fileIdx]);
                        commonNode = AddNode(ndBus, "FILE", "", false);
                        AddAttr(commonNode, "file-uid", file.UID);
                        AddAttr(commonNode, "type", FileTypeName[(byte)file.FileType]);
                    }
                    // Bus-owned files are written with their name as text and their ID as the id
                    // attribute. Load re-creates them through bus.AddFile with that id.
                    for (int fileIdx = 0; fileIdx < bus.FileCount; fileIdx++)
                    {
                        file = bus.File(fileIdx);
                        // ignore dbc or fibex files with NONE type
                        if ((byte)file.FileType == (byte)FileType.None)
                            continue;
                        // Any type other than DBC is written as a FIBEX element. Load reads back
                        // both DBC and FIBEX elements from an interface.
                        string fileNode = file.FileType == FileType.DBC ? "DBC" : "FIBEX";
                        commonNode = AddNode(ndBus, fileNode, file.Name, false);
                        AddAttr(commonNode, "id", Convert.ToString(file.ID));
                    }
                    // A classic CAN bus stores one timing set, from slot 0, labelled as the DATA
                    // phase. Load ignores the phase on CAN buses and always fills slot 0, so the
                    // label does not affect the round trip.
                    if (bus.BusType == BusType.Can && bus.BitTiming.UseBitTiming)
                    {
                        commonNode = XmlDocument.CreateElement("BIT-TIMING");
                        AddAttr(commonNode, "phase", BitTimingPhaseName[1]);
                        SaveBitTiming(ref commonNode, bus.BitTiming.BitTimingArr[0]);
                        ndBus.AppendChild(commonNode);
                    }
                    // A CAN FD bus writes both sets only when FDFlag and UseBitTiming are both
                    // set: slot 0 as ARBITER and slot 1 as DATA. Load routes them back to the same
                    // slots by that phase attribute.
                    if (bus.BusType == BusType.CANFD && bus.BitTiming.FDFlag && bus.BitTiming.UseBitTiming)
                    {
                        commonNode = XmlDocument.CreateElement("BIT-TIMING");
                        AddAttr(commonNode, "phase", BitTimingPhaseName[0]);
                        SaveBitTiming(ref commonNode, bus.BitTiming.BitTimingArr[0]);
                        ndBus.AppendChild(commonNode);

                        commonNode = XmlDocument.CreateElement("BIT-TIMING");
                        AddAttr(commonNode, "phase", BitTimingPhaseName[1]);
                        SaveBitTiming(ref commonNode, bus.BitTiming.BitTimingArr[1]);
                        ndBus.AppendChild(commonNode);
                    }
                    ndInterface.AppendChild(ndBus);
                }
            }
            // The SD card interface is always written from the project's SD settings, with
            // physical id 0 and Output direction. Load copies MAX-LOG-SIZE and MAX-LOG-TIME back
            // into xmlProject.SD when the interface type maps to SDCARD.
            XmlNode ndSDCard = XmlDocument.CreateElement("INTERFACE");
            AddAttr(ndSDCard, "uid", xmlProject.SD.UID);
            AddAttr(ndSDCard, "type", BusTypeArr[3]);
            AddNode(ndSDCard, "PHYSICAL-ID", 0);
            AddNode(ndSDCard, "TYPE-IO", "Output", false);
            AddNode(ndSDCard, "MAX-LOG-SIZE", (double)xmlProject.SD.MaxLogSize);
            AddNode(ndSDCard, "MAX-LOG-TIME", (double)xmlProject.SD.MaxLogTime);
            ndInterface.AppendChild(ndSDCard);

            // Written even when the project has no USB bus, and Load passes every INTERFACE
            // element, this one included, to AddBus.
            XmlNode ndUSB = XmlDocument.CreateElement("INTERFACE");
            AddAttr(ndUSB, "uid", usbUid);
            AddAttr(ndUSB, "type", BusTypeArr[4]);
            AddNode(ndUSB, "PHYSICAL-ID", 0);
            AddNode(ndUSB, "TYPE-IO", "Output", false);           
            ndInterface.AppendChild(ndUSB);

            ndProject.AppendChild(ndInterface);
            /////////////////////////////////////////////////////////////////////
            //Save MESSAGES node
            XmlNode ndMessages = XmlDocument.CreateElement("MESSAGES");
            // Messages are collected only from buses whose direction is not Output, so messages on
            // output buses are not saved.
            for (int busIdx = 0; busIdx < xmlProject.BusCount; busIdx++)
            {
                bus = xmlProject.Bus(busIdx);
                if (bus.BusIO != BusIO.Output)
                {
                    for (int msgIdx = 0; msgIdx < bus.MessageCount; msgIdx++)
                    {
                        gfMessage message = bus.Message(msgIdx);
                        XmlNode ndMessage = XmlDocument.CreateElement("MESSAGE");
                        //  Save Message into file
                        AddAttr(ndMessage, "uid", message.UID);
                        AddAttr(ndMessage, "bus-uid", bus.UID);
                        // A zero file uid is omitted, and Load reads a missing file-uid back as 0,
                        // so the value survives a round trip.
                        if (message.UIDFile != 0)
                        {
                            AddAttr(ndMessage, "file-uid", message.UIDFile);
                        }
                        // A message gets at most one attr value. Load reads attr back.
                        if (message.MessageType==MessageType.CanFD)
                            AddAttr(ndMessage, "attr", "CANFD");
                        if (message.MessageType == MessageType.CanFDBRS)
                            AddAttr(ndMessage, "attr", "CANFD,BRS");
                        // Only filter messages carry active and stop. On load, the presence of
                        // active alone decides whether the message becomes a filter again; stop
                        // without active is ignored.
                        if (message.IsFilter)
                        {
                            AddAttr(ndMessage, "active", message.Active);
                            AddAttr(ndMessage, "stop", message.Stop);
                        }
                        AddNode(ndMessage, "NAME", message.Name, false);
                        AddNode(ndMessage, "DESC", message.Desc, true);
                        // SIZE is the one message child Load requires, and its text must fit in a
                        // byte, or the whole load fails.
                        AddNode(ndMessage, "SIZE", message.DLC);
                        // A range stores IDENT-START and IDENT-END, and a single identifier stores
                        // only IDENT. The hex attribute on each is never read by Load, which uses
                        // the element text.
                        if (message.IdentRange)
                        {
                            commonNode = AddNode(ndMessage, "IDENT-START", (double)message.IdentStart);
                            AddAttr(commonNode, "hex", ConvertCust.ToHex(message.IdentStart));
                            commonNode = AddNode(ndMessage, "IDENT-END", (double)message.IdentEnd);
                            AddAttr(commonNode, "hex", ConvertCust.ToHex(message.IdentEnd));
                        }
                        else
                        {
                            commonNode = AddNode(ndMessage, "IDENT", (double)message.IdentStart);
                            AddAttr(commonNode, "hex", ConvertCust.ToHex(message.IdentStart));
                        }
                        AddNode(ndMessage, "EXTENDED", message.IsExtended);
                        // TX-NODE is left out when empty. Load then keeps the message's default
                        // TxNode.
                        if (message.TxNode != "")
                        {
                            AddNode(ndMessage, "TX-NODE", message.TxNode, false);
                        }
                        //signal nodes inside MESSAGE node
                        for (int sigIdx = 0; sigIdx < message.SignalCount; sigIdx++)
                        {
                            // These SIGNAL children only list signal uids. Load does not read
                            // them; it attaches signals to messages through the msg-uid attribute
                            // in the SIGNALS section instead.
                            gfSignal signal = message.Signal(sigIdx);
                            XmlNode ndtemp = AddNode(ndMessage, "SIGNAL", "", false);
                            AddAttr(ndtemp, "sig-uid", signal.UID);
                        }
                        ndMessages.AppendChild(ndMessage);
                    }
                }
            }
            ndProject.AppendChild(ndMessages);
            /////////////////////////////////////////////////////////////////////
            //Save SIGNAL node
            XmlNode ndSignals = XmlDocument.CreateElement("SIGNALS");
            // Walks buses and messages in the same order, and with the same Output filter, as the
            // MESSAGES loop. Every msg-uid written here therefore names a message that was also
            // saved.
            for (int busIdx = 0; busIdx < xmlProject.BusCount; busIdx++)
            {
                bus = xmlProject.Bus(busIdx);
                if (bus.BusIO != BusIO.Output)
                {
                    for (int msgIdx = 0; msgIdx < bus.MessageCount; msgIdx++)
                    {
                        gfMessage message = bus.Message(msgIdx);
                        for (int sigIdx = 0; sigIdx < message.SignalCount; sigIdx++)
                        {
                            gfSignal signal = message.Signal(sigIdx);
                            XmlNode ndSignal = XmlDocument.CreateElement("SIGNAL");
                            //  Save Signal into file
                            AddAttr(ndSignal, "uid", signal.UID);
                            AddAttr(ndSignal, "msg-uid", message.UID);
                            AddNode(ndSignal, "NAME", signal.Name, false);
                            AddNode(ndSignal, "UNITS", signal.Units, false);
                            AddNode(ndSignal, "RESOLUTION", signal.CoeffA);
                            AddNode(ndSignal, "OFFSET", signal.CoeffB);
                            // Written as the DataTypeName entry for the enum value; GetDataType
                            // turns this text back into the enum on load.
                            AddNode(ndSignal, "DATA-TYPE", DataTypeName[(int)signal.DataType], false);
                            AddNode(ndSignal, "BIT-POSITION", signal.StartBit);
                            AddNode(ndSignal, "BIT-LENGTH", signal.BitCount);
                            AddNode(ndSignal, "MIN-VALUE", signal.MinValue);
                            AddNode(ndSignal, "MAX-VALUE", signal.MaxValue);
                            // Stored as a bool that is true for Motorola. GetByteOrder turns the
                            // "true" or "1" forms back into Motorola and anything else into Intel.
                            AddNode(ndSignal, "IS-HIGH-LOW-BYTE-ORDER", signal.ByteOrder == EndianType.Motorola);
                            ndSignals.AppendChild(ndSignal);
                        }
                    }
                }
            }
            if (ndSignals.HasChildNodes)
                ndProject.AppendChild(ndSignals);
            //Save TRIGGERS node
            XmlNode ndTriggers = XmlDocument.CreateElement("TRIGGERS");
            // Every trigger is written with its msg-uid. Load stores that uid on the trigger
            // without checking that a matching message exists.
            for (int  triggerIdx = 0; triggerIdx < xmlProject.TriggerList.Count; triggerIdx++)
            {
                trigger = xmlProject.TriggerList[triggerIdx];
                XmlNode ndTrigger = XmlDocument.CreateElement("TRIGGER");
                AddAttr(ndTrigger, "uid", trigger.UID);
                AddAttr(ndTrigger, "msg-uid", trigger.MessageUID);
                AddNode(ndTrigger, "NAME", trigger.Name, false);
                AddNode(ndTrigger, "ACTIVE", trigger.Active);
                AddNode(ndTrigger, "ACTIVE-WHILE", trigger.WhileActive);
                // Action and Type are written as text from the tables below. Load maps the text
                // back with Array.IndexOf, so text missing from a table loads as index -1.
                AddNode(ndTrigger, "ACTION", TriggerActionArr[(int)trigger.Action], false);
                AddNode(ndTrigger, "TYPE", TriggerTypeArr[(int)trigger.Type], false);
                // The times are handed to AddNode as double, but Load parses them with
                // Convert.ToUInt32, so only whole-number text reads back.
                AddNode(ndTrigger, "POS-TIME", (double)trigger.PosTriggerTime);
                AddNode(ndTrigger, "PRE-TIME", (double)trigger.PreTriggerTime);
                AddNode(ndTrigger, "DESC", trigger.Desc, false);
                ndTriggers.AppendChild(ndTrigger);
            }
            if (ndTriggers.HasChildNodes)
                ndProject.AppendChild(ndTriggers);

            //Save file
            XmlDocument.Save(xmlProject.XmlFileName_);
            // Cleared after the write, so the member holds no document between saves.
            XmlDocument = null;
            return true;
        }
        /// <summary>
        /// Positions follow the trigger Action values: Save indexes by (int)trigger.Action, and
        /// Load turns text back into ActionIdx by position.
        /// </summary>
        string[] TriggerActionArr = new string[] { "Start Logging", "Stop Logging" };
        /// <summary>
        /// Positions follow the trigger Type values: Save indexes by (int)trigger.Type, and Load
        /// turns text back into TypeIdx by position.
        /// </summary>
        string[] TriggerTypeArr = new string[] { "Parameter", "CAN ID" };
        /// <summary>
        /// Replaces the contents of xmlProject with the file's data and returns true only when
        /// every section is read without an exception. A missing required element (which surfaces
        /// as a null reference), a missing attribute, or a number that does not parse is caught and
        /// turned into false. Sections are read in dependency order, so each lookup by uid finds
        /// objects created by an earlier section.
        /// </summary>
        public bool Load(string aFileName, ref gfProject xmlProject)
        {
            // The project is cleared before the file is even opened. A failed load therefore
            // leaves it empty or partly filled, not as it was.
            xmlProject.ClearObjects(true);
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(aFileName);
                // Any other root name returns false, and the finally block still runs.
                if ((doc.DocumentElement.Name != xmlProject.PRODUCT_NAME) && (doc.DocumentElement.Name != xmlProject.LOGGER_NAME))
                {
                    return false;
                }
                // ver.
                if (doc.DocumentElement.Attributes["version"] != null)
                {
                    // Without a version attribute, LoadedVersion keeps whatever value the cleared
                    // project holds, and that value chooses the section layout below.
                    xmlProject.LoadedVersion = Convert.ToInt32(doc.DocumentElement.Attributes["version"].Value);
                }
                // mode
                if (doc.DocumentElement.Attributes["mode"] != null)
                {
                    xmlProject.ProjectMode.StrToMode(doc.DocumentElement.Attributes["mode"].Value);
                }
                // READ    
                XmlNodeList aNodeList;
                uint usUID, fileUID, busUID, msgUID;
                string aXmlNode, str;
                bool activeFlag;
                gfBus bus;
                gfMessage message;
                gfSignal signal;
                // Files of version 2 or later keep their sections under PRODUCT_NAME; older files
                // are looked up under ProjTypeStr. Because every path below starts with //, that
                // element is matched at any depth in the document.
                string prNode = (xmlProject.LoadedVersion >= 2 ? xmlProject.PRODUCT_NAME : xmlProject.ProjTypeStr);

                //READ PROJECT
                aNodeList = doc.SelectNodes("//" + prNode + "/PROJECT");
                foreach (XmlNode nd in aNodeList)
                {
                    // PROJECT-NAME, APPLICATION-NAME and APPLICATION-VERSION are dereferenced
                    // without a null check, so a missing one ends the load with false. The name
                    // read here is later replaced by the file name.
                    xmlProject.ProjName = nd.SelectSingleNode("PROJECT-NAME").InnerText;
                    if (nd.SelectSingleNode("PROJECT-DESC") != null)
                    {
                        xmlProject.ProjDesc = nd.SelectSingleNode("PROJECT-DESC").InnerText;
                    }
                    xmlProject.AppName = nd.SelectSingleNode("APPLICATION-NAME").InnerText;
                    xmlProject.AppVer = nd.SelectSingleNode("APPLICATION-VERSION").InnerText;
                }
                //Read FILES node
                aNodeList = doc.SelectNodes("//" + prNode + "/FILES/FILE");
                foreach (XmlNode nd in aNodeList)
                {
                    // Both uid and type are required on every FILE element; the file is created
                    // with that uid and its type is resolved from the name.
                    usUID = Convert.ToUInt32(nd.Attributes["uid"].Value);
                    aXmlNode = nd.Attributes["type"].Value;

                    gfFile file = xmlProject.AddFile(usUID);
                    file.Name = nd.InnerText;
                    file.FileType = xmlProject.GetFIleTypeFromName(aXmlNode);
                }
                //Read ISFILE node for Flexray
                aNodeList = doc.SelectNodes("//" + prNode + "/FILES/ISFILE");
                foreach (XmlNode nd in aNodeList)
                {
                    // Runs after the FILE loop, so the file-uid is resolved against files created
                    // there.
                    usUID = Convert.ToUInt32(nd.Attributes["file-uid"].Value);
                    xmlProject.FileByUID(usUID).ISFName = nd.InnerText;
                }
                //Read BAUD-RATE node
                aNodeList = doc.SelectNodes("//" + prNode + "/BAUD-RATES/BAUD-RATE");
                foreach (XmlNode nd in aNodeList)
                {
                    aXmlNode = nd.Attributes["type"].Value;
                    // Only the two type names Save writes are recognised, and others are skipped.
                    // For example, text 500 with type CAN appends 500 to BaudRateList.
                    if (aXmlNode == "CAN")
                        xmlProject.BaudRateList.Add(Convert.ToUInt32(nd.InnerText));
                    if (aXmlNode == "CANFD")
                        xmlProject.BaudRateFDList.Add(Convert.ToUInt32(nd.InnerText));
                }
                //Read Interface node
                if (xmlProject.LoadedVersion >= 2)
                {
                    // Version 2 and later use INTERFACES/INTERFACE; older files use
                    // BUS-CONFIG/BUS, read with the same element names.
                    aNodeList = doc.SelectNodes("//" + prNode + "/INTERFACES/INTERFACE");
                }
                else
                {
                    aNodeList = doc.SelectNodes("//" + prNode + "/BUS-CONFIG/BUS");
                }                
                // The list is captured when this foreach starts. Reassigning aNodeList to each
                // interface's FILE children further down leaves the iteration over interfaces
                // intact.
                foreach (XmlNode nd in aNodeList)
                {
                    usUID = Convert.ToUInt32(nd.Attributes["uid"].Value);
                    aXmlNode = nd.Attributes["type"].Value;
                    byte phyID = Convert.ToByte(nd.SelectSingleNode("PHYSICAL-ID").InnerText);
                    // Every interface becomes a bus, SD card and USB included. Save leaves those
                    // two out of its bus loop and writes them from SD and the USB uid instead, so
                    // they are not doubled on the next save.
                    bus = xmlProject.AddBus(usUID);
                    bus.BusType = xmlProject.GetBusTypeFromName(aXmlNode);
                    bus.Idx = Convert.ToByte(nd.SelectSingleNode("PHYSICAL-ID").InnerText);
                    if (nd.SelectSingleNode("TYPE-IO") != null)
                    {
                        bus.BusIO = GetBusIO(nd.SelectSingleNode("TYPE-IO").InnerText);
                    }
                    if (nd.SelectSingleNode("SPEED") != null)
                    {
                        // The substring test ignores case: "Auto detect" or "AUTO" sets auto
                        // detect, and any other text must parse as an unsigned speed.
                        if (nd.SelectSingleNode("SPEED").InnerText.ToUpper().IndexOf("AUTO") >= 0)
                        {
                            bus.AutoDetect = true;
                        }
                        else
                        {
                            bus.CANBusSpeed = Convert.ToUInt32(nd.SelectSingleNode("SPEED").InnerText);
                        }
                    }
                    // Both spellings are accepted. If both are present, LOG-ALL is read second and
                    // decides the value.
                    if (nd.SelectSingleNode("LOGALL") != null)
                    {
                        bus.LogAll = ToBool(nd.SelectSingleNode("LOGALL").InnerText);
                    }
                    if (nd.SelectSingleNode("LOG-ALL") != null)
                    {
                        bus.LogAll = ToBool(nd.SelectSingleNode("LOG-ALL").InnerText);
                    }
                    if (nd.SelectSingleNode("LOG-ERR") != null)
                    {
                        bus.LogErr = ToBool(nd.SelectSingleNode("LOG-ERR").InnerText);
                    }
                    if (nd.SelectSingleNode("SILENT-MODE") != null)
                    {
                        bus.SilentMode = ToBool(nd.SelectSingleNode("SILENT-MODE").InnerText);
                    }
                    if (nd.SelectSingleNode("CANFD-SPEED") != null)
                    {
                        bus.CANFDBusSpeed = Convert.ToUInt32(nd.SelectSingleNode("CANFD-SPEED").InnerText);
                    }
                    if (nd.SelectSingleNode("ISO-COMPATIBLE") != null)
                    {
                        // Inverted back from the ISO-COMPATIBLE form Save writes, so true here
                        // means CANFDNonISO is false.
                        bus.CANFDNonISO = !ToBool(nd.SelectSingleNode("ISO-COMPATIBLE").InnerText);
                    }
                    // Only an interface whose type maps to SDCARD fills the project's SD settings;
                    // its log limits are read as unsigned integers.
                    if (xmlProject.GetBusTypeFromName(aXmlNode) == BusType.SDCARD)
                    {
                        if (nd.SelectSingleNode("MAX-LOG-SIZE") != null)
                        {
                            xmlProject.SD.MaxLogSize = Convert.ToUInt32(nd.SelectSingleNode("MAX-LOG-SIZE").InnerText);
                        }
                        if (nd.SelectSingleNode("MAX-LOG-TIME") != null)
                        {
                            xmlProject.SD.MaxLogTime = Convert.ToUInt32(nd.SelectSingleNode("MAX-LOG-TIME").InnerText);
                        }
                    }
                    //load file for bus
                    // read file uid for bus
                    aNodeList = nd.SelectNodes("FILE");
                    foreach (XmlNode ndChild in aNodeList)
                    {
                        // file-uid is required, and each uid is appended without checking that a
                        // project file with it exists.
                        fileUID = Convert.ToUInt32(ndChild.Attributes["file-uid"].Value);
                        bus.FileUIDList.Add(fileUID);
                    }
                    // read DBC id for bus
                    foreach (XmlNode ndChild in nd.ChildNodes)
                    {
                        // DBC and FIBEX children become bus-owned files keyed by their id
                        // attribute and named by their text. Other children are ignored in this
                        // loop.
                        if (ndChild.Name == "DBC")
                        {
                            fileUID = Convert.ToUInt32(ndChild.Attributes["id"].Value);
                            bus.AddFile(fileUID, FileType.DBC).Name = ndChild.InnerText;
                        }
                        if (ndChild.Name == "FIBEX")
                        {
                            fileUID = Convert.ToUInt32(ndChild.Attributes["id"].Value);
                            bus.AddFile(fileUID, FileType.Fibex).Name = ndChild.InnerText;
                        }
                    }

                    foreach (XmlNode ndChild in nd.SelectNodes("BIT-TIMING"))
                    {
                        // On a CAN bus the phase attribute is not read, and every BIT-TIMING
                        // element fills slot 0. With two elements, the later one overwrites the
                        // fields it contains.
                        if ((byte)bus.BusType == (byte)BusType.Can)
                        {
                            LoadBitTiming(ndChild, ref bus.BitTiming.BitTimingArr[0], ref bus.BitTiming);
                        }
                        if (bus.BusType == BusType.CANFD)
                        {
                            // On a CAN FD bus the phase attribute is required. ARBITER fills slot
                            // 0, and any other value, including DATA, fills slot 1.
                            str = ndChild.Attributes["phase"].Value;
                            if (str == BitTimingPhaseName[0])
                            {
                                LoadBitTiming(ndChild, ref bus.BitTiming.BitTimingArr[0], ref bus.BitTiming);
                            }
                            else
                            {
                                LoadBitTiming(ndChild, ref bus.BitTiming.BitTimingArr[1], ref bus.BitTiming);
                            }
                        }

                    }
                }
                //Read MESSAGE node
                aNodeList = doc.SelectNodes("//" + prNode + "/MESSAGES/MESSAGE");
                foreach (XmlNode nd in aNodeList)
                {
                    usUID = Convert.ToUInt32(nd.Attributes["uid"].Value);
                    busUID = Convert.ToUInt32(nd.Attributes["bus-uid"].Value);
                    // True only when an active attribute is present; this flag alone decides
                    // whether the message is restored as a filter.
                    activeFlag = (nd.Attributes["active"] != null) || (nd.Attributes["active"] != null);
                    fileUID = 0;
                    if (nd.Attributes["file-uid"] != null)
                    {
                        fileUID = Convert.ToUInt32(nd.Attributes["file-uid"].Value);
                    }

                    // Buses must already be loaded at this point. A message whose bus-uid matches
                    // no bus is skipped silently rather than failing the load.
                    bus=xmlProject.FindBusByUID(busUID);
                    if (bus != null)
                    {
                        message = bus.AddMessage(usUID);
                        message.UIDFile = fileUID;
                        message.UIDBus = busUID;
                        // Only the exact texts "CANFD" and "CANFD,BRS" change the type; anything
                        // else keeps the MessageType the new message starts with.
                        if (nd.Attributes["attr"] != null)
                        {
                            if (nd.Attributes["attr"].Value == "CANFD")
                                message.MessageType = MessageType.CanFD;
                            if (nd.Attributes["attr"].Value == "CANFD,BRS")
                                message.MessageType = MessageType.CanFDBRS;
                        }
                        if (nd.SelectSingleNode("NAME") != null)
                        {
                            message.Name = nd.SelectSingleNode("NAME").InnerText;
                        }
                        if (nd.SelectSingleNode("DESC") != null)
                        {
                            message.Desc = nd.SelectSingleNode("DESC").InnerText;
                        }
                        // Unlike the other message children, SIZE has no null check, so a message
                        // without it makes the whole load return false.
                        message.DLC = Convert.ToByte(nd.SelectSingleNode("SIZE").InnerText);
                        if (nd.SelectSingleNode("EXTENDED") != null)
                        {
                            message.IsExtended = ToBool(nd.SelectSingleNode("EXTENDED").InnerText);
                        }
                        if (nd.SelectSingleNode("TX-NODE") != null)
                        {
                            message.TxNode = nd.SelectSingleNode("TX-NODE").InnerText;
                        }
                        if (nd.SelectSingleNode("IDENT-START") != null)
                        {
                            message.IdentStart = Convert.ToUInt32(nd.SelectSingleNode("IDENT-START").InnerText);
                        }
                        if (nd.SelectSingleNode("IDENT-END") != null)
                        {
                            message.IdentEnd = Convert.ToUInt32(nd.SelectSingleNode("IDENT-END").InnerText);
                        }
                        // Read after IDENT-START, so when both are present, IDENT sets the start
                        // identifier.
                        if (nd.SelectSingleNode("IDENT") != null)
                        {
                            message.IdentStart = Convert.ToUInt32(nd.SelectSingleNode("IDENT").InnerText);
                        }
                        // A range from 0 to uint.MaxValue (4294967295) covers every identifier, so
                        // the bus is switched to LogAll. This overrides a LOG-ALL false read
                        // earlier from the interface.
                        if ((message.IdentStart == 0) && (message.IdentEnd == uint.MaxValue))
                        {
                            bus.LogAll = true;
                        }
                        // For a filter message, active and stop are converted with ToBool; stop is
                        // read only when active is also present.
                        if (activeFlag)
                        {
                            message.IsFilter = true;
                            if (nd.Attributes["active"] != null)
                            {
                                message.Active = ToBool(nd.Attributes["active"].Value);
                            }
                            if (nd.Attributes["stop"] != null)
                            {
                                message.Stop = ToBool(nd.Attributes["stop"].Value);
                            }
                        }
                    }
                }
                //Read SIGNAL node
                aNodeList = doc.SelectNodes("//" + prNode + "/SIGNALS/SIGNAL");
                foreach (XmlNode nd in aNodeList)
                {
                    usUID = Convert.ToUInt32(nd.Attributes["uid"].Value);
                    msgUID = Convert.ToUInt32(nd.Attributes["msg-uid"].Value);

                    // The lookup is limited to input messages. A signal whose msg-uid matches no
                    // such message is skipped, and its data is lost on this load.
                    HashSet<ObjectType> filter = new HashSet<ObjectType>();
                    filter.Add(ObjectType.InputMessage);
                    message = (gfMessage)xmlProject.FindObject(msgUID, filter);

                    if (message != null)
                    {
                        signal = message.AddSignal(usUID);
                        if (nd.SelectSingleNode("NAME") != null)
                        {
                            signal.Name = nd.SelectSingleNode("NAME").InnerText;
                        }
                        if (nd.SelectSingleNode("UNITS") != null)
                        {
                            signal.Units = nd.SelectSingleNode("UNITS").InnerText;
                        }
                        if (nd.SelectSingleNode("RESOLUTION") != null)
                        {
                            signal.CoeffA = Convert.ToDouble(nd.SelectSingleNode("RESOLUTION").InnerText);
                        }
                        if (nd.SelectSingleNode("OFFSET") != null)
                        {
                            signal.CoeffB = Convert.ToDouble(nd.SelectSingleNode("OFFSET").InnerText);
                        }
                        if (nd.SelectSingleNode("DATA-TYPE") != null)
                        {
                            // Unknown or differently cased type text falls back to vtUnsigned
                            // inside GetDataType instead of failing.
                            signal.DataType = GetDataType(nd.SelectSingleNode("DATA-TYPE").InnerText);
                        }
                        if (nd.SelectSingleNode("BIT-POSITION") != null)
                        {
                            signal.StartBit = Convert.ToUInt16(nd.SelectSingleNode("BIT-POSITION").InnerText);
                        }
                        if (nd.SelectSingleNode("BIT-LENGTH") != null)
                        {
                            // BIT-LENGTH must fit in a byte and BIT-POSITION in an unsigned 16-bit
                            // value, or the conversion throws and the load returns false.
                            signal.BitCount = Convert.ToByte(nd.SelectSingleNode("BIT-LENGTH").InnerText);
                        }
                        if (nd.SelectSingleNode("MIN-VALUE") != null)
                        {
                            signal.MinValue = Convert.ToDouble(nd.SelectSingleNode("MIN-VALUE").InnerText);
                        }
                        if (nd.SelectSingleNode("MAX-VALUE") != null)
                        {
                            signal.MaxValue = Convert.ToDouble(nd.SelectSingleNode("MAX-VALUE").InnerText);
                        }
                        if (nd.SelectSingleNode("IS-HIGH-LOW-BYTE-ORDER") != null)
                        {
                            signal.ByteOrder = GetByteOrder(nd.SelectSingleNode("IS-HIGH-LOW-BYTE-ORDER").InnerText);
                        }
                    }
                }                
                //Read TRIGGERS node
                aNodeList = doc.SelectNodes("//" + prNode + "/TRIGGERS/TRIGGER");
                foreach (XmlNode nd in aNodeList)
                {
                    usUID = Convert.ToUInt32(nd.Attributes["uid"].Value);
                    msgUID = Convert.ToUInt32(nd.Attributes["msg-uid"].Value);
                    // The trigger is created before its elements are read. MessageUID is stored as
                    // read, without checking that the message was loaded.
                    gfTrigger trigger = xmlProject.AddTrigger(usUID);
                    trigger.MessageUID = msgUID;
                    if (nd.SelectSingleNode("NAME") != null)
                    {
                        trigger.Name = nd.SelectSingleNode("NAME").InnerText;
                    }
                    if (nd.SelectSingleNode("ACTIVE") != null)
                    {
                        trigger.Active = ToBool(nd.SelectSingleNode("ACTIVE").InnerText);
                    }
                    if (nd.SelectSingleNode("ACTIVE-WHILE") != null)
                    {
                        trigger.WhileActive = ToBool(nd.SelectSingleNode("ACTIVE-WHILE").InnerText);
                    }
                    if (nd.SelectSingleNode("DESC") != null)
                    {
                        trigger.Desc = nd.SelectSingleNode("DESC").InnerText;
                    }
                    if (nd.SelectSingleNode("ACTION") != null)
                    {
                        // Array.IndexOf returns -1 when the text is not in TriggerActionArr; the
                        // TYPE lookup below behaves the same way.
                        trigger.ActionIdx = Array.IndexOf(TriggerActionArr, nd.SelectSingleNode("ACTION").InnerText);
                    }
                    if (nd.SelectSingleNode("TYPE") != null)
                    {
                        trigger.TypeIdx = Array.IndexOf(TriggerTypeArr, nd.SelectSingleNode("TYPE").InnerText);
                    }
                    if (nd.SelectSingleNode("POS-TIME") != null)
                    {
                        // POS-TIME and PRE-TIME must be whole unsigned numbers; fractional or
                        // negative text throws and ends the load with false.
                        trigger.PosTriggerTime = Convert.ToUInt32(nd.SelectSingleNode("POS-TIME").InnerText);
                    }
                    if (nd.SelectSingleNode("PRE-TIME") != null)
                    {
                        trigger.PreTriggerTime = Convert.ToUInt32(nd.SelectSingleNode("PRE-TIME").InnerText);
                    }
                }
                // Only a load that went through binds the project to this file, so a later Save
                // never overwrites a file that failed to load.
                xmlProject.XmlFileName_ = aFileName;
                // Replaces the PROJECT-NAME text read above, so the project is always named after
                // the file it came from.
                xmlProject.ProjName = Path.GetFileNameWithoutExtension(aFileName);
                return true;
            }
            catch (Exception)
            {
                // Every exception type is caught here, so callers only see false, and the project
                // stays cleared or partly filled.
                return false;
            }
            finally
            {
                // Runs on every exit path, including the early false for a wrong root element.
                doc = null;
            }
        }
    }
}
