namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// Result of a service call. 0 is no error, 1..99 are errors and values from 100 on are
    /// warnings (see ServiceProtocol.HasError / HasWarning).
    /// </summary>
    public enum ServiceError
    {
        NoError = 0,
        OK = NoError,

        UnknownError = 1,
        OperationNotAllowed = 2,
        Cancelation = 3,
        TimeoutOccured = 4,
        ServiceInterfaceNotSupported = 5,
        FtpError = 6,
        ReadError = 7,
        WriteError = 8,
        InvalidDataObject = 9,
        WrongChecksum = 10,
        WrongResult = 11,
        CommandParameterError = 12,
        WrongProtobufData = 13,
        UnknownResponseData = 14,
        InvalidFunctionClass = 15,
        InvalidFunctionCode = 16,
        WrongResponseLength = 17,
        WrongHeader = 18,
        DataDefinitionsDifferent = 19,
        NoAcknowledge = 20,
        WrongSelectorSwitchPosition = 21,
        WrongStatus = 22,
        SameFilenameInFolder = 23,
        ConnectionError = 24,
        // Errors the CDT2 screens (017) tell apart: the device's configuration (coding module) is
        // wrong, a wrong password, an invalid network IP address, and invalid motion data of an
        // unlock code.
        WrongConfiguration = 25,
        WrongPassword = 26,
        InvalidNetworkIPAddress = 27,
        MOTIION_DATA_INVALID = 28,

        Warning = 100,
        WrongStatusWarning = 101,
    }
}
