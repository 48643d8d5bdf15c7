namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    public enum VirtualSwitchPosition
    {
        /// <summary>
        /// Unlike SwitchPositionType, the default here is Undefined rather than Error.
        /// </summary>
        Undefined,
        Local,
        Off,
        Remote,

        /// <summary>
        /// The position that takes process control away from the remote control system so the
        /// device is operated locally: the same value as Local.
        /// </summary>
        ProcessControlDisabledLocally = Local
    }
}
