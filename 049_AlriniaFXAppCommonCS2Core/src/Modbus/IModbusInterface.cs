/*
 * Extends IIoInterface with a first and last discovery address and an event carrying
 * DeviceEventArgs.
 */
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Setting;
using System;

namespace Alrinia.FX.App.Common.CS2.Core.Modbus
{
    public interface IModbusInterface : IIoInterface
    {
        Setting<int> SettingDiscoveryFirstAddr { get; set; }

        Setting<int> SettingDiscoveryLastAddr { get; set; }

        event EventHandler<DeviceEventArgs> DiscoveringDevice;
    }
}
