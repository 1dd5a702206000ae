using FennoRel.FileObjects;
using RXD.Blocks;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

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
        /// Loads a configuration (XML or binary) or a data log. Null when the file cannot be read;
        /// a configuration with problems is returned with Error set.
        /// </summary>
        public static BinRXD Load(string path)
        {
            throw new NotImplementedException("configuration file formats: next step");
        }
        /// <summary>
        /// Writes the configuration as XML.
        /// </summary>
        public void ToXML(string path)
        {
            throw new NotImplementedException("configuration file formats: next step");
        }
        /// <summary>
        /// Writes the configuration in binary form: configurationOnly true gives the binary
        /// configuration the logger takes (.bin/.rxc), false the configuration part of a data log
        /// (.rxd).
        /// </summary>
        public void ToRXD(string path, bool configurationOnly)
        {
            throw new NotImplementedException("configuration file formats: next step");
        }
        #endregion

        #region Data log
        /// <summary>
        /// The file this was loaded from.
        /// </summary>
        public string rxdUri { get; private set; } = "";
        /// <summary>
        /// When the log's first record was written.
        /// </summary>
        public DateTime DatalogStartTime { get; private set; }
        public string DatalogStartTimeAsString => DatalogStartTime.ToString("yyyyMMdd_HHmmss");
        /// <summary>
        /// Where the records begin in the file.
        /// </summary>
        public long DataOffset { get; private set; }
        /// <summary>
        /// Shifts the timestamps of the log's records by offset milliseconds.
        /// </summary>
        public void OffsetTimestamps(long offset)
        {
            throw new NotImplementedException("data logs: later step");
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
            }
        }
        #endregion
    }
}
