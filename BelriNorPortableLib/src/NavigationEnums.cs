/*
 * Shared enumerations for receiver tuning state, navaid kinds and which receiver a course update
 * targets.
 */
namespace BelriNorPortableLib
{
    public enum ERadioTuningStatus
    {
        Off,
        ManuallyTuned,
        AutoTuned
    };

    public enum ENavAidType
    {
        VORDME,
        VOR,
        GPSFIX,
        Airport,
        Approach,
        Undefined
    };

    public enum ELocalizerType
    {
        /// <summary>
        /// None is 0, the default value, and selects no receiver.
        /// </summary>
        None = 0,
        VORLeft,
        VORRight,
        ILS
    }
}
