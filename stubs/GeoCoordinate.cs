// Stand-in for System.Device.Location (GeoCoordinate), which Mono does not have. Written from its
// callers in 003_LorneRen/src (ConnectionTerminatorFromRennorexs.cs:262, :715; ThreadHelperClass.cs
// and ReplayFlightData.cs only have the `using`): a plain pair of values, no checks.

namespace System.Device.Location
{
    public class GeoCoordinate
    {
        public GeoCoordinate()
        {
        }

        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }
}
