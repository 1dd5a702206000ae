using FennoRel.Generic;
using RXD.Base;
using RXD.Blocks;
using System.Collections.Generic;
using System.Linq;

namespace EllaNor.Objects
{
    /// <summary>
    /// A message of internal parameters that the logger sends on request: a request with InputCanID
    /// triggers a reply with CanID that carries Parameters, on each CAN bus chosen.
    /// </summary>
    public class InternalParam
    {
        public string Name { get; set; }
        public uint InputCanID { get; set; }
        public uint CanID { get; set; }
        public List<InternalSignal> Parameters { get; set; } = new List<InternalSignal>();
        public bool Can0 { get; set; }
        public bool Can1 { get; set; }
        public bool Can2 { get; set; }
        public bool Can3 { get; set; }
        /// <summary>
        /// The rate of the first parameter; 1000 when there is none.
        /// </summary>
        public ushort SamplingRate => Parameters.Count > 0 ? Parameters[0].SamplingRate : (ushort)1000;

        public InternalParam()
        {

        }

        public InternalParam(string name)
        {
            Name = name;
        }

        /// <summary>
        /// canInterfaceUids holds the interface UID of each CAN index, 0 where the bus was not exported.
        /// </summary>
        internal void AddToRXD(BinRXD rxd, uint[] canInterfaceUids)
        {
            bool[] buses = { Can0, Can1, Can2, Can3 };
            for (int i = 0; i < buses.Length; i++)
            {
                if (!buses[i] || canInterfaceUids[i] == 0)
                    continue;

                BinCanMessage request = rxd.AddCANMessage();
                request[BinCanMessage.BinProp.InterfaceUID] = canInterfaceUids[i];
                request[BinCanMessage.BinProp.CANFD_Option] = CanFDMessageType.NORMAL_CAN;
                request[BinCanMessage.BinProp.MessageIdentStart] = InputCanID;
                request[BinCanMessage.BinProp.MessageIdentEnd] = InputCanID;
                request[BinCanMessage.BinProp.Name] = Name + " Request";

                BinCanMessage reply = rxd.AddCANMessage();
                reply[BinCanMessage.BinProp.InterfaceUID] = canInterfaceUids[i];
                reply[BinCanMessage.BinProp.Direction] = DirectionType.OutputEvent;
                reply[BinCanMessage.BinProp.CANFD_Option] = CanFDMessageType.NORMAL_CAN;
                reply[BinCanMessage.BinProp.MessageIdentStart] = CanID;
                reply[BinCanMessage.BinProp.MessageIdentEnd] = CanID;
                reply[BinCanMessage.BinProp.DLC] = Parameters.Count == 0 ? 0 : (Parameters.Max(p => p.StartBit + p.BitCount) + 7) / 8;
                reply[BinCanMessage.BinProp.TriggeringMessageUniqueID] = request.header.uniqueid;
                reply[BinCanMessage.BinProp.Name] = Name;

                foreach (InternalSignal signal in Parameters)
                    signal.AddToRXD(rxd, reply.header.uniqueid);
            }
        }

        /// <summary>
        /// Adds the signal of one parameter block, or updates the parameter of that name, and marks the bus.
        /// </summary>
        internal void ReadFromRXD(BinInternalParameter binParam, BinCanSignal binSig, string name, uint inIdent, uint outIdent, byte bus)
        {
            Name = name;
            InputCanID = inIdent;
            CanID = outIdent;
            if (bus == 0) Can0 = true;
            else if (bus == 1) Can1 = true;
            else if (bus == 2) Can2 = true;
            else if (bus == 3) Can3 = true;

            string signalName = binSig[BinCanSignal.BinProp.Name];
            InternalSignal signal = Parameters.FirstOrDefault(x => x.Name == signalName);
            if (signal == null)
            {
                signal = new InternalSignal();
                Parameters.Add(signal);
            }
            signal.FromRXD(binSig, binParam);
        }

        internal void ReadFromRXD(BinRXD rxd, BinInternalParameter binParam, BinCanSignal binSig, string name, uint inIdent, uint outIdent, byte bus)
        {
            ReadFromRXD(binParam, binSig, name, inIdent, outIdent, bus);
        }
    }
}
