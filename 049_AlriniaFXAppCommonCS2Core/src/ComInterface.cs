/*
 * Serial-port implementation of the device I/O interface. It lists the available COM ports as
 * adapters, registers baud rate, parity and stop-bit settings, and opens the port lazily on
 * connect. The port goes through a driver that feeds received bytes into the inherited input
 * buffer. Discovery cannot probe the line, so it reports a single unverified device for the
 * selected port when that port is still present. Connecting reuses that device or creates one, and
 * disconnecting clears the input buffer before closing the port.
 */
#region Using Directives

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.IO.COM;
using System.IO.Ports;
using Alrinia.FX.App.Common.CS2.Core.Com;
using Device = Alrinia.Common.Service.Renlanix.IO.Device;

#endregion Using Directives

namespace Alrinia.FX.App.Common.CS2.Core
{
	public class ComInterface : IoInterface, IComInterface
	{
		#region Private Fx

		/// <summary>
		/// Static, so every ComInterface instance reads and writes the same adapter list through
		/// the Adapters override.
		/// </summary>
		private static readonly ICollection<Adapter> StaticAdapters = new List<Adapter>();
		public override ICollection<Adapter> Adapters => StaticAdapters;

		#endregion Private Fx

		#region Properties

		/// <summary>
		/// Offered rates run from 115200 down to 9600, with 19200 as the default; OpenPort reads
		/// the current value each time it opens the port.
		/// </summary>
		public Alrinia.Common.Service.Renlanix.Setting.Setting<int> SettingBaudrate { get; set; } = new Alrinia.Common.Service.Renlanix.Setting.Setting<int>(Modbus.COM.ApplicationConstants.Settings.BaudrateSetting, new List<int>() { 115200, 57600, 38400, 19200, 9600 }, 19200);
		public Alrinia.Common.Service.Renlanix.Setting.Setting<Parity> SettingParity { get; set; } = new Alrinia.Common.Service.Renlanix.Setting.Setting<Parity>(Modbus.COM.ApplicationConstants.Settings.ParitySetting, new List<Parity>() { Parity.None, Parity.Even, Parity.Odd }, Parity.None);
		public Alrinia.Common.Service.Renlanix.Setting.Setting<StopBits> SettingStopBits { get; set; } = new Alrinia.Common.Service.Renlanix.Setting.Setting<StopBits>(Modbus.COM.ApplicationConstants.Settings.StopBitSetting, new List<StopBits>() { StopBits.One, StopBits.Two }, StopBits.One);

		private ComDriver Com { get; set; }

		/// <summary>
		/// The serial driver writes what it receives into this interface's input buffer.
		/// </summary>
		public ComInterface()
		{
			ConnectionType = ConnectionType.Serial;
			Com = new ComDriver(DataInput);
		}

		#endregion Properties

		#region Override Methods

		/// <summary>
		/// Builds a fresh collection from the ports the driver reports at call time, passing false
		/// to its lookup.
		/// </summary>
		protected sealed override ICollection<Adapter> NativeFindAdapters()
		{
			var lstAdapters = new Collection<Adapter>();
			foreach (var adapter in ComDriver.GetAvailabAdapters(false))
			{
				lstAdapters.Add(adapter);
			}
			return lstAdapters;
		}

		public override Adapter CreateAdapter(string name)
		{
			return new Adapter { Name = name, Description = "Serial Port", ConnectionType = ConnectionType };
		}

		protected override void NativeInitSettings()
		{
			Settings.Add(SettingBaudrate);
			Settings.Add(SettingParity);
			Settings.Add(SettingStopBits);
		}

		protected override void NativeDispose()
		{

		}

		/// <summary>
		/// Looks up the selected adapter among the ports present now. If it is found, the
		/// placeholder device is announced through HandleDeviceDiscovery and also made
		/// CurrentDevice, so a later connect reuses it. If the port is gone, nothing is reported.
		/// Completes synchronously.
		/// </summary>
		protected override Task NativeDiscoverDevicesAsync(string[] addresses = null)
		{
			foreach (var a in ComDriver.GetAvailabAdapters(false))
			{
				if (a.Name == CurrentAdapter.Name)
				{
					var dev = new Device
					{
						Address = CurrentAdapter.Name,
						ConnectionType = ConnectionType.Serial,
						Name = "Device (unverified)",
						DiscoveringStatus = EDiscoveringStatus.Found,
					};
					HandleDeviceDiscovery(dev);
					CurrentDevice = dev;
					break;
				}
			}

			return Task.CompletedTask;
		}

		protected override async Task<bool> NativeConnectAsync(string addr, CancellationToken cancellationToken)
		{
			// The port is opened first, so a port that fails to open leaves CurrentDevice
			// untouched.
			if (!OpenPort())
			{
				return false;
			}

			// An empty address falls back to the selected adapter's name, so a port named COM3
			// becomes the device address.
			if (string.IsNullOrEmpty(addr))
			{
				addr = CurrentAdapter.Name;
			}

			// A device already set by discovery is kept; only a missing one gets a generic entry.
			if (CurrentDevice == null)
			{
				CurrentDevice = new Device
				{
					Address = addr,
					ConnectionType = ConnectionType.Serial,
					Name = "COM-Device",
				};
			}

			return true;
		}

		protected override async Task<bool> NativeDisconnectAsync()
		{
			// Clears buffered input before the port closes; both calls tolerate a null driver.
			NativeClearInputBuffer();
			Com?.Close();
			return true;
		}

		private bool OpenPort()
		{
			// An already open port returns early without reapplying settings, so changed baud
			// rate, parity or stop bits take effect only after a disconnect.
			if (Com.IsOpen)
			{
				return true;
			}

			var adapter = SettingAdapter.Value;
			var baudrate = SettingBaudrate.Value;
			var parity = SettingParity.Value;
			var stopbits = SettingStopBits.Value;
			var bRes = Com.Open(adapter.Name, baudrate, parity, stopbits, 3000, 3000, false);
			if (!bRes)
			{
				// The failure is reported through ThrowMessage with false, and the false result
				// still propagates to NativeConnectAsync.
				ThrowMessage("Can't open channel of port adapter: " + adapter.Name, false);
			}

			return bRes;
		}

		protected override async Task NativeWriteAsync(byte[] data)
		{
			Com.WriteData(data);
		}

		protected override void NativeClearOutputBuffer()
		{
			Com?.ClearOutputBuffer();
		}

		protected override void NativeClearInputBuffer()
		{
			Com?.ClearInputBuffer();
		}

		#endregion Override Methods
	}
}
