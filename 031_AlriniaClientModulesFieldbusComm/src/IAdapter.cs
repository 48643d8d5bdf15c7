/*
 * IAdapter is the contract for one bus adapter of an IFieldbus. It holds the devices found on that
 * adapter and runs discovery either as a started run (StartDeviceDiscovery, StopDeviceDiscovery)
 * or as an awaited run (DiscoverDevicesAsync) that returns a Result. Both take an optional
 * CancellationToken. Discovery reports through DiscoveryDeviceEvent and DiscoveryFinishedEvent,
 * which carries error arguments. IsAvailable is the flag FieldbusBase.UpdateAdapters clears and
 * sets again on each scan.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public interface IAdapter
    {
        #region Properties

        IFieldbus Fieldbus { get; set; }
        string Name { get; }
        string Description { get; }
        List<IDevice> Devices { get; }
        int DiscoveryTimeout { get; set;}
        FieldbusException DiscoveryException { get;}
        List<string> DiscoveryAddresses { get; }
        AdapterSettings Settings { get; }

        bool IsDiscovering { get; }
        bool IsAvailable { get; }
        bool IsValid { get; }
        bool EnableDiscoveryStopByFirstDevice { get; set; }
        bool EnableAfterDiscoveryLastOperationMode { get; set;}
        #endregion
        #region Methods

        bool StartDeviceDiscovery(bool freeRun = false, CancellationToken? token = null);
        void StopDeviceDiscovery();
        Task<Result> DiscoverDevicesAsync(bool freeRun = false, CancellationToken? token = null);
        void ClearDevices();
        List<IDevice> GetDevices();
        IDevice GetDevice(string address);
        void Dispose();
        #endregion
        #region Events

        event EventHandler<FieldbusMessageEventArgs> DiscoveryDeviceEvent;
        event EventHandler<FieldbusErrorEventArgs> DiscoveryFinishedEvent;
        event EventHandler TransmissionFinishedEvent;

        #endregion
    }
}
