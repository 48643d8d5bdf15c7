/*
 * Defines the small data carriers passed around the OBEX file-transfer layer, plus a factory that
 * connects a command manager to a communication object. Each AsyncCompletedEventArgs subclass has
 * one constructor for intermediate reports, which leaves error, cancel flag and state empty, and
 * one for completion, which leaves the payload unset. FtpProtocol is the result record that
 * FtpService fills and returns. ServiceData and its AcResult form the base for command payloads
 * such as MoveCmdData. ObexFactory.CreateManager builds a CommandManager on the communication
 * object's state machine and points that machine's writer at the object's send method.
 */
#region Usings

using Alrinia.Client.Modules.Communication.Renlanix.ObexFtp;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Commands;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Commands;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Objects;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp.Telegram;
using System;
using System.ComponentModel;

#endregion Usings

namespace Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.ObexFtp
{
    /// <summary>
    /// Commands to execute
    /// </summary>
    internal class ObexCommand
    {
        #region Constructors

        /// <summary>
        /// 
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="dat"></param>
        internal ObexCommand(FtpCmdCode cmd, object dat)
        {
            // Pairs a command code with an untyped payload; the receiver has to cast DataObj to
            // whatever type belongs to that FtpCmdCode.
            Command = cmd;
            DataObj = dat;
        }

        #endregion Constructors

        #region Internal Properties

        internal FtpCmdCode Command { get; private set; }
        internal object DataObj { get; private set; }

        #endregion Internal Properties
    }

    /// <summary>
    /// ChangeDir: Parameter
    /// </summary> 
    public class DirEventArgs : AsyncCompletedEventArgs
    {
        #region Constructors

        /// <summary>
        /// Constructor for uncompleted Async operations
        /// </summary>
        public DirEventArgs() : base(null, false, null)
        {
        }

        /// <summary>
        /// Constructor for completed Async operations
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="cancelled"></param>
        /// <param name="state"></param>
        public DirEventArgs(Exception ex, bool cancelled, object state) : base(ex, cancelled, state)
        {
        }

        #endregion Constructors

        #region Public Fields

        /// <summary>
        /// Neither constructor sets this field, so it stays null until the producer assigns it
        /// after construction.
        /// </summary>
        public ObxFolderListing FolderListing;

        #endregion Public Fields
    }

    /// <summary>
    /// GetFile parameter
    /// </summary>
    public class GetEventArgs : AsyncCompletedEventArgs
    {
        #region Private Fields

        private readonly byte[] _fileData;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// To general up as return from progress event
        /// </summary>
        public GetEventArgs(byte[] filedata) : base(null, false, null)
        {
            // Only this constructor stores data; instances built with the completion constructor
            // return null from FileData.
            _fileData = filedata;
        }

        /// <summary>
        /// Constructor for completed Async operations
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="cancelled"></param>
        /// <param name="state"></param>
        public GetEventArgs(Exception ex, bool cancelled, object state) : base(ex, cancelled, state)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public byte[] FileData => _fileData;

        #endregion Public Properties
    }

    /// <summary>
    /// Support exception
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        #region Private Fields

        private readonly Exception _error;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Carries an exception through plain EventArgs-based events that do not need the async
        /// completion fields.
        /// </summary>
        public ExceptionEventArgs(Exception error)
        {
            _error = error;
        }

        #endregion Public Constructors

        #region Public Properties

        public Exception Error => _error;

        #endregion Public Properties
    }

    /// <summary>
    /// Support class for reading files
    /// </summary>
    /// 
    public class ReadParamEventArgs : EventArgs
    {
        #region Public Properties

        /// <summary>
        /// Error and Cancelled are ordinary settable properties here, not the read-only ones
        /// AsyncCompletedEventArgs provides, and all of them default until the producer sets them.
        /// </summary>
        public uint ObjectID { get; set; }

        public string Data { get; set; }

        public Exception Error { get; set; }

        public bool Cancelled { get; set; }

        #endregion Public Properties
    }

    /// <summary>
    /// Read-Access-Level parameter
    /// </summary>
    /// <returns></returns>
    public class LevelEventArgs : EventArgs
    {
        #region Public Properties

        /// <summary>
        /// Same pattern as ReadParamEventArgs, with AccessLevel as a single byte and the device
        /// result code in AcResult.
        /// </summary>
        public byte AccessLevel { get; set; }

        public Exception Error { get; set; }

        public bool Cancelled { get; set; }

        public Ac2ResultCode AcResult { get; set; }

        #endregion Public Properties
    }

    public class MoveCmdData : ServiceData
    { 
        #region Private Fields

        /// <summary>
        /// One lock shared by Action and LpState; the inherited AcResult is not covered by it.
        /// </summary>
        private object _locker;

        private Ac2LpState _lpState;
        private MoveDataAction _action;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Starts in the neutral values Ac2LpState.Undefined and MoveDataAction.None until a caller
        /// sets them.
        /// </summary>
        public MoveCmdData()
        {
            _locker = new object();
            _lpState = Ac2LpState.Undefined;
            _action = MoveDataAction.None;
        }

        #endregion Public Constructors

        #region Public Properties

        public MoveDataAction Action
        {
            get
            {
                lock (_locker)
                {
                    return _action;
                }
            }
            set
            {
                lock (_locker)
                {
                    _action = value;
                }
            }
        }

        public Ac2LpState LpState
        {
            get
            {
                lock (_locker)
                {
                    return _lpState;
                }
            }
            set
            {
                lock (_locker)
                {
                    _lpState = value;
                }
            }
        }

        #endregion Public Properties
    }

    /// <summary>
    /// Service-Class with result
    /// </summary>
    public class ServiceData
    {
        #region Public Properties

        public Ac2ResultCode AcResult { get; set; }

        #endregion Public Properties
    }

    /// <summary>
    /// Class for support of Ftp function
    /// </summary>
    public class FtpProtocol
    {
        #region Public Properties

        /// <summary>
        /// FtpService sets Error and ErrorMsg together when an operation fails. ResponseData holds
        /// downloaded bytes and DirectoryItems holds a listing; each stays null for operations that
        /// do not fill it.
        /// </summary>
        public bool Error { get; set; }
        public string ErrorMsg { get; set; }
        public byte[] ResponseData { get; set; }
        public System.Collections.Generic.List<Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses.DirectoryItemInfo> DirectoryItems { get; set; }

        #endregion Public Properties
    }

    /// <summary>
    /// Support classes for returning messages
    /// </summary>
    public class ObjectEventArgs : AsyncCompletedEventArgs
    {
        #region Private Fields

        private readonly object _mData;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Constructor for uncompleted Async operations
        /// </summary>
        /// <param name="data"></param>
        public ObjectEventArgs(object data) : base(null, false, null)
        {
            // Only this constructor stores a payload; completion-style instances return null from
            // Data.
            _mData = data;
        }

        /// <summary>
        /// Constructor for completed Async operations
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="cancelled"></param>
        /// <param name="state"></param>
        public ObjectEventArgs(Exception ex, bool cancelled, object state) : base(ex, cancelled, state)
        {
        }

        #endregion Public Constructors

        #region Public Properties

        public object Data => _mData;

        #endregion Public Properties
    }

    /// <summary>
    /// Parameter class for progress
    /// </summary>
    public class PrmHeaderData
    {
        #region Public Constructors

        public PrmHeaderData()
        {
            // Version, element count and size start at zero and the file type at Prm.
            PrmDefVersion = 0;
            NumberOfElements = 0;
            PrmDefinitionSize = 0;
            PrmDefinitionFileType = PrmDefFileTypEnum.Prm;
        }

        #endregion Public Constructors

        #region Public Properties

        public Ac2ResultCode AcResult { get; set; }

        public ushort PrmDefVersion { get; set; }

        public PrmDefFileTypEnum PrmDefinitionFileType { get; set; }

        public ushort NumberOfElements { get; set; }

        public ushort PrmDefinitionSize { get; set; }

        #endregion Public Properties
    }

    /// <summary>
    /// Parameter class for Event creation
    /// </summary>
    public static class ObexFactory
    {
        #region Public Methods

        /// <summary>
        /// Gets ICommandManager
        /// </summary>
        /// <param name="obexCom"></param>
        /// <returns></returns>
        public static ICommandManager CreateManager(IObexCom obexCom)
        {
            // Validating first means a null argument raises ArgumentNullException before FsmObex
            // is dereferenced.
            if (obexCom == null)
            {
                throw new System.ArgumentNullException("obexCom");
            }

            // The manager and the communication object share one FsmObex instance. Commands sent
            // through the manager therefore drive the same state machine that receives the
            // replies.
            CommandManager mgr = new CommandManager(obexCom.FsmObex);

            // Sends telegrams produced by the state machine to the communication object's writer.
            // ObexCom's constructor already makes this assignment, so for that type this sets the
            // same value again.
            obexCom.FsmObex.AcWriter = obexCom.WriteTelToAc;

            return mgr;
        }

        #endregion Public Methods
    }
}
