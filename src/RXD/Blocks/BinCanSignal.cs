using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// A signal: StartBit/BitCount of the message MessageUID (InputType MESSAGE), or of the value of
    /// the block InputUID (InputType COMMON, e.g. an internal parameter); value = raw * ParA + ParB.
    /// </summary>
    public class BinCanSignal : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            InputType,
            InputUID,
            MessageUID,
            StartBit,
            BitCount,
            Endian,
            SignalType,
            ParA,
            ParB,
            DefaultValue,
            NameSize,
            Name
        }

        public BinCanSignal(BinHeader header = null) : base(header, BlockType.CANSignal, 1)
        {
            AddProperty(BinProp.InputType, typeof(SignalInputType));
            AddProperty(BinProp.InputUID, typeof(ushort));
            AddProperty(BinProp.MessageUID, typeof(ushort));
            AddProperty(BinProp.StartBit, typeof(ushort));
            AddProperty(BinProp.BitCount, typeof(ushort));
            AddProperty(BinProp.Endian, typeof(SignalByteOrder));
            AddProperty(BinProp.SignalType, typeof(SignalDataType));
            AddProperty(BinProp.ParA, typeof(double));
            AddProperty(BinProp.ParB, typeof(double));
            AddProperty(BinProp.DefaultValue, typeof(double));
            AddProperty(BinProp.NameSize, typeof(ushort));
            AddProperty(BinProp.Name, typeof(string), BinProp.NameSize);
        }
    }
}
