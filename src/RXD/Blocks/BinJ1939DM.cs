using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// Counts J1939 diagnostic messages (DMType) of the source address Source received by the CAN
    /// message InputUID.
    /// </summary>
    public class BinJ1939DM : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            DMType,
            Source,
            InputUID
        }

        public BinJ1939DM(BinHeader header = null) : base(header, BlockType.J1939DM, 1)
        {
            AddProperty(BinProp.DMType, typeof(DMTypeEnum));
            AddProperty(BinProp.Source, typeof(byte));
            AddProperty(BinProp.InputUID, typeof(ushort));
        }
    }
}
