/*
 * Holds the channel set of one bus: lists of analog channels, digital inputs, GNSS items and Tc
 * entries, plus optional accelerometer and gyroscope objects and a GNSS interface object. The
 * constructor gives every list and the GNSS interface an empty starting value. Accel and Gyro stay
 * null until AddAccelerometer or AddGyroscope is called. GetCaption turns the analog, digital,
 * accelerometer and gyroscope entries into a text summary; GNSS items and Tc entries do not appear
 * in it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EllaNor.Objects;

namespace EllaNor.Busses
{
    public class ChannelBus : Bus
    {
        // List of output analog channels
        public List<Analog> ADCList { get; set; }

        // List of output digital channels
        public List<DigitalIn> DigitalInList { get; set; }

        // List of output GNSS items
        public List<GNSSItem> GNSSItems { get; set; }

        // List of output Temperature Inputs
        public List<Tc> TcList { get; set; }

        // the Accelerometer object 
        public Accelerometer Accel { get; set; }

        // the Gyroscope object 
        public Gyroscope Gyro { get; set; }

        // GNSS interface options object
        public GnssInterface GNSS { get; set; }

        /// <summary>
        /// Creates empty lists so callers can Add at once; Accel and Gyro are left null.
        /// </summary>
        public ChannelBus()
        {
            ADCList = new List<Analog>();
            GNSSItems = new List<GNSSItem>();
            DigitalInList = new List<DigitalIn>();
            TcList = new List<Tc>();
            GNSS = new GnssInterface();
        }

        /// <summary>
        /// Replaces any existing accelerometer with a new instance.
        /// </summary>
        public void AddAccelerometer()
        {
            Accel = new Accelerometer();
        }

        public void AddGyroscope()
        {
            Gyro = new Gyroscope();
        }

        /// <summary>
        /// Builds one line per entry, each ending in Environment.NewLine; with nothing configured
        /// it returns an empty string.
        /// </summary>
        public override string GetCaption()
        {
            // this creates a text description of the bus

            String Info = "";
            int i;

            // For example, an analog channel with PhysicalNumber 3 and Rate 10 gives "Analog 3 (10
            // ms) to Internal Storage Master Partition".
            for (i = 0; i < ADCList.Count; i++)
            {
                Info += "Analog " + ADCList[i].PhysicalNumber.ToString() + " (" +
                    ADCList[i].Rate.ToString() + " ms) to Internal Storage Master Partition" + Environment.NewLine;
            }

            for (i = 0; i < DigitalInList.Count; i++)
            {
                Info += "Digital " + DigitalInList[i].PhysicalNumber.ToString() + " (" +
                    DigitalInList[i].SamplingRate.ToString() + " ms) to Internal Storage Master Partition" + Environment.NewLine;
            }

            // The sensor lines come after all channel lines and are skipped while the sensor has
            // not been added.
            if (Accel != null)
            {
                Info += "Accelerometer (" + Accel.SamplingRate.ToString() + " ms) to Internal Storage Master Partition" + Environment.NewLine;
            }

            if (Gyro != null)
            {
                Info += "Gyroscope (" + Gyro.SamplingRate.ToString() + " ms) to Internal Storage Master Partition" + Environment.NewLine;
            }

            return Info;
        }

    }

}
