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
        /// <summary>
        /// Origins the CDT2 screens (017) set or test: a value from an Excel import, from an asset
        /// management snapshot, from the faceplate, from the device's HMI, set by the client
        /// program, loaded into a model, taken from a value model (chart data), a value marked
        /// invalid, no value at all, HTTP metadata of a parameter with no physical device, and a
        /// value read for a definition object (a port's process data).
        /// </summary>
        Excel,
        AssetManagement,
        Faceplate,
        HMI,
        Client,
        Load,
        ValueModel,
        InvalidValue,
        NO_VALUE,
        HTTP_PARAMETER_METADATA_NO_PHYSICAL_DEVICE,
        Definition,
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
