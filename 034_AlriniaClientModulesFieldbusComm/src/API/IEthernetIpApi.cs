/*
 * Declares the top-level driver surface: adapter discovery, device discovery across all adapters,
 * lookup of a device by its IP address string, aggregated error queries and two events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp.API
{
    public interface IEthernetIpApi
    {
        List<IAdapterApi> NetworkAdapters { get; }
        bool HasError { get; }
        string ErrorMessage { get; }

        event EventHandler ErrorEvent;
        /// <summary>
        /// The shown consumer casts the sender to a boxed (IDeviceApi, DeviceStateChanged) tuple
        /// and ignores any event whose sender is not one.
        /// </summary>
        event EventHandler DeviceStateChanged;

        void ClearError();
        void Dispose();

        List<IAdapterApi> DiscoverNetworkAdapters();
        Task DiscoverNetworkDevicesAsync(int timeoutPerInterface = 1000);
        IDeviceApi GetDevice(string ipAddress);
        void ClearAllErrors();
        int CountAllErrors();
        string GetAllErrors();
    }
}
