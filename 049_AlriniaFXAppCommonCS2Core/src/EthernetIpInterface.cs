/*
 * EtherNet/IP interface that wraps a fieldbus driver: the constructor creates the driver, hands it
 * to the base class and loads adapters. Discovery and device lookup run on the driver adapter
 * stored in the selected Adapter. Connecting resolves the fieldbus device and switches its cyclic
 * state to Operate, and disconnecting switches it to Off. Writes send a service telegram whose
 * response is copied into the input buffer.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.Service.Renlanix.IO;

#endregion Using Directives

namespace Alrinia.FX.App.Common.CS2.Core
{
	public class EthernetIpInterface : FieldbusInterface
	{
		#region Constructors and Destructors

		private IFieldbus _fieldbus;

		public EthernetIpInterface()
		{
			ConnectionType = ConnectionType.EthernetIp;

			// The static flag chooses between the factory instance and Fieldbus.Create; either way
			// the result is the IFieldbus used below.
			if (Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.UseStaticFieldbusLibraries)
			{
				_fieldbus = Alrinia.Client.Modules.Fieldbus.Common.Logic.FieldbusFactory.Instance.Create(FieldbusType.EthernetIp);
			}
			else
			{
				_fieldbus = Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.Create(FieldbusType.EthernetIp);
			}
			// The base class compares this instance's Id with a device's fieldbus to remap
			// adapters, so it must be set before any lookup.
			Fieldbus = _fieldbus;

			SettingTunnelingTelegrammLengthMax.Value = 200;

			// An invalid driver only records LastErrorMessage; construction continues and
			// NativeFindAdapters then finds nothing.
			if (!_fieldbus.IsDriverValid)
			{
				LastErrorMessage = "Network driver not valid: " + _fieldbus.DriverInfo;
			}

			FindAdapters();
		}

		#endregion Constructors and Destructors

		#region Override Methods

		protected override ICollection<Adapter> NativeFindAdapters()
		{
			var lstAdapters = new Collection<Adapter>();

			if (_fieldbus == null || !_fieldbus.IsDriverValid)
			{
				return lstAdapters;
			}

			_fieldbus.UpdateAdapters();

			foreach (var a in _fieldbus.Adapters)
			{
				Adapters.Add(new Adapter { Name = a.Name, Description = a.Description, DriverAdapter = a, ConnectionType = ConnectionType.EthernetIp });
			}

			return lstAdapters;
		}

		public override Adapter CreateAdapter(string name)
		{
			return new Adapter { Name = name, Description = "Network Interface", ConnectionType = ConnectionType };
		}

		protected override void NativeInitSettings()
		{

		}

		protected override void NativeDispose()
		{
			_fieldbus?.Dispose();
			_fieldbus = null;
		}

		public override async Task<List<IDevice>> DiscoverDevicesOnlyAsync()
		{
			// Without a fieldbus driver adapter, the base class discovery is used instead.
			if (!(CurrentAdapter?.DriverAdapter is IAdapter adapter))
			{
				return await base.DiscoverDevicesOnlyAsync();
			}

			await adapter.DiscoverDevicesAsync(false);
			return adapter.GetDevices();
		}

		protected override async Task NativeDiscoverDevicesAsync(string[] addresses = null)
		{
			Exception exception = null;
			if (!(CurrentAdapter?.DriverAdapter is IAdapter adapter))
			{
				return;
			}

			try
			{
				await adapter.DiscoverDevicesAsync(false);

				var lst = adapter.GetDevices();
				if (lst.Count > 0)
				{
					var res = new List<(string,string)>();

					foreach (var dev in lst)
					{
						// Each entry pairs the address with a label such as "(Name) Tag", or just
						// "(Name)" when the device tag is not valid.
						res.Add((dev.Address, "(" + dev.Name + ")" + (dev.DeviceValues.DeviceTag.IsValid ? " " + dev.DeviceValues.DeviceTag.Value : string.Empty)));
					}
					HandleDeviceDiscoveryList(res.ToArray());
				}
			}
			catch (Exception ex)
			{
				exception = ex;
			}
			// Exceptions from discovery are captured and reported after the catch block, with
			// false passed to ThrowMessage.
			if (exception != null)
			{
				ThrowMessage(exception.Message, false);
			}
		}

		protected override async Task<bool> NativeStopDiscoverDevices()
		{
			if (!(CurrentAdapter?.DriverAdapter is IAdapter adapter))
			{
				return false;
			}

			adapter.StopDeviceDiscovery();
			return true;
		}

		protected override async Task<bool> NativeConnectAsync(string addr, CancellationToken cancellationToken)
		{
			DebugWriteLine("***** Connect " + addr + " *****");
			var fDev = await GetFbusDeviceAsync();
			if (fDev == null)
			{
				return false;
			}

			await fDev.ChangeCyclicStateAsync(CyclicState.Operate);

			return true;
		}

		protected override async Task<bool> NativeDisconnectAsync()
		{
			// Uses the synchronous lookup, which only searches devices the adapter already knows
			// and runs no discovery.
			if (!GetFbusDevice(out var fDev))
			{
				return false;
			}

			await fDev.ChangeCyclicStateAsync(CyclicState.Off);

			return true;
		}

		protected override async Task NativeWriteAsync(byte[] data)
		{
			Exception exception = null;
			try
			{
				if (!GetFbusDevice(out var fDev))
				{
					throw new Exception("no device");
				}

				var result = await fDev.WriteServiceTelegramAsync(data, -1);
				// Response bytes are copied into the input buffer before ThrowIfError, so the data
				// arrives even when the result then reports an error.
				CopyToDataInput(result.ResponseData);
				result.ThrowIfError();
			}
			catch (Exception ex)
			{
				exception = ex;
			}
			if (exception != null)
			{
				ThrowMessage(exception.Message, true);
			}
		}

		#endregion Override Methods
	}
}
