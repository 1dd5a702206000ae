/*
 * Holds one analog input's settings and copies them to and from a BinADC block of an RXD file
 * through the block's BinProp indexer.
 */
using EllaNor.Parser;

namespace EllaNor.Objects
{
    public class Analog
    {
        public byte PhysicalNumber{ get; set; }
        public ushort Rate { get; set; }
        public float ParA { get; set; }
        public float ParB { get; set; }

        /// <summary>
        /// Creates an empty BinADC, tags it with UID and adds it to rxd before writing the four
        /// properties. It returns that same block so the caller can refer to it.
        /// </summary>
        internal RXD.Blocks.BinADC AddToRXD(RXD.Base.BinRXD rxd, ushort UID)
        {
            //create a new ADC
            RXD.Blocks.BinADC binadc = new RXD.Blocks.BinADC(null);
            binadc.header.uniqueid = UID;

            //add the new ADC to the RXD file
            rxd.Add(binadc);

            binadc[RXD.Blocks.BinADC.BinProp.PhysicalNumber] = PhysicalNumber;
            binadc[RXD.Blocks.BinADC.BinProp.Rate] = Rate ;
            binadc[RXD.Blocks.BinADC.BinProp.ParA] = ParA ;
            binadc[RXD.Blocks.BinADC.BinProp.ParB] = ParB ;            
            return binadc;
        }

        /// <summary>
        /// Reverses AddToRXD, reading the same four properties back.
        /// </summary>
        internal void ReadFromRXD(RXD.Blocks.BinADC binAdc)
        {
            PhysicalNumber = binAdc[RXD.Blocks.BinADC.BinProp.PhysicalNumber];
            Rate = binAdc[RXD.Blocks.BinADC.BinProp.Rate];
            ParA = binAdc[RXD.Blocks.BinADC.BinProp.ParA];
            ParB = binAdc[RXD.Blocks.BinADC.BinProp.ParB];
        }
    }
}
