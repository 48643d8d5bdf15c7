namespace Alrinia.FX.App.Common.CS2.Core
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.Threading.Tasks;
	using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
	using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
	using Alrinia.Common.Service.Renlanix.IO;
	using Alrinia.Common.Service.Renlanix.Protocol;
	using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer.Utils;
	using Alrinia.Common.Service.Renlanix.Setting;
	using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

	/// <summary>
	/// Schnittstelle zu Profinet
	/// </summary>
	public class ProfinetInterface : FieldbusInterface
	{
		/// <summary>
		/// Fieldbus Management
		/// </summary>
		private IFieldbus _fieldbus;

		#region Instance (de/initialization)

		/// <summary>
		/// Default Constructor
		/// </summary>
		public ProfinetInterface()
		{
			// The base class reads this type for adapters created through CreateAdapter, so it is
			// set before anything else.
			this.ConnectionType = ConnectionType.Profinet;

			// Fieldbus und Ethernet Settings
			if (Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.UseStaticFieldbusLibraries)
			{
				// The static-library switch only picks which factory builds the Profinet UDR
				// fieldbus; both paths yield an IFieldbus kept for disposal.
				_fieldbus = Client.Modules.Fieldbus.Common.Logic.FieldbusFactory.Instance.Create(Client.Modules.Fieldbus.Common.Logic.Fieldbus.FieldbusType.Profinet); // Fieldbus Instanzieren
			}
			else
			{
				_fieldbus = Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.Create(Client.Modules.Fieldbus.Common.Logic.Fieldbus.FieldbusType.Profinet); // Fieldbus Instanzieren
			}

			// The base class reaches the bus through Fieldbus, while this class keeps its own
			// reference so NativeDispose can release it.
			this.Fieldbus = _fieldbus;
			// Caps the length of a tunnelled service telegram for this bus at 200.
			this.SettingTunnelingTelegrammLengthMax.Value = 200;

			// Prüfung ob Pcap-Library überhaupt aktuell vorhanden ist ....
			if (!_fieldbus.IsDriverValid)
			{
				// An invalid driver is only reported, not thrown, so construction still finishes;
				// NativeFindAdapters then returns an empty list.
				this.LastErrorMessage = "Pcap driver maybe missing (use one of www.win10pcap.org or www.winpcap.com) - " + _fieldbus.DriverInfo;
			}

			// Adapter im System erfassen ...
			this.FindAdapters();
		}

		#endregion

		/// <summary>
		/// Searches for compatible devices.
		/// </summary>
		/// <returns>
		/// List of found devices.
		/// </returns>
		protected override ICollection<Alrinia.Common.Service.Renlanix.IO.Adapter> NativeFindAdapters()
		{
			// This collection is returned but never filled; found adapters go straight into the
			// inherited Adapters collection.
			var adapters = new System.Collections.ObjectModel.Collection<Alrinia.Common.Service.Renlanix.IO.Adapter>();

			// Prüfung ob Pcap-Library aktuell vorhanden ist ....
			if (this._fieldbus == null || !this._fieldbus.IsDriverValid)
			{
				// Without a valid capture driver there is nothing to enumerate, so an empty list
				// is returned rather than an exception.
				return adapters;
			}

			// Adapter im System erfassen ...
			_fieldbus.UpdateAdapters();

			// Neue List-Objekte erzeugen ...
			foreach (IAdapter adapter in _fieldbus.Adapters)
			{
				var ifa = new Alrinia.Common.Service.Renlanix.IO.Adapter()
				{
					Name = adapter.Name,
					Description = adapter.Description,
					DriverAdapter = adapter,
					ConnectionType = ConnectionType.Profinet,
				};
				// Adds to the base Adapters collection, so a caller reading the return value
				// always sees an empty collection.
				Adapters.Add(ifa);
			}

			return adapters;
		}

		/// <summary>
		/// Erstellt ein Adapter-Objekt (Anwendung in der Unit-Test-Ansteuerung)
		/// </summary>
		/// <param name="name"> Name des Adapters (z.B. <![CDATA[USB0::0x0AAD::0x0137::110991]]>) </param>
		/// <returns> Adapter-Objekt </returns>
		public override Alrinia.Common.Service.Renlanix.IO.Adapter CreateAdapter(string name)
		{
			var adapter = new Alrinia.Common.Service.Renlanix.IO.Adapter()
			{
				Name = name,
				Description = "Network Interface",
				ConnectionType = this.ConnectionType
			};

			return adapter;
		}

		#region Native Methode

		/// <summary>
		/// Initializes device specific settings.
		/// </summary>
		protected override void NativeInitSettings()
		{
		}

		/// <summary>
		/// Releases all native resources.
		/// </summary>
		protected override void NativeDispose()
		{
			if (this._fieldbus != null)
			{
				this._fieldbus.Dispose();
				this._fieldbus = null;
			}
		}

		/// <summary>
		/// Suche nach Geräten die am ausgwählten Adapter sichtbar sind.
		/// </summary>
		/// <param name="addresses">notwendig, gibt keine freien Kanäle, hier bei Profinet aber ohne Wirkung</param>
		/// <returns>Async Call</returns>
		protected override async Task NativeDiscoverDevicesAsync(string[] addresses = null)
		{
			Exception errorDuringDiscovery = null;
			// The driver adapter is stored untyped on the base Adapter; anything other than a
			// fieldbus IAdapter makes discovery a silent no-op.
			var ifa = this.CurrentAdapter?.DriverAdapter as Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.IAdapter;
			if (ifa == null)
			{
				return;
			}

			try
			{
				// Normale Geräte im Netzwerk suchen ... 
				await ifa.DiscoverDevicesAsync();

				// Gefundene Geräte holen mit allen Ipreport-Werten ...
				var devices = ifa.GetDevices();

				// AddressList anfüllen ...
				if (devices.Count > 0)
				{
					// Each entry pairs the device address with a label like "(name) tag", where
					// the tag part is left out when the device tag is not valid.
					var systemAddressList = new List<(string addr, string info)>();
					foreach (Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.IDevice device in devices)
					{
						systemAddressList.Add((
							device.Address, 
							"(" + device.Name + ")" + (device.DeviceValues.DeviceTag.IsValid ? " " + device.DeviceValues.DeviceTag.Value : string.Empty)));
					}

					// Called only when at least one device answered, so an empty discovery leaves
					// the previous list untouched.
					this.HandleDeviceDiscoveryList(systemAddressList.ToArray());
				}
			}

			catch (Exception ex)
			{
				// The error is held and reported after the try block, so it reaches the user as a
				// message instead of faulting the task.
				errorDuringDiscovery = ex;
			}

			if (errorDuringDiscovery != null)
			{
				this.ThrowMessage(errorDuringDiscovery.Message, false);
			}
		}

		/// <inheritdoc />
		protected override async Task<bool> NativeStopDiscoverDevices()
		{
			var ifa = this.CurrentAdapter?.DriverAdapter as Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.IAdapter;
			if (ifa == null)
			{
				// False tells the caller that no discovery could be stopped because no fieldbus
				// adapter is selected.
				return false;
			}

			ifa.StopDeviceDiscovery();
			return true;
		}

		/// <summary>
		/// Verbindung zu Profinet via addr
		/// </summary>
		/// <param name="addr">Adresse des Busses</param>
		/// <param name="cancellationToken">Useless</param>
		/// <returns>Connectionstate</returns>
		protected override async Task<bool> NativeConnectAsync(string addr, CancellationToken cancellationToken)
		{
			// The address is only logged; the device comes from GetFbusDeviceAsync, not from this
			// argument.
			this.DebugWriteLine("***** Connect " + addr + " *****");
			var device = await this.GetFbusDeviceAsync();
			if (device == null)
			{
				return false;
			}

			// Connecting switches the device to acyclic exchange, which service telegrams and
			// parameter reads use.
			await device.ChangeCyclicStateAsync(CyclicState.AcyclicOnly);

			return true;
		}

		/// <summary>
		/// Trennt Profinet
		/// </summary>
		/// <returns>Connectionstate</returns>
		protected override async Task<bool> NativeDisconnectAsync()
		{
			if (!GetFbusDevice(out var device))
			{
				return false;
			}
			// Disconnecting turns cyclic exchange off entirely rather than returning to acyclic.
			await device.ChangeCyclicStateAsync(CyclicState.Off);

			return true;
		}

		/// <summary>
		/// Register via Profinet lesen
		/// -> Direkter Zugriff auf den Devices
		/// </summary>
		/// <param name="serviceDevice">Device, von dem die Register gelesen/geschrieben werden</param>
		/// <param name="registerAddr">Regitser-Adresse</param>
		/// <param name="registerTyp">Register-Typ</param>
		/// <returns>Byte-Array der Werte</returns>
		protected override byte[] NativeReadRegister(Device serviceDevice, int registerAddr, ModbusRegisterType registerTyp)
		{
			// Addresses above 10000 select the process data object; for example 10005 becomes 5,
			// but that value is then unused since the name is simply "PZD".
			var isPZD = registerAddr > 10000;
			if (isPZD) registerAddr -= 10000; ;

			// The register type argument plays no part; only the address picks the object to read.
			if (!GetFbusDevice(out var device))
			{
				throw new Exception("no device");
			}

			var name = isPZD ? "PZD" : "PRM_" + registerAddr;
			var read = device.ReadDataObjectAsync(name);
			// Blocks the calling thread until the asynchronous read finishes, because this
			// override must return synchronously.
			read.Wait();
			return read.Result.ResponseData;
		}

		#endregion

		/// <summary>
		/// Schreibt und Liest Daten von Profinet
		/// </summary>
		/// <param name="data">Daten, die geschrieben werden sollen</param>
		/// <returns>Async Call</returns>
		protected override async Task NativeWriteAsync(byte[] data)
		{
			Exception ex = null;
			try
			{
				if (!GetFbusDevice(out var device))
				{
					throw new Exception("no device");
				}
				var read = await device.WriteServiceTelegramAsync(data);

				// The response is copied into the input buffer before the error check, so the
				// caller's data reflects the reply even when it then throws.
				this.CopyToDataInput(read.ResponseData);

				read.ThrowIfError();
			}
			catch (Exception e)
			{
				ex = e;
			}

			if (ex != null)
			{
				// Any failure, including a missing device, is turned into a message rather than a
				// faulted task.
				this.ThrowMessage(ex.Message, true);
			}
		}
	}
}
