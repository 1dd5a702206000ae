using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// One physical LIN bus.
    /// </summary>
    public class BinLinInterface : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            PhysicalNumber,
            BitRate,
            ProtocolVersion,
            Time_Base,
            Time_Jitter,
            MasterMode
        }

        public BinLinInterface(BinHeader header = null) : base(header, BlockType.LINInterface, 1)
        {
            AddProperty(BinProp.PhysicalNumber, typeof(byte));
            AddProperty(BinProp.BitRate, typeof(ushort));
            AddProperty(BinProp.ProtocolVersion, typeof(byte));
            AddProperty(BinProp.Time_Base, typeof(ushort));
            AddProperty(BinProp.Time_Jitter, typeof(ushort));
            AddProperty(BinProp.MasterMode, typeof(byte));
        }
    }
}
