/*
 * Maps GNSS configuration between editable objects and binary RXD blocks. GnssInterface holds the
 * sampling rate, platform, satellite system list, geofences and an IMU switch. AddToRXD flattens
 * these into one BinGNSSInterface block with parallel per-system and per-geofence arrays and adds
 * it to the container. FromRxd walks the counts stored in such a block to rebuild the lists.
 * GNSSItem writes a BinGNSSMessage block that links back to an interface block by that block's
 * UID.
 */
using RXD.Base;
using RXD.Blocks;
using System.Collections.Generic;
using System.Linq;


namespace EllaNor.Objects
{
    public class GnssInterface
    {
        /// <summary>
        /// Defaults are a sampling rate of 10, the automotive platform, empty system and geofence
        /// lists, and IMU off.
        /// </summary>
        public ushort SamplingRate { get; set; } = 10;
        public List<BinGNSSInterface.GNSSSystemType> GnssSystems { get; set; } = 
            new List<BinGNSSInterface.GNSSSystemType>();
        public BinGNSSInterface.GNSSPlatformType Platform { get; set; } = 
            BinGNSSInterface.GNSSPlatformType.AUTOMOTIVE;
        public List<Geofence> Geofences { get; set; } = new List<Geofence>();

        public bool IMU_Enable { get; set; }

        public BinGNSSInterface AddToRXD(BinRXD rxd, ushort UID)
        {
            BinGNSSInterface iface = new BinGNSSInterface();
            iface.header.uniqueid = UID;
            iface[BinGNSSInterface.BinProp.Platform] = Platform;
            // The system count is always written. The Type, ChannelMin and ChannelMax arrays are
            // written only when at least one system exists, so an empty list leaves them unset.
            iface[BinGNSSInterface.BinProp.GNSS_SystemCount] = GnssSystems.Count;
            iface[BinGNSSInterface.BinProp.SamplingRate] = SamplingRate;

            if (GnssSystems.Count > 0)
            {
                iface[BinGNSSInterface.BinProp.Type] = GnssSystems.ToArray();
                List<byte> channelmins = new List<byte>();
                List<byte> channelmaxs = new List<byte>();
                // Every system gets the same channel range of 0 to 8. With two systems, ChannelMin
                // becomes [0, 0] and ChannelMax becomes [8, 8], index-aligned with Type.
                for (int ix = 0; ix < GnssSystems.Count; ix++)
                {
                    channelmins.Add(0);
                    channelmaxs.Add(8);
                }
                iface[BinGNSSInterface.BinProp.ChannelMin] = channelmins.ToArray();
                iface[BinGNSSInterface.BinProp.ChannelMax] = channelmaxs.ToArray();
            }

            iface[BinGNSSInterface.BinProp.GeofenceCount] = Geofences.Count;
            if(Geofences.Count > 0)
            {
                // Latitude, longitude and radius go into three parallel arrays in list order, with
                // coordinates narrowed to float. Geofence i is therefore read back from index i of
                // each array.
                iface[BinGNSSInterface.BinProp.Latitude] = Geofences.Select(x=>(float)x.Latitude).ToArray();
                iface[BinGNSSInterface.BinProp.Longitude] = Geofences.Select(x => (float)x.Longitude).ToArray();
                iface[BinGNSSInterface.BinProp.Radius] = Geofences.Select(x => x.Radius).ToArray();
            }

            iface[BinGNSSInterface.BinProp.IMU_Enable] = IMU_Enable;

            // The block is added only after every property is set. The caller supplies the UID,
            // and it is not checked for uniqueness here.
            rxd.Add(iface);

            return iface;
        }

        public void FromRxd(BinGNSSInterface gnss)
        {
            // Entries are appended to the current GnssSystems and Geofences lists, so reading into
            // a new instance yields exactly the block's contents.
            SamplingRate = (ushort)gnss[BinGNSSInterface.BinProp.SamplingRate];
            IMU_Enable = (bool)gnss[BinGNSSInterface.BinProp.IMU_Enable];
            Platform = (BinGNSSInterface.GNSSPlatformType)gnss[BinGNSSInterface.BinProp.Platform];
            // Loop bounds come from the stored counts, which must not exceed the lengths of the
            // Type, Latitude, Longitude and Radius arrays.
            for (int ix = 0; ix < gnss[BinGNSSInterface.BinProp.GNSS_SystemCount]; ix++)
            {
                GnssSystems.Add((BinGNSSInterface.GNSSSystemType)gnss[BinGNSSInterface.BinProp.Type][ix]);
            }

            for (int ix = 0; ix < gnss[BinGNSSInterface.BinProp.GeofenceCount]; ix++)
            {
                Geofence gf = new Geofence(gnss[BinGNSSInterface.BinProp.Latitude][ix],
                    gnss[BinGNSSInterface.BinProp.Longitude][ix],
                    gnss[BinGNSSInterface.BinProp.Radius][ix]);
                Geofences.Add(gf);
            }
        }
    }

    public class GNSSItem
    {
        public TypeGNSS Type { get; set; }
        public byte PhysicalNumber { get; set; }

        public BinGNSSMessage AddToRXD(BinRXD rxd, ushort UID, ushort interfaceUID)
        {
            BinGNSSMessage gnss = new BinGNSSMessage();
            gnss.header.uniqueid = UID;
            // Unlike GnssInterface.AddToRXD, this block is added to the container before
            // InterfaceUID and Type are set. InterfaceUID links it to the interface block whose
            // UID is passed in.
            rxd.Add(gnss);
            gnss[BinGNSSMessage.BinProp.InterfaceUID] = interfaceUID;
            gnss[BinGNSSMessage.BinProp.Type] = Type;

            return gnss;
        }
    }
}
