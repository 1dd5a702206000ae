using RXD.Blocks;
using System;

namespace RXD.Base
{
    /// <summary>
    /// A configuration block: a header and a fixed, ordered list of typed settings declared by the
    /// block class. The order of the settings is the order of the block's binary layout.
    /// Settings are read and written through the indexer with the block's BinProp enum:
    /// block[BinCanMessage.BinProp.DLC] = 8. Values are stored as the declared type (an int
    /// written to a byte setting is stored as a byte); a name the block does not declare reads as
    /// null and writes to it are ignored.
    /// </summary>
    public abstract class BinBase
    {
        /// <summary>
        /// What a loaded block is used for in the project. Set by the project readers only; not
        /// part of the block's binary layout.
        /// </summary>
        public enum BlockSubType : byte
        {
            None,
            MessageDBC,
            MessageTrigger,
            MessageJ1939DM
        }

        /// <summary>
        /// Settings that a block links to its parent with: a block is included in the block whose
        /// UID one of these holds (a signal in its message, a message in its interface).
        /// </summary>
        private static readonly string[] ParentLinks = { "MessageUID", "InputMessageUID", "InputUID", "InterfaceUID", "InterfaceID", "DAQID" };

        #region Fields
        public BinHeader header { get; }
        /// <summary>
        /// The block's settings in layout order.
        /// </summary>
        internal PropertyCollection data { get; } = new PropertyCollection();
        /// <summary>
        /// Settings that the program keeps with a block but that are not part of the block's
        /// binary layout (AddProperty adds them).
        /// </summary>
        internal PropertyCollection external { get; } = new PropertyCollection();
        #endregion

        #region CTOR
        /// <summary>
        /// With a header (a block read from a file) the block takes it as it is; without one
        /// (null) it gets a new header of its own type and current layout version, UID 0.
        /// </summary>
        protected BinBase(BinHeader header, BlockType type, ushort version)
        {
            this.header = header ?? new BinHeader(type, version);
        }
        #endregion

        #region Properties
        public BlockType BinType => header.type;
        public BlockSubType SubType { get; set; }
        /// <summary>
        /// The block's UID.
        /// </summary>
        public ushort Index => header.uniqueid;
        public dynamic this[Enum prop]
        {
            get => data[prop.ToString()];
            set => data[prop.ToString()] = value;
        }
        #endregion

        #region Settings
        // The settings are added through the name overloads of PropertyCollection.AddProperty:
        // its Enum overload without a default value is bound at run time with a null default,
        // which matches two overloads (see the step report).
        /// <summary>
        /// Declares the next setting of the block.
        /// </summary>
        protected void AddProperty(Enum prop, Type type)
        {
            data.AddProperty(prop.ToString(), type);
        }
        /// <summary>
        /// Declares the next setting of the block: a string or array of a fixed element count.
        /// </summary>
        protected void AddProperty(Enum prop, Type type, ushort subElementCount)
        {
            data.AddProperty(prop.ToString(), type, subElementCount);
        }
        /// <summary>
        /// Declares the next setting of the block: a string or array whose element count is the
        /// setting countProp, declared before it.
        /// </summary>
        protected void AddProperty(Enum prop, Type type, Enum countProp)
        {
            PropertyData count = data.Property(countProp) ?? throw new ArgumentException(countProp + " must be declared before " + prop, nameof(countProp));
            data.AddProperty(prop.ToString(), type, count);
        }
        #endregion

        #region Functions
        /// <summary>
        /// The whole block in its binary form: header, then every setting in layout order.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] settings = data.ToBytes();
            byte[] head = header.ToBytes(settings.Length);
            byte[] result = new byte[head.Length + settings.Length];
            Buffer.BlockCopy(head, 0, result, 0, head.Length);
            Buffer.BlockCopy(settings, 0, result, head.Length, settings.Length);
            return result;
        }
        /// <summary>
        /// True when the other block belongs to this one, i.e. one of its parent links
        /// (MessageUID, InputMessageUID, InputUID, InterfaceUID, InterfaceID, DAQID) holds this
        /// block's UID. A block never includes itself, and a block without a UID includes nothing.
        /// </summary>
        public bool Includes(BinBase other)
        {
            if (other == null || ReferenceEquals(other, this) || header.uniqueid == 0)
                return false;
            foreach (string link in ParentLinks)
            {
                PropertyData prop = other.data.Property(link);
                if (prop != null && prop.PropType == typeof(ushort) && (ushort)prop.Value == header.uniqueid)
                    return true;
            }
            return false;
        }
        public override string ToString() => header.ToString();
        #endregion
    }
}
