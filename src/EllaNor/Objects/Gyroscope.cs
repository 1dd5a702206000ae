/*
 * Describes one gyroscope channel and writes it into an RXD container as a BinGyro block, with
 * default values of 100 for the sampling rate and -500 to 500 for the range.
 */
using RXD.Base;
using RXD.Blocks;

namespace EllaNor.Objects
{
    public class Gyroscope
    {
        public byte PhysicalNumber { get; set; }
        public byte Axis { get; set; }
        public ushort SamplingRate { get; set; }
        public int RangeHi { get; set; }
        public int RangeLow { get; set; }

        public Gyroscope()
        {
            SamplingRate = 100;
            RangeLow = -500;
            RangeHi = 500;
        }

        public BinGyro AddToRXD(BinRXD rxd, ushort UID, int axis)
        {
            BinGyro gyro = new BinGyro();
            gyro.header.uniqueid = UID;
            rxd.Add(gyro);
            // The axis argument is written rather than the Axis property, and PhysicalNumber is
            // written as 0 regardless of the property's value.
            gyro[BinGyro.BinProp.Axis] = axis;
            gyro[BinGyro.BinProp.PhysicalNumber] = 0;
            gyro[BinGyro.BinProp.RangeLow] = RangeLow;
            gyro[BinGyro.BinProp.RangeHi] = RangeHi;
            gyro[BinGyro.BinProp.SamplingRate] = SamplingRate;
            return gyro;
        }

    }
}
