namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.DriveCommand
{
    /// <summary>
    /// Specifies the self holding behavior, when the drive command <see cref="DriveCommandDirectOpenClose"/> is selected.
    /// Indication of whether the local drive command selection buttons (OPEN and CLOSE) are self-holding or not.
    /// If the self-holding behavior is active (On), no OFF command is supported via hardwired or fieldbus control in combination with the local drive command selection buttons. 
    /// </summary>
    public enum SelfHoldingBehavior
    {
        /// <summary>
        /// No action active.
        /// </summary>
        Off,

        /// <summary>
        /// Open, is active.
        /// </summary>
        Open,

        /// <summary>
        /// Close is active.
        /// </summary>
        Close,

        /// <summary>
        /// Open and close are active.
        /// </summary>
        OpenAndClose,

        /// <summary>
        /// Self holding active behavior.
        /// </summary>
        DirectOpenClose
    }
}
