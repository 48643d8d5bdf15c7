#region Using Directives

using System;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Common.Service.Renlanix.IO;

#endregion Using Directives

namespace Alrinia.FX.App.Common.CS2.Core
{
	public class FieldbusInterface : IoInterface
	{
		#region Private

		protected IFieldbus Fieldbus;

		/// <summary>
		/// Looks only among devices the adapter already knows; unlike GetFbusDeviceAsync it never
		/// runs discovery.
		/// </summary>
		protected bool GetFbusDevice(out IDevice device)
		{
			device = null;

			if (!(CurrentAdapter?.DriverAdapter is IAdapter fAdapter))
			{
				return false;
			}

			if (CurrentDevice == null)
			{
				return false;
			}

			// Match is by exact address equality with CurrentDevice.
			device = fAdapter.Devices.FirstOrDefault(x => x.Address.Equals(CurrentDevice.Address));
			if (device == null)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Gibt den Fieldbus-Allgemeinen-Device zum Alrinia.Common.Service.Renlanix.IO-Device
		/// </summary>
		/// <returns>
		/// der FbusDevice oder NULL
		/// </returns>
		protected async Task<IDevice> GetFbusDeviceAsync()
		{
			var returnValue = await GetFbusDeviceAsync(CurrentDevice);
			return returnValue.device;
		}

		protected async Task<(bool successful, IDevice device)> GetFbusDeviceAsync(Device device)
		{
			if (device == null)
			{
				return (false, null);
			}

			if (!(device.Adapter?.DriverAdapter is IAdapter fbusAdapter))
			{
				return (false, null);
			}

			// Holds the adapter actually used, which may be swapped below for one of the same name
			// in this interface's fieldbus.
			var fbusAdapterTmp = fbusAdapter;

			// If the Fieldbus, in which the stored Adapter is, has another Id than the
			// Fieldbus from the Interface. In this case we search in the Fieldbus of the
			// Interface for an equal named Adapter and store it in the Device
			if (fbusAdapter.Fieldbus.Id != Fieldbus.Id)
			{
				DebugWriteLine(
					$"Device (FieldbusID = {fbusAdapter.Fieldbus.Id} not in current fieldbus instance (Id = {Fieldbus.Id}. Try to find adapter and device");
				fbusAdapterTmp = Fieldbus.Adapters.FirstOrDefault(x => x.Name.Equals(fbusAdapter.Name));
				// The device's adapter is overwritten even when no match is found, leaving it null
				// in that case.
				device.Adapter.DriverAdapter = fbusAdapterTmp;

				if (fbusAdapterTmp == null)
				{
					DebugWriteLine("Adapter (" + fbusAdapter.Name + ") not found in current fieldbus instance");
					return (false, null);
				}
			}

			var dev = fbusAdapterTmp.Devices.FirstOrDefault(x => x.Address.Equals(device.Address));
			if (dev == null)
			{
				// A targeted discovery limited to this one address; failures are ignored and
				// treated as not found.
				try
				{
					DebugWriteLine("Try to find find device (" + device.Address + ") with Adapter (" + fbusAdapterTmp.Name + ") ...");
					fbusAdapterTmp.DiscoveryAddresses.Clear();
					fbusAdapterTmp.DiscoveryAddresses.Add(device.Address);
					await fbusAdapterTmp.DiscoverDevicesAsync(false);
					dev = fbusAdapterTmp.Devices.FirstOrDefault(x => x.Address.Equals(device.Address));
				}
				catch
				{
					// ignored
				}

				if (dev == null)
				{
					DebugWriteLine("Device (" + device.Address + ") not found");
					// Marks the device as not found so callers can tell it apart from a connected
					// one.
					device.IsFound = false;
					return (false, null);
				}
			}

			return (true, dev);
		}

		#endregion Private
	}
}
