namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.IntermediatePositions
{
    /// <summary>
    /// This behavior can be used for implementing a separate torque switch for intermediate position.
    /// Before the position is reached, an exceeding torque value (defined in <c>ParameterPositRange</c>) will be monitored - no action.
    /// If the torque drops below the set value again, the torque switch will open again. If the actuator moves past the position, the
    /// next torque switch value (e.g.: torque close) will be used.
    /// </summary>
    public enum IntermediatePositionNotificationBehavior
    {
        /// <summary>
        /// The values 0 to 3 are fixed explicitly; they must keep matching the numbers they are
        /// compared or stored against.
        /// </summary>
        Off = 0,

        /// <summary>
        /// The members name the travel segment over which the intermediate torque switch applies.
        /// </summary>
        PositionUntilOpen = 1,

        CloseUntilPosition = 2,

        Position = 3
    }
}
