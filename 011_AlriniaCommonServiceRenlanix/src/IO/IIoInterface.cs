using System;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection.Measurement;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.Service.Renlanix.DataTypeConverter;
using Alrinia.Common.Service.Renlanix.Setting;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Common.Service.Renlanix.IO
{
    using Alrinia.Common.Service.Renlanix.Setting;

    public interface IIoInterface
    {
        ICollection<Adapter> Adapters { get; }
        void Cancel();
        void ClearDiscoveryHistory();
        Task ClearDiscoverySaveAsync();
        Task ConnectAsync(CancellationToken cancellationToken, ISettings settings = null);
        ConnectionType ConnectionType { get; }
        Adapter CreateAdapter(string name);
        Adapter CurrentAdapter { get; set; }
        Device CurrentDevice { get; set; }
        Task DisconnectAsync();
        Task DiscoverDevicesAsync(string[] addresses = null);
        event EventHandler<DiscoveringDeviceEventArgs> DiscoveringDeviceSync;
        void Dispose();
        bool EnableExtendedDebug { get; set; }
        bool EnableInterfaceExceptions { get; set; }
        ICollection<Adapter> FindAdapters();
        bool IsConnected { get; set; }
        bool IsDiscovering { get; }
        bool IsDisposed { get; }
        bool IsSupported { get; }
        string LastErrorMessage { get; set; }
        byte[] ReadRegister(Device device, int registerAddr, ModbusRegisterType registerTyp);
        int ServiceId { get; set; }
        Setting<Adapter> SettingAdapter { get; set; }
        Setting<Device> SettingDevice { get; set; }
        Setting<int> SettingConnectTimeout { get; set; }
        Setting<int> SettingDiscoveryTimeout { get; set; }
        Setting<int> SettingMaxConnectTries { get; set; }
        Setting<int> SettingTunnelingTelegrammLengthMax { get; set; }
        Settings Settings { get; set; }
        Task StopDiscovery();
    }
}
