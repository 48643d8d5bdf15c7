namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    /// <summary>
    /// Enumeration to define the service mode of AC2
    /// </summary>
    public enum ServiceMode
    {
        /// <summary>
        /// Each comment gives the matching device setting name.
        /// </summary>
        LocalOnly,              // SANCHZ: LOCALONLY
        LocalOrRemote,          // SANCHZ: CONTROL
        Deactivated             // SANCHZ: OFF
    }
}
