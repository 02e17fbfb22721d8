namespace BelriNorPortableLib
{
    /// <summary>
    /// A geographic position in decimal degrees, north and east positive. The values are stored as
    /// given, without a range check, so a radial across the antimeridian keeps its raw longitude.
    /// </summary>
    public class PortableGeoCoordinate
    {
        /// <summary>
        /// Creates the coordinate (0, 0).
        /// </summary>
        public PortableGeoCoordinate()
        {
        }

        /// <summary>
        /// Latitude first, as in System.Device.Location.GeoCoordinate.
        /// </summary>
        public PortableGeoCoordinate(double fLatitude, double fLongitude)
        {
            Latitude = fLatitude;
            Longitude = fLongitude;
        }

        public double Latitude
        {
            get;
            set;
        }

        public double Longitude
        {
            get;
            set;
        }
    }
}
