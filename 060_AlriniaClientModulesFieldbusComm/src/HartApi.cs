using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Commands;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart.Driver;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    /// <summary>
    /// Process-wide access to the HART driver: one channel, one connection and one command at a
    /// time. Commands report their completion through OnCommandCompleted, which releases the gate
    /// and raises CommandCompletedEvent.
    /// </summary>
    public sealed class HartApi
    {
        private static volatile HartApi _instance;
        private static readonly object _syncRoot = new object();

        public static HartApi Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null) _instance = new HartApi();
                    }
                }

                return _instance;
            }
        }

        public event EventHandler<HartCoreEventArgs> ConnectionCompletedEvent;
        public event EventHandler<HartCoreEventArgs> DisconnectionCompletedEvent;
        public event EventHandler<HartCoreEventArgs> CommandCompletedEvent;
        public event EventHandler<HartCoreEventArgs> RequestDataObjectUpdateEvent;
        public event EventHandler<DataLogItemArgs> DataLogItemEvent;

        /// <summary>
        /// Gate shared by all commands; it starts open so the first command can run.
        /// </summary>
        public AutoResetEvent CommandIsReadyToExecuteAutoEvent { get; } = new AutoResetEvent(true);

        public ConnectionInfo ConnectionInfo { get; } = new ConnectionInfo();
        public CommandInfo CommandInfo { get; } = new CommandInfo();

        public bool IsConnected => ConnectionInfo.Status == ConnectionStatus.IsConnected;

        public int HandleOfChannel = HartDLL.INVALIDchannelHandle;
        public int HandleOfService = HartDLL.INVALIDserviceHandle;

        // Fields, not properties: the driver fills them by ref.
        internal HartDLL.T_strConnection HartConnection;
        internal HartDLL.T_strConfirmation HartConfirmation;

        private HartApi()
        {
            HartConnection.BytesOfUniqueID = new byte[5];
            HartConfirmation.BytesOfData = new byte[255];
        }

        #region  ------------------------ Connection ------------------------------------------

        /// <summary>
        /// Opens the channel on the COM port and connects to the device at its polling address.
        /// ConnectionCompletedEvent fires with the result in every case after the channel is open.
        /// </summary>
        public async Task<Result> ConnectAsync(int comPort, byte deviceAddress, byte retries)
        {
            return await Task.Run(() =>
            {
                ConnectionInfo.Clear();
                ConnectionInfo.Status = ConnectionStatus.IsConnecting;
                ConnectionInfo.ComPort = (ushort)comPort;
                ConnectionInfo.DeviceAddress = deviceAddress;

                HandleOfChannel = HartDLL.BHDrv_OpenChannel((ushort)comPort);
                if (HandleOfChannel == HartDLL.INVALIDchannelHandle)
                {
                    return CompleteConnection(Result.ComPortInvalid);
                }

                HandleOfService = HartDLL.BHDrv_ConnectByAddr(HandleOfChannel, deviceAddress, HartDLL.CHANNELwaitForSrv, retries);
                if (HandleOfService == HartDLL.INVALIDserviceHandle)
                {
                    return CompleteConnection(Result.ServiceRejected);
                }

                HartDLL.BHDrv_FetchConnection(HandleOfService, ref HartConnection);
                var res = ConvertResultFromService(HartConnection.SrvResultCode);
                if (res == Result.Ok)
                {
                    ConnectionInfo.ManufacturerId = HartConnection.ManuId;
                    ConnectionInfo.DeviceId = HartConnection.DevId;
                    ConnectionInfo.CmdRevisionNumber = HartConnection.CmdRevNum;
                    ConnectionInfo.DeviceStatus = HartConnection.DevStatus;
                    ConnectionInfo.ExtendedDeviceStatus = HartConnection.ExtDevStatus;
                    ConnectionInfo.ExtendedManufacturerId = HartConnection.ExtManuID;
                }

                return CompleteConnection(res);
            });
        }

        private Result CompleteConnection(Result res)
        {
            if (res != Result.Ok && HandleOfChannel != HartDLL.INVALIDchannelHandle)
            {
                HartDLL.BHDrv_CloseChannel(HandleOfChannel);
                HandleOfChannel = HartDLL.INVALIDchannelHandle;
            }

            ConnectionInfo.Result = res;
            ConnectionInfo.Status = res == Result.Ok ? ConnectionStatus.IsConnected : ConnectionStatus.IsDisconnected;
            ConnectionCompletedEvent?.Invoke(this, new HartCoreEventArgs { Result = res });
            return res;
        }

        public async Task<Result> DisconnectAsync()
        {
            await Task.Run(() =>
            {
                ConnectionInfo.Status = ConnectionStatus.IsDisconnecting;
                if (HandleOfChannel != HartDLL.INVALIDchannelHandle)
                {
                    HartDLL.BHDrv_CloseChannel(HandleOfChannel);
                    HandleOfChannel = HartDLL.INVALIDchannelHandle;
                }

                HandleOfService = HartDLL.INVALIDserviceHandle;
                ConnectionInfo.Clear();
            });

            DisconnectionCompletedEvent?.Invoke(this, new HartCoreEventArgs { Result = Result.Ok });
            return Result.Ok;
        }

        #endregion

        #region  ------------------------ Drive commands ------------------------------------------

        /// <summary>
        /// Reads the parameter named by its object id (e.g. "PRM_2761"); the data object is
        /// completed by the RequestDataObjectUpdateEvent handlers.
        /// </summary>
        public async Task<Result> CmdReadParameterAsync(string objectId)
        {
            Command160.Instance.DataObject = new DataObject(objectId);
            return await Command160.Instance.ExecuteAsync(objectId);
        }

        /// <summary>
        /// Reads the parameter with the given number, as CmdWriteParameterAsync names it ("PRM_" +
        /// number).
        /// </summary>
        public async Task<Result> CmdReadParameterAsync(int parameterId)
        {
            return await CmdReadParameterAsync("PRM_" + parameterId);
        }

        public async Task<Result> CmdWriteParameterAsync(ushort dataObjectId, string valueText)
        {
            Command161.Instance.DataObject = new DataObject("PRM_" + dataObjectId, valueText);
            return await Command161.Instance.ExecuteAsync(valueText);
        }

        public async Task<Result> CmdReadProcDataAsync(string objectId)
        {
            Command162.Instance.DataObject = new DataObject(objectId);
            return await Command162.Instance.ExecuteAsync(objectId);
        }

        #endregion

        /// <summary>
        /// Called by every command when it has finished: opens the gate for the next command, then
        /// tells the listeners.
        /// </summary>
        public void OnCommandCompleted(Result res)
        {
            CommandInfo.Status = CommandStatus.IsFinshed;
            CommandIsReadyToExecuteAutoEvent.Set();
            CommandCompletedEvent?.Invoke(this, new HartCoreEventArgs { Result = res, CommandInfo = CommandInfo });
        }

        public void InvokeRequestDataObjectUpdateEvent(object sender, HartCoreEventArgs e)
        {
            RequestDataObjectUpdateEvent?.Invoke(sender, e);
        }

        public void InvokeDataLogItemEvent(DataLogItem dataLogItem)
        {
            DataLogItemEvent?.Invoke(this, new DataLogItemArgs { dataLogItem = dataLogItem });
        }

        /// <summary>
        /// Maps the driver's SRV result codes onto Result (SRVsuccessful is Ok).
        /// </summary>
        public static Result ConvertResultFromService(byte srvResultCode)
        {
            switch (srvResultCode)
            {
                case HartDLL.SRVempty: return Result.ServiceEmpty;
                case HartDLL.SRVnoDevResp: return Result.ServiceNoResponse;
                case HartDLL.SRVcommErr: return Result.ServiceComError;
                case HartDLL.SRVinvalidHandle: return Result.ServiceInvalidHandle;
                case HartDLL.SRVinProgress: return Result.ServiceInProgress;
                case HartDLL.SRVsuccessful: return Result.Ok;
                default: return Result.Unknown;
            }
        }
    }
}
