// Stand-in for System.Device.Location (GeoCoordinate), which Mono does not have. Written from its
// callers in LorneRen/src: ConnectionTerminatorFromRennorexs only constructs it (the field
// m_posInitial, and again in ProcessMsg); ThreadHelperClass.cs and ReplayFlightData.cs only have
// the `using`. Nothing reads its values, so it keeps none.

namespace System.Device.Location
{
    public class GeoCoordinate
    {
        public GeoCoordinate()
        {
        }

        public GeoCoordinate(double latitude, double longitude)
        {
        }
    }
}
