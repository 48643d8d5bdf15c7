using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp.API;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp
{
    /// <summary>
    /// Fieldbus implementation that wraps an IEthernetIpApi adapter, supplied through InitApi, and
    /// turns its network adapters and devices into the common adapter and device objects.
    /// </summary>
    public class EthernetIp : FieldbusBase
    {
        /* API-Adapter */
        private IEthernetIpApi _enipLib;

        /* P U B L I C   M E T H O D S */

        public EthernetIp()
        {
        }

        /* O V E R R I D E   M E T H O D S */

        /* I N T E R N   M E T H O D S */

        protected override void Init()
        {
            DriverInfo = "Ethernet IP Library Version 1.0";
            Settings = new EthernetIpSettings();
            // Responses from a device are awaited up to this many units before the request counts
            // as timed out.
            Settings.ResponseTimeout.Init(1500);
        }

        /// <summary>
        /// If a new fieldbus object with a driver api is created, this function should be call from fieldbus factory.
        /// </summary>
        public override void InitApi(object api)
        {
            // Adapter-Schnittstelle für das Netzwerk-Zugriffs-API
            _enipLib = api as IEthernetIpApi;
            // A null or wrong-typed api leaves the driver invalid, so discovery later returns an
            // empty adapter list instead of throwing.
            IsDriverValid = _enipLib != null;

            if (IsDriverValid)
            {
                // Handlers are attached only for a valid api; Dispose detaches them again before
                // disposing the api.
                _enipLib.DeviceStateChanged += OnDeviceApiStateChanged;
                _enipLib.ErrorEvent         += OnErrorEvent;
            }
        }

        /// <summary>
        /// Disposes the fieldbus object from all allocated resources and from driver api.
        /// </summary>
        public override void Dispose()
        {
            // Dispose the part object
            base.Dispose();

            // Dispose the driver api object
            if (_enipLib != null)
            {
                _enipLib.ErrorEvent         -= OnErrorEvent;
                _enipLib.DeviceStateChanged -= OnDeviceApiStateChanged;
                _enipLib.Dispose();
            }

            // Marked invalid so any later adapter update returns an empty list.
            IsDriverValid = false;
        }

        /// <summary>
        /// Builds a fresh adapter object for every network adapter the api reports; an invalid
        /// driver yields an empty list, never null.
        /// </summary>
        protected override List<AdapterBase> UpdateAdaptersDerived()
        {
            List<AdapterBase> adapters = new List<AdapterBase>();
            if (IsDriverValid == false)
                return adapters;

            List<IAdapterApi> apiAdapters = _enipLib.DiscoverNetworkAdapters();
            foreach (IAdapterApi enAdapter in apiAdapters)
            {
                EthernetIpAdapter adapter = new EthernetIpAdapter(this)
                {
                    NetworkAdapter = enAdapter,
                    Description    = enAdapter.Description,
                    Name           = enAdapter.Name,
                    IpAddress      = enAdapter.IpAddress,
                    SubnetMask     = enAdapter.SubnetMask,
                    IsDhcpActive   = enAdapter.IsDhcpActive,
                };
                adapters.Add(adapter);
            }

            return adapters;
        }

        /// <summary>
        /// Reflects any change of the state of every device. If a device lost connection or physically has
        /// been changed, this change will be notified by the logic. If no state change will be notified,
        /// the devices are always online.
        /// </summary>
        private void OnDeviceApiStateChanged(object sender, System.EventArgs e)
        {
            // Get the device identifier object
            (IDeviceApi, DeviceStateChanged)? args = sender as (IDeviceApi, DeviceStateChanged)?;
            // The sender is expected to be a boxed tuple of device and new state; any other sender
            // is ignored.
            if (args.HasValue == false)
                return;

            // Run the second "EventHandler" with the real parts object
            IDeviceApi part = args.Value.Item1;
            // Forwards the state change with the device's own DeviceObject, which discovery sets
            // to the EthernetIpDevice, in place of the api device.
            OnDeviceStateChanged((part.DeviceObject, args.Value.Item2), e);
        }
    }
}
