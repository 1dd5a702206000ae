using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// A diagnostic (UDS) session: the first request message of the chain, the tester (request)
    /// and module (response) messages, and the response timeout in ms.
    /// </summary>
    public class BinUDS : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            NameSize,
            Name,
            FirstUDSMessageUID,
            TesterMessageUID,
            ModuleMessageUID,
            NoResponseTimeout
        }

        public BinUDS(BinHeader header = null) : base(header, BlockType.UDS, 1)
        {
            AddProperty(BinProp.NameSize, typeof(ushort));
            AddProperty(BinProp.Name, typeof(string), BinProp.NameSize);
            AddProperty(BinProp.FirstUDSMessageUID, typeof(ushort));
            AddProperty(BinProp.TesterMessageUID, typeof(ushort));
            AddProperty(BinProp.ModuleMessageUID, typeof(ushort));
            AddProperty(BinProp.NoResponseTimeout, typeof(uint));
        }
    }
}
