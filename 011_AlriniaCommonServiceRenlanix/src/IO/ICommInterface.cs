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

    public interface ICommInterface
    {
        void ClearInputStream();
        event EventHandler<DeviceEventArgs> Connected;
        event EventHandler Connecting;
        IDataTransferRateInfo DataTransferRateInfo { get; set; }
        event EventHandler<DeviceEventArgs> Disconnected;
        event EventHandler Disconnecting;
        event EventHandler InputDataReceived;
        bool IsConnected { get; set; }
        bool IsConnecting { get; set; }
        bool IsDisconnecting { get; set; }
        bool IsInputDataAvailable { get; }
        bool IsSupported { get; }
        Setting<int> SettingReadTimeout { get; set; }
        Settings Settings { get; set; }
        Task WriteAsync(RawData data);
    }
}
