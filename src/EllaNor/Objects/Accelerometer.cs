using RXD.Base;
using RXD.Blocks;

namespace EllaNor.Objects
{
    /// <summary>
    /// Defaults are a sampling rate of 100 and a range of -8 to 8.
    /// </summary>
    public class Accelerometer
    {
        public ushort SamplingRate { get; set; }
        public int RangeHi { get; set; }
        public int RangeLow { get; set; }

        public Accelerometer()
        {
            SamplingRate = 100;
            RangeLow = -8;
            RangeHi = 8;
        }

        /// <summary>
        /// One block an axis; PhysicalNumber is always written as 0, as for the gyroscope.
        /// </summary>
        public BinAccelerometer AddToRXD(BinRXD rxd, ushort UID, int axis)
        {
            BinAccelerometer accel = new BinAccelerometer();
            accel.header.uniqueid = UID;
            rxd.Add(accel);
            accel[BinAccelerometer.BinProp.Axis] = axis;
            accel[BinAccelerometer.BinProp.PhysicalNumber] = 0;
            accel[BinAccelerometer.BinProp.RangeLow] = RangeLow;
            accel[BinAccelerometer.BinProp.RangeHi] = RangeHi;
            accel[BinAccelerometer.BinProp.SamplingRate] = SamplingRate;
            return accel;
        }
    }
}
