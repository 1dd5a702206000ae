/*
 * Describes a circular area by a latitude and longitude centre and a 16-bit unsigned radius, all
 * set by the constructor.
 */
namespace EllaNor.Objects
{
    public class Geofence
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public ushort Radius { get; set; }

        public Geofence(double latitude, double longitude, ushort radius)
        {
            Latitude = latitude;
            Longitude = longitude;
            Radius = radius;
        }
    }
}
