/*
 * Builds a new I/O interface object for a connection kind, given either as a ConnectionType value
 * or as a text alias. The text overload lower-cases its input, maps aliases to enum values and
 * calls the enum overload. Every unmatched value throws ArgumentOutOfRangeException.
 */
#region Using Directives

using System;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.FX.App.Common.CS2.Core.Modbus;

#endregion Using Directives

namespace Alrinia.FX.App.Common.CS2.Core
{
	#region Class: IoInterfaceFactory

	public static class IoInterfaceFactory
	{
		public static IIoInterface Create(ConnectionType type)
		{
			// Each call builds a new instance; nothing is cached between calls.
			switch (type)
			{
				case ConnectionType.Bluetooth:
				case ConnectionType.BluetoothLE:
				case ConnectionType.BluetoothWt11:
				case ConnectionType.BluetoothClassic:
					// All four Bluetooth kinds pick the UWP-based class when the Windows 10 check
					// passes, otherwise the classic class. The check runs again on every call.
					return IsRequiredWindows10Version() ? new BluetoothInterfaceUwp() : new BluetoothInterface();

				case ConnectionType.Serial:
					return new ComInterface();

				case ConnectionType.Profibus:
					return new ProfibusInterface();

				case ConnectionType.Profinet:
					return new ProfinetInterface();

				case ConnectionType.EthernetIp:
					return new EthernetIpInterface();

				case ConnectionType.ModbusCom:
					return new ModbusComInterface();

				case ConnectionType.ModbusTcp:
					return new ModbusTcpInterface();

				case ConnectionType.TestConnection:
					return new TestInterface();

				case ConnectionType.SimaTunneling:
					return new ModbusSimaTunnelingInterface();

				// Enum values not listed above, including casts of undefined numbers, end here.
				default:
					throw new ArgumentOutOfRangeException(nameof(type), "Es wurde kein passendes 'CommInterface' ausgesucht.");
			}
		}

		private static bool IsRequiredWindows10Version()
		{
			return BluetoothInterfaceUwp.IsRequiredWindows10Version();
		}

		public static IIoInterface Create(string strType)
		{
			// ToLower makes matching case-insensitive, so "RS232" becomes "rs232" and maps to
			// Serial. A null strType throws here before any case is tried.
			switch (strType.ToLower())
			{
				case "bluetooth":
					return Create(ConnectionType.Bluetooth);
				case "serial":
				case "com":
				case "rs232":
					return Create(ConnectionType.Serial);
				case "profibus":
					return Create(ConnectionType.Profibus);

				case "modbuscom":
				case "modbusrtu":
				case "modbus":
					return Create(ConnectionType.ModbusCom);

				case "modbustcp":
					return Create(ConnectionType.ModbusTcp);

				case "sima":
					return Create(ConnectionType.SimaTunneling);

				case "test":
					return Create(ConnectionType.TestConnection);

				// Only the aliases above are accepted, so texts such as "profinet" or "ethernetip"
				// land here.
				default:
					throw new ArgumentOutOfRangeException(strType, "Es wurde kein passendes Kommunikations-Interface ausgesucht.");
			}
		}
	}

	#endregion Class: IoInterfaceFactory
}
