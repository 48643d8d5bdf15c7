using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection.Measurement;
using Alrinia.Client.Modules.Utils.Common.Logic.Timer;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Common.Compilation.Service.Device;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.Layers;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.DeviceInfo;
using Alrinia.Common.Service.Renlanix.Setting;

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public interface IIoService
    {
        DataDefinitionServiceRenlanix DataDefinitionService { get; set; }
        string ProtocolVersion { get; }
        int ProtocolVersionNumber { get; set; }

        IIoInterface Interface { get; set; }
        ConnectionType ConnectionType { get; }
        DeviceValues CurrentDeviceValues { get; }
        bool IsConnected { get; }
        bool EnableAutoDisconnect { get; set; }
        bool CanUseDiscoveryHistory { get; }
        bool CanUseDiscoverySave { get; }
        ICollection<Adapter> Adapters { get; }
        Adapter CurrentAdapter { get; set; }

        event EventHandler DeviceNotResponding;
        event EventHandler<ServiceStateEventArgs> ConnectionChanged;
        event EventHandler<ServiceEventArgs> UnrequestedProtocolReceived;
        event EventHandler<ServiceEventArgs> ServiceExceptionAnnounced;
        event EventHandler<DiscoveringDeviceEventArgs> DiscoveringDevice;

        void SetAdapter(string name = "");
        Task<AppResponse> DiscoverDevicesAsync(string addresses = null);
        Task CancelDiscoverDevices();
        Task CancelDiscoverDevicesAsync();
        void ClearDiscoveryHistory();
        Task ClearDiscoverySaveAsync();
        Task<AppResponseConnected> ConnectDeviceAsync(CancellationToken cancellationToken = default);
        Task<AppResponseDisconnected> DisconnectDeviceAsync();
        IDataTransferRateInfo StartDataTransferRateInfo();
        void StopDataTransferRateInfo();
        Task<AppResponseReadDataObject> ReadDataObjectAsync(int id, DataObjectType objType);
        Task<AppResponse> WriteMonitoringAsync(int id, DataObjectType objType, bool enable);
        Task<AppResponse> WriteMonitoringAsync(string dataObjectId, bool enable);
        Task<AppResponseGetFolderListining> ReadDirectoryInfoAsync(string dirPath = "", bool recursiveInfo = false);
        Task<AppResponseDeleteFile> WriteDeleteFileAsync(string filePath);
        Task<AppResponseDeleteDirectory> WriteDeleteDirectoryAsync(string dirPath);
        void Dispose();

        StateAuthServer StateAuthServer { get; }
        Task<AppResponse> ActuatorAuthenticationLightAsync(string sharedPassword);
        bool IsNetworkWriteAction();
        Task LoginInfoAsync();
    }
}
