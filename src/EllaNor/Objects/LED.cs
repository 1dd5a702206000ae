/*
 * Maps the LED triggers to and from a BinLEDStatus block. FromRXD reads the two trigger UIDs, and
 * AddToRXD builds a new block, adds it to rxd and writes them.
 */
using RXD.Base;
using RXD.Blocks;

namespace EllaNor.Objects
{
    /// <summary>
    /// The status LED driven by a trigger: switched on by InputUIDActive and off by InputUIDDeactive.
    /// </summary>
    public class LED
    {
        public bool UseLed { get; set; }
        public ushort InputUIDActive { get; set; }
        public ushort InputUIDDeactive { get; set; }

        /// <summary>
        /// Only the two UIDs are read; UseLed keeps whatever value it had.
        /// </summary>
        public void FromRXD(BinLEDStatus binLed)
        {
            InputUIDActive = binLed[BinLEDStatus.BinProp.InputUIDActive];
            InputUIDDeactive = binLed[BinLEDStatus.BinProp.InputUIDDeactive];
        }

        public BinLEDStatus AddToRXD(BinRXD rxd, ushort UID)
        {
            BinLEDStatus binLed = new BinLEDStatus();
            // The caller's UID becomes the block's unique id. The returned block is the same
            // instance added to rxd.
            binLed.header.uniqueid = UID;
            rxd.Add(binLed);
            binLed[BinLEDStatus.BinProp.InputUIDActive] = InputUIDActive;
            binLed[BinLEDStatus.BinProp.InputUIDDeactive] = InputUIDDeactive;
            return binLed;
        }
    }
}
