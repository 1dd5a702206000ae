/*
 * Tc holds six block settings and copies them either into a new BinTC block added to an RXD binary
 * or back out of an existing block.
 */
using EllaNor.Busses;
using EllaNor.Objects;
using FennoRel;
using FennoRel.FileObjects;
using RXD.Base;
using RXD.Blocks;
using System;

namespace EllaNor.Objects
{
    public class Tc
    {
        public byte TcType { get; set; }
        public byte TcMode { get; set; }
        public byte PhysicalNumber { get; set; }
        public ushort Rate { get; set; }
        public float ParA { get; set; }
        public float ParB { get; set; }

        /// <summary>
        /// The caller supplies the unique id, and the block is returned so the caller can refer to
        /// it after it has been added.
        /// </summary>
        internal BinTC AddToRXD(RXD.Base.BinRXD rxd, ushort UID)
        {
            BinTC tmp = new BinTC();
            tmp.header.uniqueid = UID;
            rxd.Add(tmp);

            tmp[BinTC.BinProp.Type] = TcType;
            tmp[BinTC.BinProp.Mode] = TcMode;
            tmp[BinTC.BinProp.PhysicalNumber] = PhysicalNumber;
            tmp[BinTC.BinProp.Rate] = Rate;
            tmp[BinTC.BinProp.ParA] = ParA;
            tmp[BinTC.BinProp.ParB] = ParB;
            return tmp;
        }

        internal void ReadFromRXD(BinTC binTc)
        {
            // Type and Mode go through Convert.ToByte, which throws OverflowException if the
            // stored value lies outside 0 to 255. The other four are assigned directly from the
            // indexer.
            TcType = Convert.ToByte(binTc[BinTC.BinProp.Type]);
            TcMode = Convert.ToByte(binTc[BinTC.BinProp.Mode]);
            PhysicalNumber = binTc[BinTC.BinProp.PhysicalNumber];
            Rate = binTc[BinTC.BinProp.Rate];
            ParA = binTc[BinTC.BinProp.ParA];
            ParB = binTc[BinTC.BinProp.ParB];
        }
    }
}
