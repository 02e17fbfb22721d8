/*
 * Models an airport as a navigation aid that owns a list of runways. Each runway carries a center
 * location, length, course, altitude and two ILS approaches that are created pointing back to it.
 * The airport's altitude is derived on demand as the mean of its runway altitudes.
 */
using System.Collections.Generic;

namespace BelriNorPortableLib
{
	public class Runway
	{
		public Runway()
		{
			// Both approaches receive this runway in their constructor, so each approach's
			// AssignedRunway refers back here.
			Approach = new ILSApproach(this);
			ReverseApproach = new ILSApproach(this);
			CenterLocation = new PortableGeoCoordinate();
			UseUnstoredCourse = false;
		}


		public PortableGeoCoordinate CenterLocation
		{
			get;
			set;
		}
	

		public double Length
		{
			get;
			set;
		}


		public double Course
		{
			get;
			set;
		}
		

		public bool UseUnstoredCourse
		{
			get;
			set;
		}


		public double UnstoredCourse
		{
			get;
			set;
		}


		/// <summary>
		/// Altitude in meters refering to sea-level
		/// </summary>
		public double Altitude
		{
			get;
			set;
		}


		public ILSApproach Approach
		{
			get;
			set;
		}


		public ILSApproach ReverseApproach
		{
			get;
			set;
		}


		public Airport AssignedAirport
		{
			get;
			set;
		}
	}


	public class Airport : NavAid
	{
		private List<Runway> m_aRunways = new List<Runway>();

		public Airport()
			: base()
		{
            Type = ENavAidType.Airport;

            Name = "";
        }


		public string Code
		{
			get;
			set;
		}


		public string Name
		{
			get;
			set;
		}


		public List<Runway> AllRunways
		{
			get { return m_aRunways; }
			set { m_aRunways = value; }
		}


		public double GetAverageAltitude()
		{
			// With no runways the result is 0 instead of a division by zero; runways at 100 and
			// 120 give 110.
			if (m_aRunways.Count > 0)
			{
				double fAltitude = 0;
				foreach (Runway runway in m_aRunways)
					fAltitude += runway.Altitude;

				return fAltitude / m_aRunways.Count;
			}

			return 0;
		}
	}
}
