namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api
{
    /// <summary>
    /// Operating mode of the PROFIBUS master. Offline, Stop, Clear and Operate carry the byte codes
    /// the board takes in the activate request (DP_OP_MODE_*); None, Dpv0 and Dpv1 are states of this
    /// library only (board not initialised, DP-V0 parameters downloaded, DP-V1 link initiated) and lie
    /// outside the byte range, so they never reach the board.
    /// </summary>
    public enum OperationMode
    {
        Offline = 0x00,
        Stop = 0x40,
        Clear = 0x80,
        Operate = 0xC0,
        None = 0x100,
        Dpv0 = 0x101,
        Dpv1 = 0x102
    }
}
