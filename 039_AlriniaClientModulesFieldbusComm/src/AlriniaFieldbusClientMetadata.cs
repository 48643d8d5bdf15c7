namespace Alrinia.Client.Modules.Fieldbus.Common.Logic
{
    public class Creator
    {
        public Creator()
        {
        }
    }

    public class Error : IError
    {
        public Error(ErrorId id, string message, System.Exception ex, Error innerError = null)
        {
            this.Id = id;
            this.Exception = ex;
            this.Message = message;
            this.InnerError = innerError;
        }

        public Error(ErrorId id, string message)
        {
            this.Id = id;
            this.Message = message;
        }

        public Error(Error innerError)
        {
            this.InnerError = innerError;
        }

        public Error()
        {
        }

        public ErrorId Id { get; set; }

        public string SourceName { get; set; }

        public string MethodName { get; set; }

        public string Message { get; set; }

        public System.Exception Exception { get; set; }

        public Error InnerError { get; set; }

        public static Error Add(Error destinationError, Error newError)
        {
            newError.InnerError = destinationError;
            return newError;
        }

        public override string ToString()
        {
            var exMsg = this.Exception == null ? string.Empty : " -> " + Exception.Message;
            var msg = string.IsNullOrEmpty(this.Message) ? string.Empty : ": " + Message;
            return string.Format("({0}.{1}): {2}{3}{4}", this.SourceName, this.MethodName, this.Id, msg, exMsg);
        }

        public string GetErrorText()
        {
            var sb = new System.Text.StringBuilder();
            Error errorToAppend = this;
            while (errorToAppend != null)
            {
                sb.Append(string.Format("{0}", errorToAppend.Id));
                if (!string.IsNullOrEmpty(errorToAppend.Message))
                {
                    sb.Append(": " + errorToAppend.Message);
                }

                var exceptionToAppend = errorToAppend.Exception;
                while (exceptionToAppend != null)
                {
                    sb.Append(" -> " + exceptionToAppend.Message);
                    exceptionToAppend = exceptionToAppend.InnerException;
                }

                errorToAppend = errorToAppend.InnerError;
                if (errorToAppend != null)
                {
                    sb.Append(" -> ");
                }
            }

            return sb.ToString();
        }
    }

    public interface IError
    {
        ErrorId Id { get; }

        System.Exception Exception { get; }

        Error InnerError { get; }
    }

    public static class Info
    {
        public static bool IsDebugOutputEnabled
        {
            get
            {
                return IsTraceEnabled;
            }
        }

        public static bool IsReleaseVersion
        {
            get
            {
                return true;
            }
        }

        public static bool IsTraceEnabled
        {
            get
            {
#if NDEBUG
                return false;
#else
            return false;
#endif
            }
        }

        public static void WriteLine(string msg)
        {
        }

        public static void Write(string msg)
        {
        }
    }

    public enum DeviceStateChanged
    {
        Discovered,
        Cyclic,
        Acyclic,
    }

    public enum ErrorId
    {
        NoError,
        FieldbusNotSupported,
        FunctionNotSupported,
        LoadingFieldbusFailed,
        DataTransferFailed,
        CyclicInputMissing,
        CyclicError,
        DeviceNotIdentified,
        NoDriverInstalled,
        NoAdapter,
        AdapterFailure,
        DiscoveryFailure,
        InvalidCycleTime,
        IsBusy,
        IsCanceled,
        InvalidIdentifier,
        InvalidData,
        InvalidDeviceDecription,
        InvalidModuleConfiguration,
        ChangeStateFailure,
        NotConnected,
        ResponseError,
        ConversionError,
        Timeout,
        InnerException,
        NoProfileDefined,
        TcpException,
        TcpProtocolToLessData,
        TcpStatusError,
        CipStatusError,
        CipGetOrSetAttributeFailed,
        CipOpenFailed,
        CipCloseFailed,
        TcpRegisterSessionFailed,
        TcpUnregisterSessionFailed,
        UdpException,
        UdpSendCyclicDataFailed,
        UdpNoCyclicDataReceived,
        Unknown,

        // Used by the fieldbus logic (031 Result/Logger/FieldbusException) and the bus parts built on it
        InternalError,
        INTERNAL_ERROR_FB,
        INTERNAL_ERROR_DD,
        UnexpectedCase,
        Unsupported,
        FuncError,
        ExceptionInApi,
        Canceled,
        NoMemory,
        InvalidParameter,
        Argument_Invalid,
        Argument_Null,
        Invalid_Data_Format,
        WrongAcyclicDataSpecification,
        WrongDataObjectSpecification,
        LoadLibraryFailed,
        LoadInvalidConfiguration,
        HelperAssembly,
        SettingValue,
        LoggerError,
        AdapterNotFound,
        DeviceNotFound,
        Device_Busy,
        CYCLIC_STATE_CHANGING,
        FIELDBUS_NO_CONNECTION,
        Connection_Lost,
        ConnectionError,
        CreateConnectionFailed,
        CommunicationError,
        Response_Invalid,
        EipForwardOpenError,
        EipOpenImplicitError,
        EipStartUdpListenerFailed,
    }
}
