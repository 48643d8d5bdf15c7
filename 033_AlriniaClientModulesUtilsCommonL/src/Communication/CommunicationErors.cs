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
        /// Imatic services: the reply broke the protocol (or its data had the wrong format), the
        /// read failed with an exception, or no service/repository was there to serve the request.
        /// </summary>
        ProtocolError,
        ProtocolErrorWrongDataFormat,
        ReadException,
        ServiceNotAvailable,
        /// <summary>
        /// Renlanix actuator services: an internal failure of the tool (InternalError), a service
        /// step that has not run (DidNotExecute), a data element read with a non-zero result byte
        /// but no error details (DataElementNoDetails).
        /// </summary>
        InternalError,
        DidNotExecute,
        DataElementNoDetails,

        /// <summary>
        /// No error: the enum default, so a response whose error was never set has none.
        /// </summary>
        Success = Undefined,
        Ok = Success,
        NO_ERROR = Success,
        InvalidValue = ValueIsInvalid,

        // Renlanix service interface names (052): same meanings as the members above.
        NoError = Success,
        /// <summary>
        /// None is no error; DataObjectIdNotFound is UnknownDataObject (names the Seven services use).
        /// </summary>
        None = Success,
        DataObjectIdNotFound = UnknownDataObject,
        ErrorResponseNotAvailable = RequestNotSupported,
        ErrorResponseOnRequest = ErrorNotSpecified,
        ErrorResponseLenMismatch = InvalidResponseLength,
        ErrorResponseResult = ResultError,
        ErrorResponseStatus = StatusError,
        UserLevelRequired = InvalidAccessRights,
        InvalidRequestError = InvalidInput,
        ActuatorLocked = RequestLocked,
        ResponseTimeoutOccurs = Timeout,
        SelectorSwitchRemote = WrongSelectorSwitchPosition,
        TelegramWrongSize = WrongSize,
        ActuatorReturnError = ResultError,
        ResponseStatusBad = WrongStatus,
        InvalidResponse_20 = UnknownResponseData,
        NoResponse_8 = Timeout,
        DataObjectAlreadyMonitored = SubscriptionAlreadyActive,

        // Renlanix service error names (011): same meanings as the members above.
        CommunicationTimeout = Timeout,
        OperationCancelled = Canceled,
        OperationTimeout = Timeout,
        ServiceInterfaceNotSupported = NotSupported,
        FtpError = FTPError,
        InvalidDataObject = UnknownDataObject,
        WrongResponseLength = InvalidResponseLength,

        // Renlanix V2 executor return codes (function class 0xFF): explicit values of their own,
        // clear of members added above later.
        InvalidEncryptionKeyError = 200,
        UnknownExecutorError = 201,
        // Monitoring started for only some of the requested data objects.
        DataObjectOnlyPartlyMonitored = 202,
    }
}
