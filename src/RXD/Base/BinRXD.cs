using Dalnono.Objects;
using FennoRel.FileObjects;
using FennoRel.Helpers;
using RXD.Blocks;
using RXD.DataRecords;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Linq;

namespace RXD.Base
{
    /// <summary>
    /// A logger configuration: the Config block plus every other block, keyed by UID.
    /// Enumerating gives the blocks other than Config as UID/block pairs in the order they were
    /// added, which is also the order they are written in. The indexer gives null for a UID that
    /// is not there.
    /// </summary>
    public class BinRXD : IEnumerable<KeyValuePair<long, BinBase>>, IDisposable
    {
        #region Statics
        /// <summary>
        /// Extension of a data log.
        /// </summary>
        public static string Extension => ".rxd";
        /// <summary>
        /// Extension of a binary configuration.
        /// </summary>
        public static string BinExtension => ".rxc";
        /// <summary>
        /// Extension of an encrypted data log.
        /// </summary>
        public static string EncryptedExtension => ".rxe";
        /// <summary>
        /// File dialog filter for data logs ("text|pattern").
        /// </summary>
        public static string Filter => "ReXgen Data File (*" + Extension + ")|*" + Extension;
        /// <summary>
        /// File dialog filter for binary configurations ("text|pattern").
        /// </summary>
        public static string BinFilter => "ReXdesk Configuration (*" + BinExtension + ")|*" + BinExtension;
        /// <summary>
        /// Name of the key container that holds the keys of encrypted data logs.
        /// </summary>
        public static string EncryptionContainerName { get; set; } = "ReXgen";
        #endregion

        /// <summary>
        /// What a data log export decodes and writes: the signal databases per bus, the processing
        /// (resampling) rules, and the channels to write (null: every channel).
        /// </summary>
        public class ExportSettings
        {
            public ExportCollections SignalsDatabase { get; set; }
            public ProcessingRulesCollection ProcessingRules { get; set; }
            public List<ushort> ChannelFilter { get; set; }
        }

        #region Fields
        private readonly Dictionary<long, BinBase> blocks = new Dictionary<long, BinBase>();
        private readonly List<long> order = new List<long>();
        private ushort lastUID;
        /// <summary>
        /// An encrypted log's data key as the file holds it (RSA-encrypted); null otherwise.
        /// </summary>
        private byte[] dataKey;
        /// <summary>
        /// A folder of the log's own in the temporary folder, holding the plain copy it reads
        /// (decrypted, or with shifted timestamps); Dispose deletes it.
        /// </summary>
        private string tempFolder;
        #endregion

        #region CTOR
        protected BinRXD()
        {
            Config = new BinConfig();
        }
        /// <summary>
        /// An empty configuration: a new Config block (UID 0 until one is given) and no other
        /// block.
        /// </summary>
        public static BinRXD Create() => new BinRXD();
        #endregion

        #region Properties
        /// <summary>
        /// The configuration's main block. It is not among the enumerated blocks.
        /// </summary>
        public BinConfig Config { get; private set; }
        /// <summary>
        /// Problems found when the configuration was loaded; "" when there were none.
        /// </summary>
        public string Error { get; protected set; } = "";
        /// <summary>
        /// Number of blocks other than Config.
        /// </summary>
        public int Count => blocks.Count;
        /// <summary>
        /// The block with this UID, or null when there is none.
        /// </summary>
        public BinBase this[long uid] => blocks.TryGetValue(uid, out BinBase block) ? block : null;
        /// <summary>
        /// A UID that no block has and that was not handed out before: each read gives the next
        /// one (1, 2, 3 ... in a new configuration; 0 is never given, it means "no block").
        /// </summary>
        public ushort NewUID
        {
            get
            {
                int uid = lastUID;
                for (int tries = 0; tries < ushort.MaxValue; tries++)
                {
                    uid = uid >= ushort.MaxValue ? 1 : uid + 1;
                    if (!blocks.ContainsKey(uid) && uid != Config.header.uniqueid)
                    {
                        lastUID = (ushort)uid;
                        return lastUID;
                    }
                }
                throw new InvalidOperationException("No free block UID left in the configuration");
            }
        }
        public BinConfigFTP ConfigFTP => FirstOf<BinConfigFTP>();
        public BinConfigMobile ConfigMobile => FirstOf<BinConfigMobile>();
        public BinConfigWiFi ConfigWiFi => FirstOf<BinConfigWiFi>();
        /// <summary>
        /// The S3 block, or null. Setting it replaces any S3 block with the new one (added under
        /// its UID); setting null removes it.
        /// </summary>
        public BinConfigS3 ConfigS3
        {
            get => FirstOf<BinConfigS3>();
            set
            {
                foreach (long uid in blocks.Where(x => x.Value is BinConfigS3).Select(x => x.Key).ToList())
                    Remove(uid);
                if (value != null)
                    Add(value);
            }
        }
        #endregion

        #region Collection
        /// <summary>
        /// Adds a block under its header UID; a block without a UID (0) first gets NewUID. A
        /// BinConfig block replaces Config instead. A UID that is already there throws.
        /// </summary>
        public void Add(BinBase block)
        {
            if (block == null)
                throw new ArgumentNullException(nameof(block));
            if (block is BinConfig config)
            {
                Config = config;
                return;
            }
            if (block.header.uniqueid == 0)
                block.header.uniqueid = NewUID;
            long uid = block.header.uniqueid;
            if (blocks.ContainsKey(uid))
                throw new ArgumentException("A block with UID " + uid + " is already in the configuration", nameof(block));
            blocks.Add(uid, block);
            order.Add(uid);
        }
        public bool Remove(long uid)
        {
            if (!blocks.Remove(uid))
                return false;
            order.Remove(uid);
            return true;
        }
        public bool ContainsKey(long uid) => blocks.ContainsKey(uid);
        public bool TryGetValue(long uid, out BinBase block) => blocks.TryGetValue(uid, out block);
        /// <summary>
        /// Removes every block, starts again with a new Config block and hands out UIDs from 1
        /// again.
        /// </summary>
        public void Clear()
        {
            blocks.Clear();
            order.Clear();
            Config = new BinConfig();
            lastUID = 0;
        }
        public IEnumerator<KeyValuePair<long, BinBase>> GetEnumerator()
        {
            // Adding or removing a block while enumerating throws, as with a Dictionary.
            foreach (long uid in order)
                yield return new KeyValuePair<long, BinBase>(uid, blocks[uid]);
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        private T FirstOf<T>() where T : BinBase
        {
            foreach (long uid in order)
            {
                if (blocks[uid] is T block)
                    return block;
            }
            return null;
        }
        #endregion

        #region Blocks
        /// <summary>
        /// A new CAN message block with the next UID, already added: Direction Input, idents 0.
        /// </summary>
        public BinCanMessage AddCANMessage()
        {
            BinCanMessage message = new BinCanMessage();
            message.header.uniqueid = NewUID;
            message[BinCanMessage.BinProp.Direction] = DirectionType.Input;
            message[BinCanMessage.BinProp.MessageIdentStart] = 0;
            Add(message);
            return message;
        }
        /// <summary>
        /// The physical CAN number of the CAN interface with this UID; byte.MaxValue when the UID
        /// is no CAN interface.
        /// </summary>
        public byte DetectBusChannel(long interfaceUID)
        {
            if (this[interfaceUID] is BinCanInterface canInterface)
                return (byte)canInterface[BinCanInterface.BinProp.PhysicalNumber];
            return byte.MaxValue;
        }
        #endregion

        #region Files
        /// <summary>
        /// Root element of the configuration XML. Each block is an element named after its
        /// BlockType with attributes UID and Version, holding one element per setting in layout
        /// order; array elements are separated by spaces.
        /// </summary>
        private const string XmlRoot = "RXD";
        /// <summary>
        /// The constructor (taking a header) of the block class of each block type.
        /// </summary>
        private static readonly Dictionary<BlockType, System.Reflection.ConstructorInfo> BlockClasses = typeof(BinBase).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(BinBase)) && !t.IsAbstract)
            .ToDictionary(t => ((BinBase)Activator.CreateInstance(t, new object[] { null })).BinType, t => t.GetConstructor(new[] { typeof(BinHeader) }));

        /// <summary>
        /// Loads a configuration (XML or binary) or a data log. A configuration XML always gives a
        /// configuration, with Error telling what is wrong in it. Null when the file cannot be
        /// read, is neither XML nor begins with a Config block, or is a data log whose
        /// configuration region is broken; a broken binary configuration comes with Error set.
        /// </summary>
        public static BinRXD Load(string path)
        {
            BinRXD rxd = new BinRXD() { rxdUri = path };
            string extension = Path.GetExtension(path).ToLowerInvariant();
            bool xml = extension == XmlHandler.Extension;
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    int first = fs.ReadByte();
                    fs.Position = 0;
                    // An XML file begins with '<' or a UTF-8 byte order mark.
                    xml |= first == '<' || first == 0xEF;
                    if (xml)
                        return rxd.ReadXML(fs);
                    using (BinaryReader br = new BinaryReader(fs))
                        return rxd.ReadBlocks(br) && rxd.Decrypt(br) ? rxd : null;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is XmlException || ex is InvalidDataException)
            {
                if (!xml && (!(ex is InvalidDataException) || extension == Extension || extension == EncryptedExtension))
                    return null;
                rxd.Error = ex.Message;
                return rxd;
            }
        }
        /// <summary>
        /// Reads the blocks of a binary configuration, or of a data log's configuration region up
        /// to its end block, where DataOffset then points. False when the file does not begin
        /// with a Config block; a broken block throws InvalidDataException.
        /// </summary>
        private bool ReadBlocks(BinaryReader br)
        {
            Stream stream = br.BaseStream;
            DataOffset = stream.Length;
            if (stream.Length < 2 || br.ReadUInt16() != (ushort)BlockType.Config)
                return false;
            stream.Position = 0;
            while (stream.Position < stream.Length)
            {
                long start = stream.Position;
                try
                {
                    BinHeader header = BinHeader.Read(br, out int length);
                    if (header.type == BlockType.Unknown)
                    {
                        // The end block holds the log's start time and, in an encrypted log, its data key.
                        DataOffset = start + length;
                        if (length >= header.Size + 8)
                            DatalogStartTime = FennoRel.Generic.DateUtility.UnixEpoch.AddMilliseconds(br.ReadUInt64()).ToLocalTime();
                        if (length > header.Size + 8)
                            dataKey = br.ReadBytes(length - header.Size - 8);
                        break;
                    }
                    if (!BlockClasses.TryGetValue(header.type, out var blockClass))
                        throw new InvalidDataException("unknown block type " + (ushort)header.type);
                    if (length < header.Size || start + length > stream.Length)
                        throw new InvalidDataException("length " + length + " does not fit the file");
                    BinBase block = (BinBase)blockClass.Invoke(new object[] { header });
                    block.data.Parse(br.ReadBytes(length - header.Size));
                    stream.Position = start + length;
                    Add(block);
                }
                catch (Exception ex) when (ex is EndOfStreamException || ex is ArgumentException || ex is InvalidDataException)
                {
                    throw new InvalidDataException("Block at byte " + start + ": " + ex.Message, ex);
                }
            }
            return true;
        }
        /// <summary>
        /// Reads a configuration XML. A block or setting that is not understood (unknown type or
        /// name, a value that does not convert) is left out and reported in Error, one line each.
        /// </summary>
        private BinRXD ReadXML(Stream stream)
        {
            XDocument doc = XDocument.Load(stream, LoadOptions.PreserveWhitespace | LoadOptions.SetLineInfo);
            if (doc.Root.Name.LocalName != XmlRoot)
                throw new XmlException("The root element is " + doc.Root.Name.LocalName + ", not " + XmlRoot);
            List<string> errors = new List<string>();
            void Check(XElement at, Action action)
            {
                try
                {
                    action();
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException || ex is InvalidCastException || ex is InvalidDataException)
                {
                    errors.Add("Line " + ((IXmlLineInfo)at).LineNumber + ", " + at.Name.LocalName + ": " + ex.Message);
                }
            }
            foreach (XElement element in doc.Root.Elements())
            {
                Check(element, () =>
                {
                    if (!Enum.TryParse(element.Name.LocalName, out BlockType type) || !BlockClasses.TryGetValue(type, out var blockClass))
                        throw new InvalidDataException("unknown block type");
                    BinBase block = (BinBase)blockClass.Invoke(new object[] { null });
                    block.header.uniqueid = ushort.Parse((string)element.Attribute("UID") ?? "0", CultureInfo.InvariantCulture);
                    block.header.version = ushort.Parse((string)element.Attribute("Version") ?? block.header.version.ToString(), CultureInfo.InvariantCulture);
                    foreach (XElement setting in element.Elements())
                    {
                        Check(setting, () =>
                        {
                            PropertyData prop = block.data.Property(setting.Name.LocalName) ?? throw new InvalidDataException("unknown setting");
                            prop.Value = prop.PropType.IsArray ? setting.Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries) : (object)setting.Value;
                        });
                    }
                    Add(block);
                });
            }
            if (doc.Root.Element(nameof(BlockType.Config)) == null)
                errors.Add("No Config block");
            Error = string.Join(Environment.NewLine, errors);
            return this;
        }
        /// <summary>
        /// Writes the configuration as XML: Config, then the other blocks in order.
        /// </summary>
        public void ToXML(string path)
        {
            XElement root = new XElement(XmlRoot, new BinBase[] { Config }.Concat(this.Select(x => x.Value)).Select(block =>
                new XElement(block.BinType.ToString(), new XAttribute("UID", block.header.uniqueid), new XAttribute("Version", block.header.version),
                    block.data.Values.Select(prop => new XElement(prop.Name, XmlText(prop.Value))))));
            // Entitized line breaks come back as written (a reader turns a plain CR LF into LF).
            XmlWriterSettings settings = new XmlWriterSettings() { Indent = true, NewLineHandling = NewLineHandling.Entitize };
            using (XmlWriter writer = XmlWriter.Create(path, settings))
                new XDocument(root).Save(writer);
        }
        /// <summary>
        /// A setting's value as the XML holds it: numbers in invariant culture (exact for double
        /// and float), enums by name, arrays as their elements separated by spaces.
        /// </summary>
        private static string XmlText(object value)
        {
            switch (value)
            {
                case Array array:
                    return string.Join(" ", array.Cast<object>().Select(XmlText));
                case bool flag:
                    return XmlConvert.ToString(flag);
                case double number:
                    string text = number.ToString("R", CultureInfo.InvariantCulture);
                    return double.Parse(text, CultureInfo.InvariantCulture).Equals(number) ? text : number.ToString("G17", CultureInfo.InvariantCulture);
                case float number:
                    return number.ToString("G9", CultureInfo.InvariantCulture);
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Writes the configuration in binary form: the Config block, then every other block in
        /// order, each its header and its settings. configurationOnly true gives the binary
        /// configuration the logger takes (.bin/.rxc); false the configuration region of a data
        /// log (.rxd), closed by an empty block of type Unknown after which the records follow
        /// (DataOffset). A configuration loaded with errors is not written.
        /// </summary>
        public void ToRXD(string path, bool configurationOnly)
        {
            if (Error != "")
                throw new InvalidDataException(Error);
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                foreach (BinBase block in new BinBase[] { Config }.Concat(this.Select(x => x.Value)))
                {
                    byte[] bytes = block.ToBytes();
                    fs.Write(bytes, 0, bytes.Length);
                }
                if (!configurationOnly)
                {
                    byte[] end = new BinHeader(BlockType.Unknown, 0).ToBytes(0);
                    fs.Write(end, 0, end.Length);
                }
            }
        }
        #endregion

        #region Data log
        /// <summary>
        /// The file the records are read from: the file loaded, or the log's own plain copy of it
        /// (an encrypted log, or after OffsetTimestamps).
        /// </summary>
        public string rxdUri { get; private set; } = "";
        /// <summary>
        /// When the log started (local time): the time of timestamp 0.
        /// </summary>
        public DateTime DatalogStartTime { get; private set; }
        public string DatalogStartTimeAsString => DatalogStartTime.ToString("yyyyMMdd_HHmmss");
        /// <summary>
        /// Where the records begin in rxdUri.
        /// </summary>
        public long DataOffset { get; private set; }
        /// <summary>
        /// Shifts the timestamps of the log's records by offset milliseconds. The file loaded is
        /// never written: the log first moves to a copy of its own (rxdUri). A record that cannot
        /// be read ends the shift; reading the log reports it.
        /// </summary>
        public void OffsetTimestamps(long offset)
        {
            if (offset == 0)
                return;
            long ticks = (long)Math.Round(offset * 1000.0 / (byte)Config[BinConfig.BinProp.TimeStampPrecision]);
            if (tempFolder == null)
            {
                string copy = TempCopy();
                File.Copy(rxdUri, copy);
                rxdUri = copy;
            }
            using (FileStream fs = new FileStream(rxdUri, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                try
                {
                    foreach (RecBase rec in RXDataReader.ReadRecords(rxdUri, DataOffset))
                    {
                        fs.Position = rec.Offset + 4;
                        bw.Write((uint)(rec.RawTimestamp + ticks));
                    }
                }
                catch (InvalidDataException)
                {
                }
            }
        }
        /// <summary>
        /// A new folder of the log's own and in it the path of its plain copy (same name, .rxd).
        /// </summary>
        private string TempCopy()
        {
            tempFolder = Directory.CreateDirectory(Path.Combine(PathHelper.TempPath, Guid.NewGuid().ToString("N"))).FullName;
            return Path.Combine(tempFolder, Path.GetFileNameWithoutExtension(rxdUri) + Extension);
        }
        /// <summary>
        /// An encrypted log: decrypts its records into a plain copy, which rxdUri then names. False
        /// when the key in the key container (EncryptionContainerName) is not the log's.
        /// </summary>
        private bool Decrypt(BinaryReader br)
        {
            if (dataKey == null)
                return true;
            byte[] key = new Encryption(EncryptionContainerName).Decrypt(dataKey);
            if (key == null || key.Length != 48)
                return false;
            // The copy's end block keeps the start time and drops the key (its length becomes 16).
            int endBlock = (int)DataOffset - 16 - dataKey.Length;
            br.BaseStream.Position = 0;
            byte[] configuration = br.ReadBytes(endBlock + 16);
            configuration[endBlock + 4] = 16;
            configuration[endBlock + 5] = 0;
            string copy = TempCopy();
            try
            {
                using (FileStream fs = new FileStream(copy, FileMode.Create))
                using (Aes aes = Aes.Create())
                {
                    fs.Write(configuration, 0, configuration.Length);
                    br.BaseStream.Position = DataOffset;
                    using (CryptoStream cs = new CryptoStream(br.BaseStream, aes.CreateDecryptor(key.Take(32).ToArray(), key.Skip(32).ToArray()), CryptoStreamMode.Read))
                        cs.CopyTo(fs);
                }
            }
            catch (CryptographicException ex)
            {
                Dispose();
                throw new InvalidDataException("The records cannot be decrypted: " + ex.Message, ex);
            }
            rxdUri = copy;
            DataOffset = endBlock + 16;
            return true;
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                blocks.Clear();
                order.Clear();
                if (tempFolder != null && Directory.Exists(tempFolder))
                    Directory.Delete(tempFolder, true);
                tempFolder = null;
            }
        }
        #endregion
    }
}
