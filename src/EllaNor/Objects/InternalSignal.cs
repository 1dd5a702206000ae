/*
 * Describes an internal device parameter exposed as a CAN signal. AddToRXD writes it as a linked
 * pair of blocks: a BinInternalParameter, and a BinCanSignal whose InputUID is the parameter's UID
 * and whose MessageUID is the given CAN message. FromRXD reads the fields back from such a pair.
 */
using RXD.Base;
using RXD.Blocks;

namespace EllaNor.Objects
{
    public class InternalSignal
    {
        public BinInternalParameter.Value_Type ValueType { get; set; }
        public BinInternalParameter.Parameter_Type ParamType { get; set; }
        public ushort StartBit { get; set; }
        public ushort BitCount { get; set; }
        public string Name { get; set; }
        public ushort SamplingRate { get; set; } = 1000;
        public ushort InputUID { get; set; }

        public InternalSignal()
        {

        }

        public InternalSignal(string name, ushort startBit, ushort bitCount,
            BinInternalParameter.Value_Type value_Type,
            BinInternalParameter.Parameter_Type param_Type)
        {
            ValueType = value_Type;
            ParamType = param_Type;
            StartBit = startBit;
            BitCount = bitCount;
            Name = name;
            InputUID = 0;
        }

        internal BinInternalParameter AddToRXD(BinRXD rxd, ushort CanMsgUID)
        {
            BinInternalParameter iParam = new BinInternalParameter();
            // UIDs come from the container rather than the caller. Each call adds two blocks but
            // returns only the parameter block, and the signal is reachable through its InputUID
            // link.
            iParam.header.uniqueid = rxd.NewUID;
            rxd.Add(iParam);
            iParam[BinInternalParameter.BinProp.Parameter_Type] = ParamType;
            iParam[BinInternalParameter.BinProp.SamplingRate] = SamplingRate;
            iParam[BinInternalParameter.BinProp.Value_Type] = ValueType;
            iParam[BinInternalParameter.BinProp.InputUID] = InputUID;

            BinCanSignal cSignal = new BinCanSignal();
            cSignal.header.uniqueid = rxd.NewUID;
            rxd.Add(cSignal);
            // The layout fields are fixed: INTEL byte order, unsigned, ParA 1 and ParB 0. Only
            // StartBit, BitCount and Name vary.
            cSignal[BinCanSignal.BinProp.InputType] = SignalInputType.COMMON;
            cSignal[BinCanSignal.BinProp.BitCount] = BitCount;
            cSignal[BinCanSignal.BinProp.Endian] = SignalByteOrder.INTEL;
            cSignal[BinCanSignal.BinProp.InputUID] = iParam.header.uniqueid;
            cSignal[BinCanSignal.BinProp.MessageUID] = CanMsgUID;
            cSignal[BinCanSignal.BinProp.Name] = Name;
            // NameSize is the string's character count, so Name must be set before this call; a
            // null Name throws here.
            cSignal[BinCanSignal.BinProp.NameSize] = Name.Length;
            cSignal[BinCanSignal.BinProp.ParA] = 1;
            cSignal[BinCanSignal.BinProp.ParB] = 0;
            cSignal[BinCanSignal.BinProp.SignalType] = SignalDataType.UNSIGNED;
            cSignal[BinCanSignal.BinProp.StartBit] = StartBit;

            return iParam;
        }

        internal void FromRXD(BinCanSignal binSig, BinInternalParameter binParam)
        {
            // Either block may be null, and the fields that block would supply keep their current
            // values.
            if(binParam != null)
            {
                ValueType = binParam[BinInternalParameter.BinProp.Value_Type];
                ParamType = binParam[BinInternalParameter.BinProp.Parameter_Type];
                InputUID = binParam[BinInternalParameter.BinProp.InputUID];
                SamplingRate = binParam[BinInternalParameter.BinProp.SamplingRate];
            }
            if(binSig != null)
            {
                Name = binSig[BinCanSignal.BinProp.Name];
                StartBit = binSig[BinCanSignal.BinProp.StartBit];
                BitCount = binSig[BinCanSignal.BinProp.BitCount];
            }
        }
    }
}
