/*
 * Holds the tuned navigation aid and course for a localizer, and for ILS adds glide-path geometry
 * in BasicGeometry's metric plane. AssignApproach reads the selected navaid from
 * NavigationData.Instance.ILSSettings and the static reference point, so both must be set first.
 * It stores a touchdown point and a unit normal of the glide-path plane, which the deviation
 * methods depend on.
 */
using System;

namespace BelriNorPortableLib
{
    public class LocalizerSettings
    {
        public ERadioTuningStatus NavAidTuningStatus
        {
            get;
            set;
        }

        public NavAid SelectedNavAid
        {
            get;
            set;
        }


        public bool CourseNavAidAvailable
        {
            get;
            set;
        }


        public double CourseNavAid
        {
            get;
            set;
        }


        public void SetAutotuned(NavAid navAid, double fCourse)
        {
            // Status, navaid and course are set together, so CourseNavAidAvailable becomes true
            // only alongside a stored course.
            NavAidTuningStatus = ERadioTuningStatus.AutoTuned;
            SelectedNavAid = navAid;
            CourseNavAid = fCourse;
            CourseNavAidAvailable = true;
        }
    }


    public class ILSLocalizerSettings : LocalizerSettings
    {
        private ILSApproach m_approach;
		private PortableVector3 m_vector3GSn0;
		private PortableVector3 m_vector3TouchdownPoint;

        public ILSApproach AssignedApproach
        {
            get { return m_approach; }
        }


        public void AssignApproach(ILSApproach approach)
        {
            m_approach = approach;
			// Height of the glide-slope capture point above touchdown, added later to the
			// touchdown Z.
			float fzCapturingOffsetFromTouchdown = (float)(approach.GlideSlopeCapturingAltitude.Value - approach.TouchdownAltitude);
			// The touchdown point is placed at the selected navaid's location from the global ILS
			// settings, not at a location stored on the approach.
			m_vector3TouchdownPoint = new PortableVector3((float)BasicGeometry.GetMetersFromRefX(NavigationData.Instance.ILSSettings.SelectedNavAid.Location),
				(float)BasicGeometry.GetMetersFromRefY(NavigationData.Instance.ILSSettings.SelectedNavAid.Location), (float)m_approach.TouchdownAltitude);

			// The capture point lies ApproachLength back along the reciprocal course: for course
			// 90 it is ApproachLength west of the navaid.
			PortableGeoCoordinate geoCapturingPoint = BasicGeometry.GetLocationAtRadial(
				NavigationData.Instance.ILSSettings.SelectedNavAid.Location, m_approach.ApproachLength, BasicGeometry.PutCourseIn0to360Range(m_approach.Course + 180));
			PortableVector3 vector3CapturingPoint = new PortableVector3((float)BasicGeometry.GetMetersFromRefX(geoCapturingPoint), (float)BasicGeometry.GetMetersFromRefY(geoCapturingPoint),
				m_vector3TouchdownPoint.Z + fzCapturingOffsetFromTouchdown);

			PortableVector3 vector3TDtoGSCapture = m_vector3TouchdownPoint - vector3CapturingPoint;
			PortableVector3 vector3ZDir = new PortableVector3(0, 0, 1);
			// Crossing the touchdown-ward vector v with up gives a horizontal vector across the
			// path. Crossing that with v again yields a normal whose Z is |v|² − v_z² ≥ 0, so it
			// points upward and positive deviations mean above the path.
			PortableVector3 vector3Dir = PortableVector3.Cross(vector3TDtoGSCapture, vector3ZDir);

			m_vector3GSn0 = PortableVector3.Cross(vector3Dir, vector3TDtoGSCapture);
			m_vector3GSn0.Normalize();
		}


		public float GetDeviationAboveGlideslope(PortableGeoCoordinate currentLocation, float fAltitude)
		{
			PortableVector3 vector3CurrentPos = new PortableVector3((float)BasicGeometry.GetMetersFromRefX(currentLocation), (float)BasicGeometry.GetMetersFromRefY(currentLocation), fAltitude);

			// Signed perpendicular distance from the glide-path plane through the touchdown point,
			// positive above it; a position exactly on the path gives 0.
			return PortableVector3.Dot(m_vector3GSn0, vector3CurrentPos - m_vector3TouchdownPoint);
		}


		public float GetDeviationAboveGlideslopeWithOffsetVector(PortableGeoCoordinate currentLocation, float fAltitude, PortableVector3 vector3Offset)
		{
			PortableVector3 vector3CurrentPos = new PortableVector3((float)BasicGeometry.GetMetersFromRefX(currentLocation), (float)BasicGeometry.GetMetersFromRefY(currentLocation), fAltitude);

			return PortableVector3.Dot(m_vector3GSn0, (vector3CurrentPos + vector3Offset) - m_vector3TouchdownPoint);
		}
	}
}
