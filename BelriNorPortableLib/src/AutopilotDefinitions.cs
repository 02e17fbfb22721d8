namespace BelriNorPortableLib.AutopilotDefinitions
{
    // The member names are written to and parsed back from the APSTATE logs, so they must stay
    // stable. 0 means no mode, which is also what a failed parse gives. The names follow the
    // autopilot modes of SubMessageCommand.Types.ECommand.

    public enum ELateralModes
    {
        None = 0,
        Hdg,
        Track,
        LNAV,
        Localizer,
        ILSLocalizer
    }

    public enum EVerticalModes
    {
        None = 0,
        Alt,
        VS,
        FPA,
        VNAV,
        FLCH,
        Glideslope
    }

    public enum ESpeedModes
    {
        None = 0,
        SpdHold
    }
}
