using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// The satellite receiver: dynamic platform model, rate (ms), the satellite systems used
    /// (GNSS_SystemCount entries in Type, ChannelMin, ChannelMax) and the geofences (GeofenceCount
    /// entries in Latitude, Longitude, Radius).
    /// </summary>
    public class BinGNSSInterface : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            PhysicalNumber,
            Platform,
            SamplingRate,
            IMU_Enable,
            GNSS_SystemCount,
            Type,
            ChannelMin,
            ChannelMax,
            GeofenceCount,
            Latitude,
            Longitude,
            Radius
        }

        /// <summary>
        /// Satellite systems; the numbers are the receiver's GNSS ids. The names are spelled as
        /// the GNSS form's system list ("GPS+Galileo" ...) so Enum.TryParse finds them.
        /// </summary>
        public enum GNSSSystemType : byte
        {
            GPS = 0,
            SBAS = 1,
            Galileo = 2,
            BeiDou = 3,
            IMES = 4,
            QZSS = 5,
            GLONASS = 6
        }

        /// <summary>
        /// Dynamic platform model of the receiver. The GNSS form shows them in this order and
        /// stores list position + 1 (Portable, the first, is 0; 1 is not used).
        /// </summary>
        public enum GNSSPlatformType : byte
        {
            PORTABLE = 0,
            STATIONARY = 2,
            PEDESTRIAN = 3,
            AUTOMOTIVE = 4,
            SEA = 5,
            AIRBORNE_1G = 6,
            AIRBORNE_2G = 7,
            AIRBORNE_4G = 8,
            WRIST = 9,
            MOTORBIKE = 10,
            ROBOTIC_LAWN_MOWER = 11,
            ELECTRIC_KICK_SCOOTER = 12
        }

        public BinGNSSInterface(BinHeader header = null) : base(header, BlockType.GNSSInterface, 1)
        {
            AddProperty(BinProp.PhysicalNumber, typeof(byte));
            AddProperty(BinProp.Platform, typeof(GNSSPlatformType));
            AddProperty(BinProp.SamplingRate, typeof(ushort));
            AddProperty(BinProp.IMU_Enable, typeof(bool));
            AddProperty(BinProp.GNSS_SystemCount, typeof(byte));
            AddProperty(BinProp.Type, typeof(GNSSSystemType[]), BinProp.GNSS_SystemCount);
            AddProperty(BinProp.ChannelMin, typeof(byte[]), BinProp.GNSS_SystemCount);
            AddProperty(BinProp.ChannelMax, typeof(byte[]), BinProp.GNSS_SystemCount);
            AddProperty(BinProp.GeofenceCount, typeof(byte));
            AddProperty(BinProp.Latitude, typeof(float[]), BinProp.GeofenceCount);
            AddProperty(BinProp.Longitude, typeof(float[]), BinProp.GeofenceCount);
            AddProperty(BinProp.Radius, typeof(ushort[]), BinProp.GeofenceCount);
        }
    }
}
