/*
 * Static geometry helpers for navigation: angle conversion and normalization, spherical bearings
 * and destination points, and a flat metric plane with x east and y north in which bearings run
 * clockwise from north. The plane's origin is the static
 * TerritoryReferenceLong/TerritoryReferenceLat pair shared by every caller. It has to be set
 * before GetOffsetFromRef, GetMetersFromRefX/Y or the *BasedOnRef inverses give meaningful values.
 * Line intersection, lateral deviation and distance helpers then work on positions in that plane.
 */
using System;


namespace BelriNorPortableLib
{
    public class BasicGeometry
    {
        /// <summary>
        /// Static origin longitude of the metric plane, read together with TerritoryReferenceLat by
        /// all *FromRef and *BasedOnRef conversions.
        /// </summary>
        public static double TerritoryReferenceLong
        {
            get;
            set;
        }

        public static double TerritoryReferenceLat
        {
            get;
            set;
        }


        public static double GetDegFromRad(double radians)
        {
            return radians * (180 / Math.PI);
        }


        public static double GetRadFromDeg(double degrees)
        {
            return degrees * (Math.PI / 180);
        }


        /// <summary>
        /// Returns the general bearing of 2 points given as geographic corrdinates.
        /// 0 is north. The bearing is corrected since it is returned between -180 and 180 degree.
        /// </summary>
        /// <param name="lat1"></param>
        /// <param name="long1"></param>
        /// <param name="lat2"></param>
        /// <param name="long2"></param>
        /// <returns></returns>
        public static double GetBearing(double lat1, double long1, double lat2, double long2)
        {
            double fBearingRad;

            // calculate bearing in radience
            lat1 = GetRadFromDeg(lat1);
            long1 = GetRadFromDeg(long1);
            lat2 = GetRadFromDeg(lat2);
            long2 = GetRadFromDeg(long2);

            // Atan2 already returns -π..π, so the result is a bearing from -180 to 180 degrees: at
            // the equator a point one degree east gives 90 and one degree west gives -90.
            fBearingRad = Math.Atan2(
                Math.Sin(long2 - long1) * Math.Cos(lat2),
                Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(long2 - long1)) % (Math.PI * 2);

            // return bearing in degrees
            return GetDegFromRad(fBearingRad);
        }

        public static double GetBearing(PortableGeoCoordinate posFrom, PortableGeoCoordinate posTo)
        {
            return GetBearing(posFrom.Latitude, posFrom.Longitude, posTo.Latitude, posTo.Longitude);
        }


        public static double GetBearingWith0To360Range(PortableGeoCoordinate posFrom, PortableGeoCoordinate posTo)
        {
            double fBearing = GetBearing(posFrom.Latitude, posFrom.Longitude, posTo.Latitude, posTo.Longitude);
            // Adding 360 before the modulo folds the -180..180 bearing into 0..360: -90 becomes
            // 270, while 90 stays 90.
            return (fBearing + 360) % 360;
        }


        public static float GetBearing(PortableVector2 vectorIn)
        {
            // Atan2(X, Y) with swapped arguments measures clockwise from the +Y (north) axis: (1,
            // 0) gives 90 and (0, -1) gives 180.
            return (float)GetDegFromRad(Math.Atan2(vectorIn.X, vectorIn.Y));
        }


        public static float GetBearingWith0To360Range(PortableVector2 vectorIn)
        {
            return (float)((GetDegFromRad(Math.Atan2(vectorIn.X, vectorIn.Y)) + 360) % 360);
        }


        public static double ConvertToBearing(double deg)
        {
            // A single wrap only, so input is expected above -360: -90 gives 270 and 450 gives 90,
            // whereas PutCourseIn0to360Range handles any magnitude.
            return (deg + 360) % 360;
        }


        public static float GetBearingInRad(PortableVector2 vectorIn)
        {
            return (float)Math.Atan2(vectorIn.X, vectorIn.Y);
        }


        public static PortableGeoCoordinate GetLocationAtRadial(PortableGeoCoordinate location1, double fDistance, double fBearingDeg)
        {
            double fLongOut, fLatOut;
            GetLocationAtRadial(location1.Longitude, location1.Latitude, fDistance, fBearingDeg, out fLongOut, out fLatOut);
            return new PortableGeoCoordinate { Longitude = fLongOut, Latitude = fLatOut };
        }


        public static void GetLocationAtRadial(double fLongitudeIn, double fLatitudeIn, double fDistance, double fBearingDeg, out double fLongitudeOut, out double fLatitudeOut)
        {
            // Dividing by 6371000 turns fDistance into the angular distance used by the spherical
            // formulas below; a bearing of 0 moves north and 90 moves east.
            double fAngularDistance = fDistance / 6371000.0;
            double fBRad = GetRadFromDeg(fBearingDeg);
            double fLat1 = GetRadFromDeg(fLatitudeIn);
            double fLong1 = GetRadFromDeg(fLongitudeIn);

            double fLat2 = Math.Asin(Math.Sin(fLat1) * Math.Cos(fAngularDistance) +
                Math.Cos(fLat1) * Math.Sin(fAngularDistance) * Math.Cos(fBRad));
            // The longitude offset from Atan2 is added without wrapping, so crossing ±180 can
            // yield a longitude outside -180..180; the latitude from Asin stays within -90..90.
            double fLong2 = fLong1 + Math.Atan2(Math.Sin(fBRad) * Math.Sin(fAngularDistance) * Math.Cos(fLat1),
                Math.Cos(fAngularDistance) - Math.Sin(fLat1) * Math.Sin(fLat2));

            fLatitudeOut = GetDegFromRad(fLat2);
            fLongitudeOut = GetDegFromRad(fLong2);
        }


        public static double GetAngleDelta(double fAngleFrom, double fAngleTo)
        {
            // Both angles are normalized first, then the difference is folded into (-180, 180].
            // From 350 to 10 gives 20, from 10 to 350 gives -20, and opposite directions give +180
            // in either order.
            double fDeviation = PutCourseIn0to360Range(fAngleTo) - PutCourseIn0to360Range(fAngleFrom);

            if (fDeviation > 180)
                fDeviation -= 360;
            else if (fDeviation <= -180)
                fDeviation += 360;

            return fDeviation;
        }

        public static double GetDistance(OffsetFromReference locationFrom, OffsetFromReference locationTo)
        {
            // calc distance
            double fdDistance = Math.Pow(locationTo.m_fMetersFromRefX - locationFrom.m_fMetersFromRefX, 2) +
                Math.Pow(locationTo.m_fMetersFromRefY - locationFrom.m_fMetersFromRefY, 2);

            // Plain Euclidean distance in the flat plane; for coincident points the zero is
            // returned without calling Sqrt.
            if (fdDistance != 0)
                fdDistance = Math.Sqrt(fdDistance);

            return fdDistance;
        }


        public static double GetLateralDeviationFromRadial(double fRadialCourse, double fBearingToPointOnRadial, double fDistanceToPointOnRadial)
        {
            // Signed cross-track distance is the sine of the angle from the bearing-to-point to
            // the radial course, times the distance. Radial 0 with the point 1000 away at bearing
            // 90 gives -1000; a point straight on the radial gives 0.
            return Math.Sin(GetRadFromDeg(GetAngleDelta(fBearingToPointOnRadial, fRadialCourse))) * fDistanceToPointOnRadial;
        }


        public static OffsetFromReference GetOffsetFromRef(PortableGeoCoordinate location)
        {
            OffsetFromReference relativePos = new OffsetFromReference();
            relativePos.m_fMetersFromRefX = GetMetersFromRefX(location);
            relativePos.m_fMetersFromRefY = GetMetersFromRefY(location);

            return relativePos;
        }


        public static double GetMetersFromRefX(PortableGeoCoordinate location)
        {
            return GetRelativeMetersX(location.Longitude - TerritoryReferenceLong, location);
        }


        public static double GetRelativeMetersX(double fdLong, PortableGeoCoordinate location)
        {
            // East-west degrees shrink toward the poles, so the longitude difference is scaled by
            // the cosine of the location's own latitude; at latitude 60 a degree counts half as
            // much as at the equator.
            fdLong *= Math.Cos(GetRadFromDeg(location.Latitude));
            return fdLong * 111194.9;
        }


        public static double GetMetersFromRefY(PortableGeoCoordinate location)
        {
            return GetRelativeMetersY(location.Latitude - TerritoryReferenceLat);
        }


        public static double GetRelativeMetersY(double fdLat)
        {
            // North-south degrees use the same factor everywhere, with no latitude correction.
            return fdLat * 111194.9;
        }

        public static double GetCarthesicDistance(PortableGeoCoordinate location1, PortableGeoCoordinate location2)
        {
            // The east-west scale comes from location1's latitude, so swapping the arguments can
            // give slightly different results when the latitudes differ.
            double x = GetRelativeMetersX(location1.Longitude - location2.Longitude, location1);
            double y = GetRelativeMetersY(location1.Latitude - location2.Latitude);
            return Math.Sqrt(x * x + y * y);
        }


        public static double GetLongFromOffsetBasedOnRef(double fOffsetMeterX)
        {
            // The inverse is taken at the reference latitude, not the point's own. A round trip
            // through GetMetersFromRefX therefore gives back the original longitude only for
            // points at that latitude.
            return TerritoryReferenceLong + GetRelativeLongFromOffset(fOffsetMeterX, TerritoryReferenceLat);
        }

        /// <summary>
        /// Converts a metric offset in east-west direction into a longitude difference at the given latitude.
        /// </summary>
        /// <param name="fOffsetMeterX"></param>
        /// <param name="fAtLatitude"></param>
        /// <returns></returns>
        public static double GetRelativeLongFromOffset(double fOffsetMeterX, double fAtLatitude)
        {
            // Multiplying by 8.99321464e-06 undoes the 111194.9 factor of the forward conversions,
            // and dividing by the cosine undoes the latitude scaling: 111194.9 east at latitude 60
            // gives about 2 degrees.
            return 8.99321464e-06 * fOffsetMeterX / Math.Cos(GetRadFromDeg(fAtLatitude));
        }


        public static double GetLatFromOffsetBasedOnRef(double fOffsetMeterY)
        {
            return TerritoryReferenceLat + GetRelativeLatFromOffset(fOffsetMeterY);
        }


        public static double GetRelativeLatFromOffset(double fOffsetMeterY)
        {
            return 8.99321464e-06 * fOffsetMeterY;
        }


        public static PortableVector2 GetIntersectionPoint(PortableVector2 point1, PortableVector2 vector1From, PortableVector2 point2, PortableVector2 vector2To,
            out float fDistanceL1ToIntersection, out float fDistanceL2FromIntersection)
        {
            return GetIntersectionPoint(point1.X, point1.Y, GetBearing(vector1From), point2.X, point2.Y, GetBearing(vector2To), out fDistanceL1ToIntersection, out fDistanceL2FromIntersection);
        }


        public static PortableVector2 GetIntersectionPoint(PortableVector2 point1, float fAngle1, PortableVector2 point2, float fAngle2,
            out float fDistanceL1ToIntersection, out float fDistanceL2FromIntersection)
        {
            return GetIntersectionPoint(point1.X, point1.Y, fAngle1, point2.X, point2.Y, fAngle2, out fDistanceL1ToIntersection, out fDistanceL2FromIntersection);
        }


        public static PortableVector2 GetIntersectionPoint(float fL1R0X, float fL1R0Y, float fL1Angle, float fL2R0X, float fL2R0Y, float fL2Angle,
            out float fDistanceL1ToIntersection, out float fDistanceL2FromIntersection)
        {
            fDistanceL1ToIntersection = 0f;
            fDistanceL2FromIntersection = 0f;

            // return value
            PortableVector2 intersectionPoint = new PortableVector2();

            // get rid of geographically issues
            double fL1AngleInRad = GetRadFromDeg(fL1Angle);
            double fL2AngleInRad = GetRadFromDeg(fL2Angle);

            // input
            PortableVector2 vector2Line1r0 = new PortableVector2(fL1R0X, fL1R0Y);
            PortableVector2 vector2Line2r0 = new PortableVector2(fL2R0X, fL2R0Y);

            // direction
            PortableVector2 line1Direction = new PortableVector2((float)Math.Sin(fL1AngleInRad), (float)Math.Cos(fL1AngleInRad));
            // Unit direction (sin, cos) of each bearing, matching x east and y north; adding it to
            // the start point gives a second point on each line.
            PortableVector2 line2Direction = new PortableVector2((float)Math.Sin(fL2AngleInRad), (float)Math.Cos(fL2AngleInRad));

            //calculate 2 points based on radials
            PortableVector2 vector2Line1rx = vector2Line1r0 + line1Direction;
            PortableVector2 vector2Line2rx = vector2Line2r0 + line2Direction;

            // calculate lines
            float fLine1Ay = vector2Line1rx.Y - vector2Line1r0.Y;
            float fLine1Bx = vector2Line1r0.X - vector2Line1rx.X;
            // Each line is written as A·x + B·y = C from its two points, with A = Δy and B = -Δx;
            // the second line follows the same pattern.
            float fLine1C = fLine1Ay * vector2Line1r0.X + fLine1Bx * vector2Line1r0.Y;

            float fLine2Ay = vector2Line2rx.Y - vector2Line2r0.Y;
            float fLine2Bx = vector2Line2r0.X - vector2Line2rx.X;
            float fLine2C = fLine2Ay * vector2Line2r0.X + fLine2Bx * vector2Line2r0.Y;

            // calculate intersection positions
            double fDenominator = fLine1Ay * fLine2Bx - fLine2Ay * fLine1Bx;

            // Cramer's rule on the two line equations. A zero determinant means parallel or
            // identical lines; then both out distances stay 0 and the freshly constructed vector
            // is returned.
            if (fDenominator != 0)
            {
                intersectionPoint = new PortableVector2(
                    (fLine2Bx * fLine1C - fLine1Bx * fLine2C) / (float)fDenominator,
                    (fLine1Ay * fLine2C - fLine2Ay * fLine1C) / (float)fDenominator);

                // get distance and bearing
                PortableVector2 vectorBearingFromWaypointToIntersectionPoint = PortableVector2.Subtract(intersectionPoint, vector2Line1r0);

                // Worked case: a start at (0,0) heading 0 and a line through (10,10) heading 90
                // meet at (0,10), with distance 10 for each line.
                fDistanceL1ToIntersection = vectorBearingFromWaypointToIntersectionPoint.Length();

                // The distance turns negative when the intersection lies behind point1, that is,
                // when a component of the offset has the opposite sign to the first line's
                // direction.
                if (line1Direction.X * vectorBearingFromWaypointToIntersectionPoint.X < 0 || line1Direction.Y * vectorBearingFromWaypointToIntersectionPoint.Y < 0)
                    fDistanceL1ToIntersection = fDistanceL1ToIntersection * -1f;

                PortableVector2 vectorFromIntersectionToL2R0 = PortableVector2.Subtract(vector2Line2r0, intersectionPoint);
                fDistanceL2FromIntersection = vectorFromIntersectionToL2R0.Length();

                // The second distance runs from the intersection to point2 and is negative when
                // point2 lies behind the intersection along the second line's direction.
                if (line2Direction.X * vectorFromIntersectionToL2R0.X < 0 || line2Direction.Y * vectorFromIntersectionToL2R0.Y < 0)
                    fDistanceL2FromIntersection = fDistanceL2FromIntersection * -1f;
            }

            return intersectionPoint;
        }


        public static float GetXCompFromDegAndDistance(float fDeg, float fDist)
        {
            // Sine gives x (east) and cosine gives y (north), matching the clockwise-from-north
            // convention: 90 degrees and 100 give x 100 and y about 0.
            return (float)(Math.Sin(GetRadFromDeg(fDeg)) * fDist);
        }


        public static float GetYCompFromDegAndDistance(float fDeg, float fDist)
        {
            return (float)(Math.Cos(GetRadFromDeg(fDeg)) * fDist);
        }


        public static double PutCourseIn0to360Range(double fCourse)
        {
            // Whole turns are added or subtracted until the value lies in [0, 360), so any
            // magnitude works, e.g. -725 becomes 355, at one iteration per turn.
            while (fCourse < 0)
                fCourse += 360;

            while (fCourse >= 360)
                fCourse -= 360;

            return fCourse;
        }


        public static PortableGeoCoordinate CreateGeoCoordinateFromUncorrectedRanges(double fLat, double fLong)
        {
            // carry over longitude
            while (fLong < -180)
                fLong += 360;

            // Longitude wraps by whole turns into [-180, 180]: 190 becomes -170 and -190 becomes
            // 170, while exactly ±180 is kept.
            while (fLong > 180)
                fLong -= 360;

            // clamp latitude
            while (fLat < -90)
                fLat = -89;

            // A latitude past a pole is set to -89 or 89 rather than mirrored. Each of these loops
            // runs at most once because the assignment ends it, and values within ±90 pass
            // unchanged.
            while (fLat > 90)
                fLat = 89;

            return new PortableGeoCoordinate(fLat, fLong);
        }
    }
}
