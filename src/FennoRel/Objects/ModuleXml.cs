using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace FennoRel.Objects
{
    /// <summary>
    /// A module description file: one ECU on one of the logger's CAN buses, the messages the
    /// logger sends to it (once at start, or periodically), and how the ECU's answers are decoded
    /// (signals). Optional sections describe UDS periodic identifiers (service 0x2A) and XCP DAQ
    /// measurement. The file is XML with the root element &lt;ModuleXml&gt; (RootElementName), read
    /// with XmlSerializer: elements named as the properties below, numbers in decimal, bools
    /// "true"/"false". Lists that are missing in the file read as empty; Mode2A and Xcp as null.
    /// <code>
    /// &lt;ModuleXml&gt;
    ///   &lt;Config&gt;&lt;Name&gt;Engine&lt;/Name&gt;&lt;CanBus&gt;0&lt;/CanBus&gt;&lt;RequestId&gt;2016&lt;/RequestId&gt;&lt;ResponseId&gt;2024&lt;/ResponseId&gt;&lt;/Config&gt;
    ///   &lt;CfgMessages&gt;&lt;Message&gt;&lt;Name&gt;Session&lt;/Name&gt;&lt;CanId&gt;2016&lt;/CanId&gt;&lt;DLC&gt;8&lt;/DLC&gt;&lt;Data&gt;02 10 03 00 00 00 00 00&lt;/Data&gt;&lt;/Message&gt;&lt;/CfgMessages&gt;
    ///   &lt;Messages&gt;&lt;Message&gt;... &lt;Period&gt;100&lt;/Period&gt; &lt;Signals&gt;&lt;Signal&gt;...&lt;/Signal&gt;&lt;/Signals&gt;&lt;/Message&gt;&lt;/Messages&gt;
    ///   &lt;Mode2A&gt;...&lt;/Mode2A&gt;  &lt;Xcp&gt;...&lt;/Xcp&gt;
    /// &lt;/ModuleXml&gt;
    /// </code>
    /// </summary>
    [XmlRoot(RootElementName)]
    public class ModuleXml
    {
        /// <summary>
        /// The root element that marks a module file (RexdeskProjectFile.GetXmlType tests it).
        /// </summary>
        public const string RootElementName = "ModuleXml";

        public ModuleXml()
        {
            Config = new ModuleConfig();
            CfgMessages = new List<ModuleMessage>();
            Messages = new List<ModuleMessage>();
        }

        /// <summary>
        /// The file it was read from (not stored in the file).
        /// </summary>
        [XmlIgnore]
        public string FileName { get; set; }

        public ModuleConfig Config { get; set; }

        /// <summary>
        /// Messages sent once, in list order (each after its Delay), to set the module up.
        /// </summary>
        [XmlArray("CfgMessages")]
        [XmlArrayItem("Message")]
        public List<ModuleMessage> CfgMessages { get; set; }

        /// <summary>
        /// Messages sent repeatedly, every Period ms (requests whose answers are logged).
        /// </summary>
        [XmlArray("Messages")]
        [XmlArrayItem("Message")]
        public List<ModuleMessage> Messages { get; set; }

        /// <summary>
        /// UDS ReadDataByPeriodicIdentifier (service 0x2A) set-up; null when the file has none.
        /// </summary>
        public ModuleMode2A Mode2A { get; set; }

        /// <summary>
        /// XCP on CAN DAQ set-up; null when the file has none.
        /// </summary>
        public ModuleXcp Xcp { get; set; }

        /// <summary>
        /// Reads a module file. Throws when the file can't be read or is not a module file
        /// (InvalidOperationException from XmlSerializer, with the XML error inside).
        /// </summary>
        public static ModuleXml ReadFile(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ModuleXml));
            ModuleXml module;
            using (FileStream stream = File.OpenRead(fileName))
            using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
            {
                module = (ModuleXml)serializer.Deserialize(reader);
            }
            module.FileName = fileName;
            module.FillMissing();
            return module;
        }

        /// <summary>
        /// Lists the file leaves out become empty lists, so callers can loop without null tests.
        /// </summary>
        private void FillMissing()
        {
            if (Config == null)
            {
                Config = new ModuleConfig();
            }
            if (CfgMessages == null)
            {
                CfgMessages = new List<ModuleMessage>();
            }
            if (Messages == null)
            {
                Messages = new List<ModuleMessage>();
            }
            foreach (ModuleMessage message in CfgMessages)
            {
                message.FillMissing();
            }
            foreach (ModuleMessage message in Messages)
            {
                message.FillMissing();
            }
            if (Mode2A != null)
            {
                Mode2A.FillMissing();
            }
            if (Xcp != null)
            {
                Xcp.FillMissing();
            }
        }
    }

    /// <summary>
    /// The module itself: its name, the logger CAN bus it sits on, and its default diagnostic
    /// request/response identifiers.
    /// </summary>
    public class ModuleConfig
    {
        public ModuleConfig()
        {
            Name = "";
        }

        public string Name { get; set; }

        /// <summary>
        /// The logger's CAN bus index (0 = CAN0).
        /// </summary>
        public byte CanBus { get; set; }

        /// <summary>
        /// True when the identifiers below are 29-bit.
        /// </summary>
        public bool Extended { get; set; }

        /// <summary>
        /// The identifier the logger sends requests with (0 = none).
        /// </summary>
        public uint RequestId { get; set; }

        /// <summary>
        /// The identifier the module answers with (0 = none).
        /// </summary>
        public uint ResponseId { get; set; }
    }

    /// <summary>
    /// One CAN message the logger sends, and how its answer is decoded.
    /// </summary>
    public class ModuleMessage
    {
        public ModuleMessage()
        {
            Name = "";
            Data = "";
            DLC = 8;
            Signals = new List<ModuleSignal>();
        }

        public string Name { get; set; }

        public uint CanId { get; set; }

        public bool Extended { get; set; }

        /// <summary>
        /// True for a CAN FD frame.
        /// </summary>
        public bool CanFD { get; set; }

        public byte DLC { get; set; }

        /// <summary>
        /// The data bytes as hex pairs separated by spaces ("02 10 03"); missing bytes are zero.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// Repeat time in ms (periodic messages).
        /// </summary>
        public uint Period { get; set; }

        /// <summary>
        /// Wait in ms before sending (or before the first repetition).
        /// </summary>
        public uint Delay { get; set; }

        /// <summary>
        /// The identifier of the answer (0 = no answer expected).
        /// </summary>
        public uint ResponseId { get; set; }

        /// <summary>
        /// Time in ms to wait for the answer.
        /// </summary>
        public uint Timeout { get; set; }

        /// <summary>
        /// How often the message is sent when no answer comes.
        /// </summary>
        public byte Attempts { get; set; }

        /// <summary>
        /// The signals of the answer (frame ResponseId), positioned in its data bytes.
        /// </summary>
        [XmlArray("Signals")]
        [XmlArrayItem("Signal")]
        public List<ModuleSignal> Signals { get; set; }

        internal void FillMissing()
        {
            if (Name == null)
            {
                Name = "";
            }
            if (Data == null)
            {
                Data = "";
            }
            if (Signals == null)
            {
                Signals = new List<ModuleSignal>();
            }
        }
    }

    /// <summary>
    /// One value in a CAN frame, as in a DBC file: physical = raw * Factor + Offset.
    /// </summary>
    public class ModuleSignal
    {
        public ModuleSignal()
        {
            Name = "";
            Unit = "";
            Factor = 1;
        }

        public string Name { get; set; }

        /// <summary>
        /// Start bit in DBC numbering (Intel: least significant bit; Motorola: most significant).
        /// </summary>
        public ushort StartBit { get; set; }

        /// <summary>
        /// Length in bits.
        /// </summary>
        public ushort Length { get; set; }

        /// <summary>
        /// True for big-endian (Motorola) byte order.
        /// </summary>
        public bool Motorola { get; set; }

        public bool Signed { get; set; }

        public double Factor { get; set; }

        public double Offset { get; set; }

        public double Min { get; set; }

        public double Max { get; set; }

        public string Unit { get; set; }
    }

    /// <summary>
    /// UDS ReadDataByPeriodicIdentifier (0x2A): the logger asks the module to send the listed
    /// periodic identifiers on its own at the given rate; each answer frame (ResponseId) starts
    /// with the identifier byte, followed by its data.
    /// </summary>
    public class ModuleMode2A
    {
        public ModuleMode2A()
        {
            Identifiers = new List<ModulePeriodicIdentifier>();
        }

        /// <summary>
        /// Request identifier (0 = Config.RequestId).
        /// </summary>
        public uint RequestId { get; set; }

        /// <summary>
        /// Identifier of the periodic answers (0 = Config.ResponseId).
        /// </summary>
        public uint ResponseId { get; set; }

        /// <summary>
        /// The 0x2A transmission mode: 1 slow, 2 medium, 3 fast rate.
        /// </summary>
        public byte TransmissionMode { get; set; }

        /// <summary>
        /// Repeat time in ms of a keep-alive (TesterPresent) request; 0 = none.
        /// </summary>
        public uint KeepAlivePeriod { get; set; }

        [XmlArray("Identifiers")]
        [XmlArrayItem("Identifier")]
        public List<ModulePeriodicIdentifier> Identifiers { get; set; }

        internal void FillMissing()
        {
            if (Identifiers == null)
            {
                Identifiers = new List<ModulePeriodicIdentifier>();
            }
            foreach (ModulePeriodicIdentifier identifier in Identifiers)
            {
                if (identifier.Signals == null)
                {
                    identifier.Signals = new List<ModuleSignal>();
                }
                if (identifier.Name == null)
                {
                    identifier.Name = "";
                }
            }
        }
    }

    /// <summary>
    /// One periodic identifier (the low byte of data identifier 0xF2xx) and the signals of its
    /// answer frame, positioned in the whole frame (byte 0 is the identifier byte itself).
    /// </summary>
    public class ModulePeriodicIdentifier
    {
        public ModulePeriodicIdentifier()
        {
            Name = "";
            Signals = new List<ModuleSignal>();
        }

        public byte Id { get; set; }

        public string Name { get; set; }

        [XmlArray("Signals")]
        [XmlArrayItem("Signal")]
        public List<ModuleSignal> Signals { get; set; }
    }

    /// <summary>
    /// XCP on CAN: the logger (master) sends commands on MasterId and the module answers and
    /// sends its DAQ data on SlaveId. Each ODT becomes one DTO frame: byte 0 the PID, then the
    /// entries' bytes in order.
    /// </summary>
    public class ModuleXcp
    {
        public ModuleXcp()
        {
            Odts = new List<ModuleXcpOdt>();
        }

        /// <summary>
        /// Command (CRO) identifier.
        /// </summary>
        public uint MasterId { get; set; }

        /// <summary>
        /// Answer and data (DTO) identifier.
        /// </summary>
        public uint SlaveId { get; set; }

        public bool Extended { get; set; }

        /// <summary>
        /// The module's event channel the DAQ list runs on.
        /// </summary>
        public ushort EventChannel { get; set; }

        public byte Prescaler { get; set; }

        [XmlArray("Odts")]
        [XmlArrayItem("Odt")]
        public List<ModuleXcpOdt> Odts { get; set; }

        internal void FillMissing()
        {
            if (Odts == null)
            {
                Odts = new List<ModuleXcpOdt>();
            }
            foreach (ModuleXcpOdt odt in Odts)
            {
                if (odt.Entries == null)
                {
                    odt.Entries = new List<ModuleXcpEntry>();
                }
                if (odt.Name == null)
                {
                    odt.Name = "";
                }
            }
        }
    }

    /// <summary>
    /// One object descriptor table: the memory entries sent together in one DTO frame.
    /// </summary>
    public class ModuleXcpOdt
    {
        public ModuleXcpOdt()
        {
            Name = "";
            Entries = new List<ModuleXcpEntry>();
        }

        public string Name { get; set; }

        [XmlArray("Entries")]
        [XmlArrayItem("Entry")]
        public List<ModuleXcpEntry> Entries { get; set; }
    }

    /// <summary>
    /// One measured memory location, and the signal its bytes hold (StartBit counted from the
    /// start of the entry's bytes).
    /// </summary>
    public class ModuleXcpEntry
    {
        public uint Address { get; set; }

        public byte AddressExtension { get; set; }

        /// <summary>
        /// Size in bytes (1, 2 or 4).
        /// </summary>
        public byte Size { get; set; }

        public ModuleSignal Signal { get; set; }
    }
}
