// Event Enums

namespace Alrinia.Common.Statistics.Enums
{
    using Alrinia.Common.Statistics;
    using Alrinia.Common.Statistics.Logs;

    /// <summary>
    /// Source a configuration number was obtained from. DownloadConfigurationFromERPEvent sends the
    /// member name, for example "QR".
    /// </summary>
    public enum ERPSourcetype
    {
        QR,
        Sensor,
        Bluetooth,
        Wifi
    }

    /// <summary>
    /// Sent by name in ActuatorBluetoothConnectionFailedEvent, so renaming a member changes the
    /// text that is recorded.
    /// </summary>
    public enum BluetoothFailureReason
    {
        NotFoundError,
        PairingError,
        CharacteristicNotFoundError,
        UnknownError
    }

    /// <summary>
    /// Used for the medium of a connection or a search and for the preferred medium in
    /// AppStartEvent. Each of these sends the member name.
    /// </summary>
    public enum AlriniaConnectionMedium
    {
        Bluetooth,
        Modbus,
        USB,
        AlriniaNet,
        Sensor
    }

    public enum ActuatorType
    {
        ActuatorFullTurn,
        ActuatorPartTurn,
        ActuatorLinear
    }

    /// <summary>
    /// Values are explicit. ActuatorErrorOccuredEvent sends the number itself, so changing a value
    /// changes what is recorded, while renaming a member does not.
    /// </summary>
    public enum ActuatorProblem
    {
        InvalidResponse = 101,
        UnknownErrorCode = 102,
        UserExitedApp = 103,
        MotorError = 200,
        AdjustingMisalignment = 401,
        NoCommunication = 600,
        DeviceDisconnected = 601,
        CommunicationTimeout = 602,
        CommunicationError = 603,
        InternalModuleError = 900,
        InternalConfigError = 901,
        InternalSiteNotReadyError = 902,
        InternalSiteExpectedResultError = 903,
        InternalJsonParseError = 904,
        InternalPanicWhileGettingData = 905,
        InternalPanicWhileSettingData = 906,
        InternalToStringError = 907,
        ErrorLimitTorqueBlockingClosingEnd = 908,
        ErrorLimitTorqueBlockingOpeningEnd = 909,
        ErrorLimitTorqueOtherStoppingPosition = 910,
        UnknownActuatorError = 911,
        ExternalApllicationError = 912,
        JsonSerializationError = 913,
        /// <summary>
        /// A parser error in the service protocol, reported by the device configuration view of
        /// CDT2 (017); its code is not known here, so it takes the next free number.
        /// </summary>
        PARERROR = 914
    }

    public enum RemoteControlViewTypes
    {
        Close,
        Open,
        Stop,
        StepClose,
        StepOpen,
        Stopwatch
    }

    /// <summary>
    /// Sent by name in ApplicationRateEvent, alongside the star count.
    /// </summary>
    public enum RatingResult
    {
        UserRatedNegative,
        UserRatedPositive,
        RateUsLater,
        RateNow,
        RateDisabled
    }

    /// <summary>
    /// Sent by name in ActuatorConnectionInterruptedEvent.
    /// </summary>
    public enum ConnectionInterruptReason
    {
        DisconnectByError,
        DisconnectByUser
    }
}
