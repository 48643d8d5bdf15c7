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
        Remote
    }
}
