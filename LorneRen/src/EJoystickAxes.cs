namespace LorneRen
{
    /// <summary>
    /// The device axis a stick function is read from. Unassigned is 0, so a new or cleared
    /// assignment reads as unassigned.
    /// </summary>
    public enum EJoystickAxes
    {
        Unassigned = 0,
        X,
        Y,
        Z,
        XRot,
        YRot,
        ZRot,
    }
}
