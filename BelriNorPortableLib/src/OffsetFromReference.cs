namespace BelriNorPortableLib
{
    /// <summary>
    /// Meters east (X) and north (Y) of the territory reference.
    /// </summary>
    public class OffsetFromReference
    {
        public double m_fMetersFromRefX;
        public double m_fMetersFromRefY;
    }
}
