namespace Alrinia.Client.Modules.Utils.Common.Logic.Communication
{
    /// <summary>
    /// No explicit values, so Undefined is 0 and the enum default; inserting members shifts every
    /// later number.
    /// </summary>
    public enum CommunicationError
    {
        Undefined,
        RequestNotSupported,
        RequestDeclined,
        RequestLocked,
        InvalidAccessRights,
        UnknownDataObject,
        WrongSelectorSwitchPosition,
        InvalidInput,
        Canceled,
        Timeout,
        WrongSize,
        ErrorNotSpecified,
        OperationNotAllowed,
        FTPError,
        ReadError,
        WriteError,
        WrongChecksum,
        WrongResult,
        CommandParameterError,
        WrongProtobufData,
        UnknownResponseData,
        WrongHeader,
        DataDefinitionsDifferent,
        NoAcknowledge,
        WrongStatus,
        SameFilenameInFolder,
        InvalidFunctionClass,
        InvalidFunctionCode,
        InvalidResponseLength,
        ResultError,
        StatusError,
        NotSupported,
        SubscriptionAlreadyActive,
        SubscriptionStillActive,
        UnexpectedError,
        TASK_IS_CANCELLED_BEFORE_COMPLETION,
        ERROR_IN_AIO_SERVICE,
        CommandAlreadyRunning,
        MonitoringStillStarted,
        ValueIsInvalid,

        /// <summary>
        /// No error: the enum default, so a response whose error was never set has none.
        /// </summary>
        Success = Undefined,
        Ok = Success,
    }
}
