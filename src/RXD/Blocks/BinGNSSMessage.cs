using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// One GNSS value group (Type) of the GNSS interface InterfaceUID.
    /// </summary>
    public class BinGNSSMessage : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            InterfaceUID,
            InputUID,
            Type
        }

        public BinGNSSMessage(BinHeader header = null) : base(header, BlockType.GNSSMessage, 1)
        {
            AddProperty(BinProp.InterfaceUID, typeof(ushort));
            AddProperty(BinProp.InputUID, typeof(ushort));
            AddProperty(BinProp.Type, typeof(TypeGNSS));
        }
    }
}
