/*
 * Enumerates numbered camera commands and reported camera states, and keeps one static Status,
 * starting at Off, shared by all code using the type.
 */
namespace BelriNorPortableLib
{
    public class CameraDefinitions
    {
        public enum ECameraCmd
        {
            None = 0,
            SeriesOn = 1,
            MovieOn = 2,
            Off = 3,
            StartedSeries = 4,
            StartedMovie = 5,
            StoppedResponseSeries = 6,
            StoppedMovie = 7,
            StoppedInsufficientSpace = 8,
            OccuredIssue = 9,
        }


        public static ECameraCmd Status = ECameraCmd.Off;
    }
}
