using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
using System;
using System.ComponentModel;
using Alrinia.Common.Service.Renlanix.Ftp.Objects;


namespace Alrinia.Common.Service.Renlanix.Ftp
{
    /// <summary>
    /// Result of a directory listing. The parameterless constructor means success, and
    /// FolderListing is a public field filled in after construction.
    /// </summary>
    public class DirEventArgs : AsyncCompletedEventArgs
    {
        public ObxFolderListing FolderListing;

        public DirEventArgs()
            : base(null, false, null)
        {
        }

        /// <summary>
        /// For failure or cancellation. FolderListing is left null.
        /// </summary>
        public DirEventArgs(Exception ex, bool cancelled, object state)
            : base(ex, cancelled, state)
        {
        }
    }

    /// <summary>
    /// Result of a file get. Unlike DirEventArgs, the data is fixed at construction and cannot be
    /// changed afterwards.
    /// </summary>
    public class GetEventArgs : AsyncCompletedEventArgs
    {
        private readonly byte[] _fileData;

        public GetEventArgs(byte[] filedata)
            : base(null, false, null)
        {
            _fileData = filedata;
        }

        /// <summary>
        /// FileData stays null here, so callers must check Error and Cancelled first.
        /// </summary>
        public GetEventArgs(Exception ex, bool cancelled, object state)
            : base(ex, cancelled, state)
        {
        }


        public byte[] FileData
        {
            get { return _fileData; }
        }
    }

    /// <summary>
    ///     Event argument class that contains an Exception class.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// Fixed at construction. Null is stored as given.
        /// </summary>
        private readonly Exception _error;

        /// <summary>
        /// Gets error, that occured during the operation
        /// </summary>
        public Exception Error
        {
            get { return _error; }
        }

        /// <summary>
        ///     Creates an instance.
        /// </summary>
        /// <param name="error">An exception that was thrown while communicating with the AC</param>
        public ExceptionEventArgs(Exception error)
        {
            _error = error;
        }
    }

    /// <summary>
    /// A plain result holder. It does not derive from ServiceAcEventArgs, so it has no AcResult or
    /// user state, and EventBasedAsyncHelper does not rethrow its Error.
    /// </summary>
    public class ReadParamEventArgs : EventArgs
    {
        /// <summary>
        ///     The object id.
        /// </summary>
        public uint ObjectID { get; set; }

        /// <summary>
        ///     The value. It's a string that needs to be converted to the right type.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        ///     Error occured during function call.
        /// </summary>
        public Exception Error { get; set; }

        /// <summary>
        ///     The function was cancelled.
        /// </summary>
        public bool Cancelled { get; set; }
    }

    /// <summary>
    ///     Class that contains the access event log.
    /// </summary>
    public class ReadEventLogArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        ///     Gets the access event log.
        /// </summary>
        public byte[] EventLog { get; set; }

        /// <summary>
        ///     Event arguments class used when the ReadEventLog service function is completed
        /// </summary>
        /// <param name="error">The function fault</param>
        /// <param name="cancelled">If true, function was cancelled</param>
        /// <param name="userState">Optional user state</param>
        public ReadEventLogArgs(Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState) { }
    }

    /// <summary>
    ///     Event argument class used when a service function using int32 object ids is completed.
    /// </summary>
    public class ServiceParameterEventArgs : ServiceAcEventArgs
    {
        /// <summary>
        ///     Gets the transmitted object id.
        /// </summary>
        public uint ObjectID { get; set; }

        /// <summary>
        ///     Gets the return value.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        ///     Event arguments class used when a parameter service function is completed
        /// </summary>
        /// <param name="error">The function fault</param>
        /// <param name="cancelled">If true, function was cancelled</param>
        /// <param name="userState">Optional user state</param>
        public ServiceParameterEventArgs(Exception error, bool cancelled,
                object userState)
            : base(error, cancelled, userState)
        {
            // Defaults mean a failed or cancelled call still yields an id of 0 and an empty string
            // rather than a null Data.
            ObjectID = 0;
            Data = "";
        }
    }

    /// <summary>
    ///     Event argument class used when an error service function is completed.
    /// </summary>
    public class ServiceErrorEventArgs : ServiceParameterEventArgs
    {
        /// <summary>
        ///     Event arguments class used when an error service function is completed
        /// </summary>
        /// <param name="error">The function fault</param>
        /// <param name="cancelled">If true, function was cancelled</param>
        /// <param name="userState">Optional user state</param>
        public ServiceErrorEventArgs(Exception error, bool cancelled,
                object userState)
            : base(error, cancelled, userState)
        { }
    }

    /// <summary>
    /// Completion arguments for the definitions header. DefinitionsHeader stays null unless it is
    /// assigned after construction.
    /// </summary>
    public class ServiceDefinitionsHeaderEventArgs : ServiceAcEventArgs
    {
        /// <summary>
        ///     Gets the parameter definitions header.
        /// </summary>
        public PrmHeaderData DefinitionsHeader { get; set; }

        /// <summary>
        ///     Event arguments class used when the definitions header service function is completed
        /// </summary>
        /// <param name="error">The function fault</param>
        /// <param name="cancelled">If true, function was cancelled</param>
        /// <param name="userState">Optional user state</param>
        public ServiceDefinitionsHeaderEventArgs(Exception error, bool cancelled,
                object userState)
            : base(error, cancelled, userState) { }
    }

    /// <summary>
    /// Completion arguments for one parameter definition. ParameterDefinition stays null unless it
    /// is assigned after construction.
    /// </summary>
    public class ServiceParameterDefinitionEventArgs : ServiceAcEventArgs
    {
        /// <summary>
        ///     Gets the parameter definition.
        /// </summary>
        public DataDefinition ParameterDefinition { get; set; }

        /// <summary>
        ///     Event arguments class used when the parameter definition service function is completed
        /// </summary>
        /// <param name="error">The function fault</param>
        /// <param name="cancelled">If true, function was cancelled</param>
        /// <param name="userState">Optional user state</param>
        public ServiceParameterDefinitionEventArgs(Exception error, bool cancelled,
                object userState)
            : base(error, cancelled, userState) { }
    }

    /// <summary>
    /// Completion arguments for the whole definition list. ParameterDefinitionList stays null
    /// unless it is assigned after construction.
    /// </summary>
    public class ServiceParameterDefinitionListEventArgs : ServiceAcEventArgs
    {
        /// <summary>
        ///     Gets the parameter definition list.
        /// </summary>
        public DataDefs ParameterDefinitionList { get; set; }

        /// <summary>
        ///     Event arguments class used when the parameter definition list service function is completed
        /// </summary>
        /// <param name="error">The function fault</param>
        /// <param name="cancelled">If true, function was cancelled</param>
        /// <param name="userState">Optional user state</param>
        public ServiceParameterDefinitionListEventArgs(Exception error, bool cancelled,
                object userState)
            : base(error, cancelled, userState) { }
    }

    /// <summary>
    ///     Event argument class used when a move command function is completed.
    /// </summary>
    public class ServiceMoveCmdEventArgs : ServiceAcEventArgs
    {
        /// <summary>
        ///     Gets the move command result.
        /// </summary>
        public MoveCmdData MoveResult { get; set; }

        /// <summary>
        ///     Event arguments class used when a move command function is completed
        /// </summary>
        /// <param name="error">The function fault</param>
        /// <param name="cancelled">If true, function was cancelled</param>
        /// <param name="userState">Optional user state</param>
        public ServiceMoveCmdEventArgs(Exception error, bool cancelled,
                object userState)
            : base(error, cancelled, userState)
        {
        }
    }

    /// <summary>
    ///     Event argument class used when a RTC access function is completed.
    /// </summary>
    public class ServiceRtcEventArgs : ServiceAcEventArgs
    {
        /// <summary>
        ///     Gets the time.
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// The Time above hides ServiceAcEventArgs.Time, so a reference typed as the base class
        /// reads a different property. Nothing keeps these clock fields consistent with Time or
        /// with each other.
        /// </summary>
        public Byte Second { get; set; }
        public Byte Minute { get; set; }
        public Byte Hour { get; set; }
        public Byte Day { get; set; }
        public Byte DayOfWeek { get; set; }
        public Byte Month { get; set; }
        public UInt16 Year { get; set; }

        /// <summary>
        ///     Event arguments class used when a service command has been completed.
        /// </summary>
        /// <param name="error">The function fault</param>
        /// <param name="cancelled">If true, function was cancelled</param>
        /// <param name="userState">Optional user state</param>
        public ServiceRtcEventArgs(Exception error, bool cancelled,
                                     object userState)
            : base(error, cancelled, userState)
        {
        }
    }

    /// <summary>
    ///     Event argument class used when a test function is completed.
    /// </summary>
    public class ServiceTestEventArgs : ServiceAcEventArgs
    {
        /// <summary>
        ///     Gets the test result.
        /// </summary>
        public TestResultCode TestResult { get; set; }

        /// <summary>
        ///     Event arguments class used when a test function has been completed.
        /// </summary>
        /// <param name="error">The function fault</param>
        /// <param name="cancelled">If true, function was cancelled</param>
        /// <param name="userState">Optional user state</param>
        public ServiceTestEventArgs(Exception error, bool cancelled,
                                     object userState)
            : base(error, cancelled, userState)
        {
        }
    }

    /// <summary>
    ///     Event argument class used when a copy file function is completed.
    /// </summary>
    public class ServiceCopyDownEventArgs : ServiceAcEventArgs
    {
        /// <summary>
        ///     Gets the download id.
        /// </summary>
        public byte DownloadID { get; set; }

        /// <summary>
        ///     Event arguments class used when a command to download a file has been completed.
        /// </summary>
        /// <param name="error">The function fault</param>
        /// <param name="cancelled">If true, function was cancelled</param>
        /// <param name="userState">Optional user state</param>
        public ServiceCopyDownEventArgs(Exception error, bool cancelled,
                                     object userState)
            : base(error, cancelled, userState)
        {
        }
    }

    /// <summary>
    ///     Event argument class used when a level login / logoff function is completed.
    /// </summary>
    public class ServiceLevelEventArgs : ServiceAcEventArgs
    {
        /// <summary>
        ///     Gets the current mode level of the AC.
        /// </summary>
        public byte AccessLevel { get; set; }

        /// <summary>
        ///     Event arguments class used when a mode level command has been completed.
        /// </summary>
        /// <param name="error">The function fault</param>
        /// <param name="cancelled">If true, function was cancelled</param>
        /// <param name="userState">Optional user state</param>
        public ServiceLevelEventArgs(Exception error, bool cancelled,
                                     object userState)
            : base(error, cancelled, userState)
        {
        }
    }

    /// <summary>
    ///     Event argument class used when a service function is completed.
    /// </summary>
    public class ServiceAcEventArgs : EventArgs
    {
        /// <summary>
        ///     Gets the AC result code after the ended operation.
        /// </summary>
        public Ac2ResultCode AcResult { get; set; }

        /// <summary>
        ///     Gets the thrown exception.
        /// </summary>
        public Exception Error { get; set; }

        /// <summary>
        ///     Flag, if the operation was cancelled.
        /// </summary>
        public bool Cancelled { get; set; }

        /// <summary>
        ///     Time on the AC
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        ///     Gets the custom user state
        /// </summary>
        public object UserState { get; set; }

        /// <summary>
        ///     Event arguments class used when a service function has been completed.
        /// </summary>
        /// <param name="error">The function fault</param>
        /// <param name="cancelled">If true, function was cancelled</param>
        /// <param name="userState">Optional user state</param>
        public ServiceAcEventArgs(Exception error, bool cancelled, object userState)
        {
            // Subclasses only pass these three values through. AcResult and Time keep their
            // defaults until they are set.
            Error = error;
            Cancelled = cancelled;
            UserState = userState;
        }
    }

    /// <summary>
    ///     Event argument class used when the AC connection state changes.
    /// </summary>
    public class IsActiveEventArgs : EventArgs
    {
        /// <summary>
        ///     Gets whether the connection is active or not
        /// </summary>
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// Conatins result for a complete get file operation.
    /// </summary>
    public class GetFileEventArgs : ServiceAcEventArgs
    {
        /// <summary>
        /// The path of the source file.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// The file from AC.
        /// </summary>
        public byte[] FileFromAc { get; set; }


        /// <summary>
        /// Event arguments class used when the async get file operation is completed
        /// </summary>
        /// <param name="error">The function fault</param>
        /// <param name="cancelled">If true, function was cancelled</param>
        /// <param name="userState">Optional user state</param>
        public GetFileEventArgs(Exception error, bool cancelled,
                object userState)
            : base(error, cancelled, userState) { }
    }

}
