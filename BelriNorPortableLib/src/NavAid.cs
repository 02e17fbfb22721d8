/*
 * A navigation aid carries a type, location, ID and frequency string. ILSApproach adds approach
 * length, capture altitude, glideslope angle, course and touchdown altitude, plus the runway it
 * belongs to. From outside, an ILSApproach can only be built with a runway; that constructor
 * chains to the private one, which creates the capture-altitude Length.
 */
namespace BelriNorPortableLib
{
    public class NavAid
    {
        public NavAid()
        {
            // Location starts as a new coordinate, so it is non-null after construction unless
            // reassigned.
            Location = new PortableGeoCoordinate();
        }

        public ENavAidType Type
        {
            get;
            set;
        }

        public PortableGeoCoordinate Location
        {
            get;
            set;
        }


        public string ID
        {
            get;
            set;
        }


        public string Freq
        {
            get;
            set;
        }
    }


    public class ILSApproach : NavAid
    {
        private ILSApproach()
        {
            GlideSlopeCapturingAltitude = new Length();
        }


        public ILSApproach(Runway runway)
            : this()
        {
            this.AssignedRunway = runway;
        }


        public double ApproachLength
        {
            get;
            set;
        }


        public Length GlideSlopeCapturingAltitude
        {
            get;
            set;
        }


        public double GlideslopeAngle
        {
            get;
            set;
        }


        public Runway AssignedRunway
        {
            get;
            set;
        }


        public double Course
        {
            get;
            set;
        }


        /// <summary>
        /// Altitude above mean sealevel
        /// </summary>
        public double TouchdownAltitude
        {
            get;
            set;
        }
    }
}
