/*
 * Runs one Profibus test pass from start to finish. It creates the interface and selects its first
 * adapter, discovers devices, and connects to the configured device or the first one found. It
 * then writes a fixed command frame, logs the reply and disconnects. Connect and disconnect finish
 * through interface events, so the handlers set AutoResetEvents that the Start methods wait on.
 * Init must run first, because every other step reads PbInterface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Common.DataDefinition;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Setting;
using Alrinia.FX.App.Common.CS2.Core.Profibus;
using Status = Alrinia.Client.Modules.Fieldbus.FX.Logic.Profibus.Api.Status;

namespace Alrinia.FX.App.Common.CS2.Core.Test
{
	/// <summary>
	/// Class started ProfibusInterface testing with Test data
	/// </summary>
	public class TestProfibus
	{
		/// <summary>
		/// Handlers call Set and the Start methods call WaitOne; being auto-reset, each Set
		/// releases one wait and then clears itself.
		/// </summary>
		private AutoResetEvent eventDiscoveryFinished = new AutoResetEvent(false);
		private AutoResetEvent eventConnected = new AutoResetEvent(false);
		private AutoResetEvent eventDisconnected = new AutoResetEvent(false);

		/// <summary>
		/// Standard Konstruktor
		/// </summary>
		public TestProfibus()
		{
			DEBUG.CurrentLevel = DEBUG.Level.Info;
		}

		/// <summary>
		/// Profibus starten
		/// </summary>
		/// <returns>ob funktioniert</returns>
		public async Task<bool> Start()
		{
			// Clears signals left from an earlier run, so a stale Set cannot let the waits below
			// pass early.
			eventDiscoveryFinished.Reset();
			eventConnected.Reset();
			eventDisconnected.Reset();

			Init();
			await Task.Delay(100);
			Open();
			await Task.Delay(100);
			// Discovery is awaited directly here, so the finished handler is called by hand only
			// to log the device list; this method never waits on eventDiscoveryFinished.
			await this.PbInterface.DiscoverDevicesAsync();
			this.OnDiscoveryFinished(null, null);
			if (!Connect()) return false;
			await Task.Delay(100);
			// WaitOne blocks, so it runs on a pool thread. OnConnected sets the event even after a
			// failed connect, so the run continues: TransferTestDataAsync then returns false, and
			// Disconnect returns false, so Start returns false.
			await Task.Run(() => eventConnected.WaitOne());
			await TransferTestDataAsync();
			await Task.Delay(100);
			if (!Disconnect()) return false;
			await Task.Delay(100);
			// Waits until OnDisconnected signals eventDisconnected.
			await Task.Run(() => eventDisconnected.WaitOne());

			return true;
		}

		/// <summary>
		/// Profibus starten
		/// </summary>
		/// <returns>ob funktioniert</returns>
		public async Task<bool> Start_Original()
		{
			eventDiscoveryFinished.Reset();
			eventConnected.Reset();
			eventDisconnected.Reset();

			Init();
			await Task.Delay(100);
			Open();
			await Task.Delay(100);
			// Discovery is event-driven here: StartDiscovery only attaches handlers, and the wait
			// below ends when DiscoveryFinished is raised.
			if (!StartDiscovery()) return false;
			await Task.Delay(100);
			await Task.Run(() => eventDiscoveryFinished.WaitOne());
			if (!Connect()) return false;
			await Task.Delay(100);
			await Task.Run(() => eventConnected.WaitOne());
			await TransferTestDataAsync();
			await Task.Delay(100);
			if (!Disconnect()) return false;
			await Task.Delay(100);
			await Task.Run(() => eventDisconnected.WaitOne());

			return true;
		}

		/// <summary>
		/// Variable für Profibus-Interface
		/// </summary>
		public ProfibusInterface PbInterface { get; set; }

		/// <summary>
		/// Softing Versions
		/// </summary>
		public SoftingVersions PbAdapter { get; set; }
		
		/// <summary>
		/// Einstellungen für Profibus
		/// </summary>
		public Settings PbSettings => this.PbInterface.Settings;

		/// <summary>
		/// Gefundene Geräte an Profibus
		/// </summary>
		public ICollection<Device> PbDevices => this.PbInterface?.CurrentAdapter?.Devices;

		/// <summary>
		/// Adress gesetztes Gerät
		/// </summary>
		public Device PbDevice => this.PbInterface.SettingDevice.Value;

		/// <summary>
		/// Profibus initialisieren
		/// </summary>
		/// <returns>Erfolg ja / nein</returns>
		public bool Init()
		{
			this.DebugWriteLine("--- Initialisierung ---");
			this.PbInterface = new ProfibusInterface();

			// ElementAt throws if the adapter list is empty.
			this.PbInterface.CurrentAdapter = this.PbInterface.Adapters.ElementAt(0);

			this.PbAdapter = this.PbInterface.GetSoftingVersions();
			// A null PbAdapter compares unequal to Ok, so the method returns false instead of
			// throwing.
			return PbAdapter?.Status == Status.Ok;
		}
		/// <summary>
		/// Interface auf Kanal öffnen
		/// </summary>
		/// <returns>Erfolg ja / nein</returns>
		public bool Open()
		{
			this.DebugWriteLine("--- Kanal Öffnen ---");
			// Nothing is opened here; the result only reports whether the interface is supported.
			return this.PbInterface.IsSupported;
		}
		/// <summary>
		/// Discovery starten 
		/// </summary>
		/// <returns>Erfolg ja / nein</returns>
		public bool StartDiscovery()
		{
			this.DebugWriteLine("--- Gerätesuche Starten ---");
			// Detaching before attaching keeps each handler attached once, even across repeated
			// calls.
			this.PbInterface.DiscoveryStarted -= OnDiscoveryStarted;
			this.PbInterface.DiscoveryFinished -= OnDiscoveryFinished;
			this.PbInterface.DeviceListChanged -= OnDeviceListChanged;
			this.PbInterface.DiscoveryStarted += OnDiscoveryStarted;
			this.PbInterface.DiscoveryFinished += OnDiscoveryFinished;
			this.PbInterface.DeviceListChanged += OnDeviceListChanged;
			return true;
		}

		private void OnDiscoveryStarted(object sender, EventArgs e)
		{
			DebugWriteLine("Discovery wurde gestartet ...");
		}
		private void OnDiscoveryFinished(object sender, EventArgs e)
		{
			DebugWriteLine("... Discovery wurde beendet.");
			// Ausgabe der gefundenen Geräte ...
			DebugWriteLine("Gefundene Geräte:");
			// Count is null when the interface, adapter or device list is missing, and null > 0 is
			// false, so that case also prints "Keine!".
			if (this.PbDevices?.Count > 0)
			{
				foreach (Device device in PbDevices)
				{
					DebugWriteLine("- Adresse = " + device.Address + ", Name = " + device.Name);
				}
			}
			else
			{
				DebugWriteLine("- Keine!");
			}
			eventDiscoveryFinished.Set();

		}
		private void OnDeviceListChanged(object sender, DeviceListChangedEventArgs e)
		{
			DebugWriteLine($"Geräteliste wurde aktualisisert: {e.Devices?.Count} Geräte.");
		}

		/// <summary>
		/// MasterInterface mit Profibus-Slave mit der eingestellten Adresse verbinden
		/// </summary>
		/// <returns>Erfolg ja / nein</returns>
		public bool Connect()
		{
			this.DebugWriteLine("--- Gerät Verbinden ---");
			// A device stored under "Device" takes priority. Otherwise the first discovered device
			// is used and written back, so later calls reuse it. With neither, the method returns
			// false before any handler is attached.
			var device = PbSettings.Get("Device").Value as Device;
			if (device == null)
			{
				device = PbDevices?.FirstOrDefault();
				if (device == null) return false;
				PbSettings.Set("Device", device);
			}

			this.PbInterface.Connecting -= OnConnecting;
			this.PbInterface.Connected -= OnConnected;
			this.PbInterface.Disconnecting -= OnDisconnecting;
			this.PbInterface.Disconnected -= OnDisconnected;
			this.PbInterface.Connecting += OnConnecting;
			this.PbInterface.Connected += OnConnected;
			this.PbInterface.Disconnecting += OnDisconnecting;
			this.PbInterface.Disconnected += OnDisconnected;

			// Not awaited; completion arrives through OnConnected, which is why callers wait on
			// eventConnected.
			this.PbInterface.ConnectAsync(null);
			return true;
		}

		/// <summary>
		/// MasterInterface vom Profibus-Slave mit der eingestellten Adresse trennen
		/// </summary>
		/// <returns>Erfolg ja / nein</returns>
		public bool Disconnect()
		{
			this.DebugWriteLine("--- Gerät Trennen ---");
			// When not connected, no Disconnected event follows, so Start returns before its wait
			// on eventDisconnected.
			if (!this.PbInterface.IsConnected) return false;
			this.PbInterface.Disconnect();
			return true;
		}
		private void OnConnecting(object sender, EventArgs e)
		{
			DebugWriteLine("Das Gerät wird verbunden ...");
		}
		private void OnConnected(object sender, DeviceEventArgs e)
		{
			// e.Error is only read when the device did not connect.
			string info = e.Device.IsConnected ? "verbunden." : "nicht verbunden (Fehler = " + e.Error.ToString() + ").";
			DebugWriteLine("...Gerät wurde " + info);
			eventConnected.Set();
		}
		private void OnDisconnecting(object sender, EventArgs e)
		{
			DebugWriteLine("Das gerät wird getrennt ...");
		}
		private void OnDisconnected(object sender, DeviceEventArgs e)
		{
			DebugWriteLine("...Gerät wurde getrennt.");
			eventDisconnected.Set();
		}
		/// <summary>
		/// Starten des Writes und Reads über den aktuell gesetzten Profibus-Kanal
		/// </summary>
		/// <returns>Erfolg ja / nein</returns>
		public async Task<bool> TransferTestDataAsync()
		{
			DebugWriteLine("--- Daten schreiben/lesen ---");
			if (!this.PbInterface.IsConnected) return false;

			// Header and command bytes go out together as one frame, and Size covers the whole
			// array.
			byte[] wb3 = new byte[] {
				0x01, 0x00, 0x08, 0x07, /* Header */
				0x11, 0x01, 0x01, 0x00, 0x00, 0x21, 0x00, 0x00, 0x00, 0x92, 0x63}; /* Command */
			var wd = new RawData() { Data = wb3, Offset = 0, Size = wb3.Length };
			await this.PbInterface.WriteAsync(wd);

			// The reply is only logged; a null result or null data is skipped, and the method
			// still returns true.
			var rd = await this.PbInterface.ReadAsync(-1, -1);
			if (rd != null && rd.Data != null)
			{
				int len = rd.Data.Length;
				DebugWriteLine($"Daten gelesen [{len}]: {BitConverter.ToString(rd.Data)}");
			}
			return true;
		}

		/// <summary>
		/// Debug-Ausgabe
		/// </summary>
		protected void DebugWriteLine(string msg, DEBUG.Level level = DEBUG.Level.Info)
		{
			// GetType gives the runtime type, so a derived class logs under its own name.
			IoLogger.Debug($"[{DateTime.Now:hh:mm:ss.fff}] " + this.GetType().Name + ": " + msg);
		}
	}
}
