namespace Alrinia.FX.App.Common.CS2.Core.Profibus
{
    /// <summary>
    /// Operation mode of the Softing PROFIBUS master as ProfibusInterface walks it. The walk steps
    /// through the members in declaration order (Undefined, None, Stop, Reset, Operate), so the
    /// order is part of the meaning. None, Stop, Reset and Operate are sent to the board as the
    /// activate byte and carry its codes (offline 0x00, stop 0x40, clear 0x80, operate 0xC0).
    /// Undefined is bookkeeping only (API not started) and never reaches the board.
    /// </summary>
    public enum ProfibusOperationMode
    {
        Undefined = -1,
        None = 0x00,
        Stop = 0x40,
        Reset = 0x80,
        Operate = 0xC0
    }
}
