#region Using Statement

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Protocol.Layers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.DeviceInfo;

#endregion

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// Describe the device service interface.
    /// </summary>
    public interface IDeviceService : IDeviceInitialization
    {
        /// <summary>
        /// Gets the device info.
        /// </summary>
        /// <value>The device info.</value>
        IDeviceInfo DeviceInfo { get; }

        /// <summary>
        /// Gets the user info manager.
        /// </summary>
        /// <value>The user info manager.</value>
        IUserInfoManager UserInfoManager { get; }

        /// <summary>
        /// Occurs when user level changed.
        /// </summary>
        event EventHandler<UserLevelEventArgs> UserLevelChanged;

        /// <summary>
        /// Occurs when command complete.
        /// </summary>
        event EventHandler<CommandCompletedEventArgs> CommandCompleted;

        /// <summary>
        /// Occurs when read file in progress.
        /// </summary>
        event EventHandler<ReadFileProgressEventArgs> ReadFileInProgress;

        /// <summary>
        /// Occurs when write file in progress.
        /// </summary>
        event EventHandler<WriteFileProgressEventArgs> WriteFileInProgress;

        /// <summary>
        /// Occurs when device is not responding.
        /// </summary>
        event EventHandler DeviceNotResponding;

        /// <summary>
        /// Occurs when device is found.
        /// </summary>
        event EventHandler<DeviceFoundEventArgs> DeviceFound;

        /// <summary>
        /// Occurs when a data object value changed.
        /// </summary>
        event EventHandler<DataObjectServiceEventArgs> DataObjectValueChanged;

        /// <summary>
        /// Occurs when communication is ready.
        /// </summary>
        event EventHandler<ConnectionEventArgs> CommunicationReady;

        /// <summary>
        /// Occurs when device is stopped running by client or device.
        /// </summary>
        event EventHandler Stopped;

        /// <summary>
        /// Occurs when device is started running.
        /// </summary>
        event EventHandler Started;

        /// <summary>
        /// Start protocol.
        /// </summary>
        /// <param name="exceptionContext">Exception context.</param>
        /// <param name="commInterface">Comm interface.</param>
        /// <param name="runnableFactory">Runnable factory.</param>
        void StartProtocol(ExceptionContext exceptionContext, ICommInterface commInterface, IRunnableFactory runnableFactory = null);

        /// <summary>
        /// Stop protocol.
        /// </summary>
        void StopProtocol();

        /// <summary>
        /// Read data object by given data object.
        /// </summary>
        /// <returns>The async.</returns>
        /// <param name="dataObject">Data object.</param>
        Task<AppResponseReadDataObject> ReadDataObjectAsync(DataObject dataObject);

        /// <summary>
        /// Reads the data object async.
        /// </summary>
        /// <returns>The data object async.</returns>
        /// <param name="strId">String identifier.</param>
        /// <param name="objType">Object type.</param>
        Task<AppResponseReadDataObject> ReadDataObjectAsync(string strId, DataObjectType objType);

        /// <summary>
        /// Write data object by given data object.
        /// </summary>
        /// <param name="dataObject">Data object.</param>
        /// <param name="useLevel">Use level.</param>
        Task<AppResponseWriteDataObject> WriteDataObjectAsync(DataObject dataObject, int useLevel = 0);

        /// <summary>
        /// Starts the monitoring dataobject, it's value will be handled by DataObjectValueChanged event.
        /// </summary>
        /// <param name="strId">Identifier.</param>
        /// <param name="objType">Object type.</param>
        Task<AppResponse> StartMonitoringAsync(string strId, DataObjectType objType);

        /// <summary>
        /// Stops the monitoring.
        /// </summary>
        /// <returns>The monitoring async.</returns>
        /// <param name="strId">String identifier.</param>
        /// <param name="objType">Object type.</param>
        Task<AppResponse> StopMonitoringAsync(string strId, DataObjectType objType);

        /// <summary>
        /// Reads a list of data objects.
        /// </summary>
        /// <returns>The data objects async.</returns>
        /// <param name="dataObjects">Data objects.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<DataObjectsReadResponse> ReadDataObjectsAsync(IEnumerable<DataObject> dataObjects, CancellationToken cancellationToken,
                                                           ProgressHandler progressHandler = null);

        /// <summary>
        /// Executes the commando parameter async.
        /// </summary>
        /// <returns>The commando parameter async.</returns>
        /// <param name="dataObjectId">Data object identifier.</param>
        Task<AppResponse> ExecuteCommandoParameterAsync(string dataObjectId);

        /// <summary>
        /// Reads the file async.
        /// </summary>
        /// <returns>The file async.</returns>
        /// <param name="filePath">File path.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<AppResponseReadFile> ReadFileAsync(string filePath, CancellationToken cancellationToken);

        /// <summary>
        /// Writes the file async.
        /// </summary>
        /// <returns>The file async.</returns>
        /// <param name="dataToWrite">Data to write.</param>
        /// <param name="filePath">File path.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<AppResponseWriteFile> WriteFileAsync(byte[] dataToWrite, string filePath, CancellationToken cancellationToken);

        /// <summary>
        /// Starts the discovery.
        /// </summary>
        /// <returns>The discovery async. If AppResponseDiscoveryStarted is null, the discovery start timeout</returns>
        Task<AppResponseDiscoveryStarted> StartDiscoveryAsync();

        /// <summary>
        /// Stops the discovery async. If AppResponseDiscoveryStopped is null, the discovery stop timeout.
        /// </summary>
        /// <returns>The discovery async.</returns>
        Task<AppResponseDiscoveryStopped> StopDiscoveryAsync();

        /// <summary>
        /// Connects the device async. if AppResponseConnected is null, the connection timeout.
        /// </summary>
        /// <returns>The device async.</returns>
        /// <param name="address">Address.</param>
        Task<AppResponseConnected> ConnectDeviceAsync(string address);

        /// <summary>
        /// Disconnects the device async, if AppResponseDisconnected is null, the disconnection timeout.
        /// </summary>
        /// <returns>The device async.</returns>
        Task<AppResponseDisconnected> DisconnectDeviceAsync();
    }
}
