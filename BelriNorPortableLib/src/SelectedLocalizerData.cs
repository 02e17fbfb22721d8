/*
 * Holds one shared record of the chosen localizer: its type, target navaid, course and glideslope
 * flag. Callers read it through Instance, fill it with SetSelectedLocalizer and reset it with
 * ClearSelectedLocalizer.
 */
namespace BelriNorPortableLib
{
    public class SelectedLocalizerData
    {
        // create a singleton of the SelectedLocalizerData
        public static SelectedLocalizerData m_localizerSingleton = null;

        public ELocalizerType Type { get; set; }
        public NavAid Target { get; set; }
        public double Course { get; set; }
        public bool WithGlideslope { get; set; }

        // use this function to get an instance of this singleton
        public static SelectedLocalizerData Instance
        {
            get
            {
                // The object is built on the first read, so later callers share it.
                if (m_localizerSingleton == null)
                {
                    m_localizerSingleton = new SelectedLocalizerData();
                }
                return m_localizerSingleton;
            }
        }
        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private SelectedLocalizerData()
        {
            Type = ELocalizerType.None;
        }

        public void ClearSelectedLocalizer()
        {
            // Puts every field back to the state of a newly built object.
            Type = ELocalizerType.None;
            Target = null;
            Course = 0.0;
            WithGlideslope = false;
        }

        public void SetSelectedLocalizer(ELocalizerType eType, NavAid target, double fCourse, bool bWithGlideslope)
        {
            // No field is checked, so a null target is stored as given.
            Type = eType;
            Target = target;
            Course = fCourse;
            WithGlideslope = bWithGlideslope;
        }
    }
}
