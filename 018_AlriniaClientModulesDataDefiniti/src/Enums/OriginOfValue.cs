namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums
{
    /// <summary>
    /// If the origin is not set yet
    /// then the Value was not initialized yet
    /// </summary>
    public enum OriginOfValue
    {
        /// <summary>
        /// No explicit values, so NotInitialized is 0 and the default.
        /// </summary>
        NotInitialized,
        Actuator,
        UserInput,
        File,
        ERP,
        Default,
        /// <summary>
        /// Value received through device communication or a data exchange (e.g. a dataset).
        /// </summary>
        CommunicationOrExchange,
        /// <summary>
        /// Value set by the program itself for a command object (e.g. a reset code) before it is
        /// written.
        /// </summary>
        FromMultipleObjectsValue,
        /// <summary>
        /// Value put back by the program when it resets a status (e.g. a device status event).
        /// </summary>
        Reset,
        // Other names for the same origins, used by the data definition views.
        Device = Actuator,
        FileLoaded = File,
        ErpOrPasSystem = ERP,
        StandardValue = Default,
        Communication = CommunicationOrExchange,
        // Names the Renlanix service uses: values from the device (controller chip, PLC, or read
        // back after a write), and a value of no particular origin.
        ChipDevice = Actuator,
        Plc = Actuator,
        ReadAfterWrite = Actuator,
        NotTyped = NotInitialized
    }
}
