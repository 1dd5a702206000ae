using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// Compares the value of block InputUID1 with block InputUID2 (OperatorCondition); SD interfaces
    /// start or stop logging on it.
    /// </summary>
    public class BinTrigger : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            NameSize,
            Name,
            InputUID1,
            InputUID2,
            OperatorCondition,
            KeepActiveTime,
            DoNotActivateTimeout
        }

        public BinTrigger(BinHeader header = null) : base(header, BlockType.Trigger, 1)
        {
            AddProperty(BinProp.NameSize, typeof(ushort));
            AddProperty(BinProp.Name, typeof(string), BinProp.NameSize);
            AddProperty(BinProp.InputUID1, typeof(ushort));
            AddProperty(BinProp.InputUID2, typeof(ushort));
            AddProperty(BinProp.OperatorCondition, typeof(ConditionType));
            AddProperty(BinProp.KeepActiveTime, typeof(uint));
            AddProperty(BinProp.DoNotActivateTimeout, typeof(uint));
        }
    }
}
