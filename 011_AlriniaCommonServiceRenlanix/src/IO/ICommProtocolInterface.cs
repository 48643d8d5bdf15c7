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

    public interface ICommProtocolInterface
    {
        void ClearInputStream();
        event EventHandler<DeviceEventArgs> Connected;
        event EventHandler Connecting;
        event EventHandler<DeviceEventArgs> Disconnected;
        event EventHandler Disconnecting;
        bool IsDisconnecting { get; set; }
        Task<RawData> ReadAsync(int size, int timeout = -1);
        Task WriteAsync(RawData data);
    }
}
