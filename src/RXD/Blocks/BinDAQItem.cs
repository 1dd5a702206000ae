using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// One value (block InputUID) of the snapshot group DAQID.
    /// </summary>
    public class BinDAQItem : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            NameSize,
            Name,
            DAQID,
            InputUID
        }

        public BinDAQItem(BinHeader header = null) : base(header, BlockType.DAQITEM, 1)
        {
            AddProperty(BinProp.NameSize, typeof(ushort));
            AddProperty(BinProp.Name, typeof(string), BinProp.NameSize);
            AddProperty(BinProp.DAQID, typeof(ushort));
            AddProperty(BinProp.InputUID, typeof(ushort));
        }
    }
}
