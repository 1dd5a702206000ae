/*
 * Copies gyroscope and accelerometer settings from a parsed binary block collection into the
 * project's first channel bus. Each reader takes the first block of its type. Only when that block
 * is the expected class does it add the block and sensor to the bus, then copy the low and high
 * range as int and the sampling rate as ushort.
 */
using System.Linq;
using System.Windows.Forms;

using EllaNor.Blocks;
using RXD.Base;
using RXD.Blocks;

namespace EllaNor.Objects
{
    public partial class Project
    {
        #region Block Readers
        #region Gyroscope
        private void ReadGyroscopeBlock(BinRXD rxd)
        {
            // When no gyro block exists, FirstOrDefault yields a default pair whose Value is null,
            // so the type check below fails and nothing is added.
            var kv = rxd.Where(x => x.Value.BinType == RXD.Blocks.BlockType.Gyro).FirstOrDefault();

            if (kv.Value is BinGyro)
            {
                var ch = Busses.OfType<Busses.ChannelBus>().FirstOrDefault();
                // The block and gyroscope are added before the settings are written to ch.Gyro.
                ch.AddBlock(Blocks.BlockType.Gyro);
                ch.AddGyroscope();
                ch.Gyro.RangeLow = (int)((kv.Value as BinGyro)[BinGyro.BinProp.RangeLow]);
                ch.Gyro.RangeHi = (int)((kv.Value as BinGyro)[BinGyro.BinProp.RangeHi]);
                ch.Gyro.SamplingRate = (ushort)((kv.Value as BinGyro)[BinGyro.BinProp.SamplingRate]);
            }
        }
        #endregion

        #region Accelerometer
        private void ReadAccelerometerBlock(BinRXD rxd)
        {
            // Same lookup as the gyroscope reader, matching accelerometer blocks instead.
            var kv = rxd.Where(x => x.Value.BinType == RXD.Blocks.BlockType.Accelerometer).FirstOrDefault();

            if(kv.Value is BinAccelerometer)
            {
                var ch = Busses.OfType<Busses.ChannelBus>().FirstOrDefault();
                ch.AddBlock(Blocks.BlockType.Accelerometer);
                // The block and accelerometer are added before the settings are written to
                // ch.Accel.
                ch.AddAccelerometer();
                ch.Accel.RangeLow = (int)((kv.Value as BinAccelerometer)[BinAccelerometer.BinProp.RangeLow]);
                ch.Accel.RangeHi = (int)((kv.Value as BinAccelerometer)[BinAccelerometer.BinProp.RangeHi]);
                ch.Accel.SamplingRate = (ushort)((kv.Value as BinAccelerometer)[BinAccelerometer.BinProp.SamplingRate]);
            }
        }
        #endregion


        #endregion
    }
}
