using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus
{
    /// <summary>
    /// Watches the status events (process data) of a device; Started and Stopped are raised when
    /// IsRunning changes.
    /// </summary>
    public interface IDeviceStatusService
    {
        bool IsRunning { get; }

        event EventHandler Started;

        event EventHandler Stopped;

        IList<DeviceStatusEvent> DeviceStatusEvents { get; }

        Task InitializeAsync();

        Task StartAsync();

        Task StopAsync();

        Task ClearAboListAsync();

        Task MonitorChildrenOnAsync(DeviceStatusEvent deviceStatusEvent);

        Task MonitorChildrenOffAsync(DeviceStatusEvent deviceStatusEvent);
    }
}
