/*
 * Maps each ConnectionType value to a fixed string used as a text identifier, where the two
 * Bluetooth kinds give plain names and the others give key-style ids. USB, CAN, ProfibusDPv1 and
 * any value with no branch throw ArgumentOutOfRangeException, so callers must only pass the
 * supported kinds.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View
{
    public static class ConnectionTypeExtensions
    {
        public static string GetTextId(this ConnectionType connectionType)
        {
            switch (connectionType)
            {
                case ConnectionType.Bluetooth:
                    return "Bluetooth";
                case ConnectionType.BluetoothLE:
                    return "Bluetooth LE";
                case ConnectionType.ProfibusDP:
                    return "T_ConnectDialog_Profibus_581";
                case ConnectionType.ModbusRTU:
                    return "T_ModbusRTU";
                case ConnectionType.ModbusTCP:
                    return "T_ModbusTCP";
                case ConnectionType.Serial:
                    return "T_Seriell";
                case ConnectionType.Infrared:
                    return "T_Infrared";
                case ConnectionType.USB:
                // These members exist in the enum but have no text, so they fail explicitly rather
                // than falling into the default branch.
                case ConnectionType.CAN:
                case ConnectionType.ProfibusDPv1:
                    throw new ArgumentOutOfRangeException(nameof(connectionType), connectionType, null);
                default:
                    // Undefined has no case label of its own and lands here, so it is the one
                    // value reaching default that returns text instead of throwing.
                    if (connectionType == ConnectionType.Undefined) return "Undefined";
                    throw new ArgumentOutOfRangeException(nameof(connectionType), connectionType, null);
            }
        }
    }
}
