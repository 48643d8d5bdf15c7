/*
 * Builds a new list of the connection types offered as choices, pairing each ConnectionType value
 * with a TranslatableString that carries its display text or lookup key. Create takes no input and
 * reads no state, so every call returns the same eight entries in a new list instance.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using System.Collections.Generic;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services
{
    /// <summary>
    /// Static class to provide a list of connection types.
    /// </summary>
    public static class ConnectionTypesFactory
    {
        /// <summary>
        /// Creates a list of possible connection types.
        /// </summary>
        public static IList<TranslatableValueDisplayItem<ConnectionType>> Create()
        {
            // Entries are returned in the order written here, so that order is the order the
            // choices come out in. Because the list is created on every call, a caller can add,
            // remove or reorder entries without affecting other callers. The string arguments are
            // passed to TranslatableString exactly as they stand.
            return new List<TranslatableValueDisplayItem<ConnectionType>>()
            {
                new TranslatableValueDisplayItem<ConnectionType>(ConnectionType.Bluetooth, new TranslatableString("Bluetooth")),
                new TranslatableValueDisplayItem<ConnectionType>(ConnectionType.ModbusRTU, new TranslatableString("T_ModbusRTU")),
                new TranslatableValueDisplayItem<ConnectionType>(ConnectionType.ModbusTCP, new TranslatableString("T_ModbusTCP")),
                new TranslatableValueDisplayItem<ConnectionType>(ConnectionType.Serial, new TranslatableString("T_Seriell")),
                new TranslatableValueDisplayItem<ConnectionType>(ConnectionType.SimaTunneling, new TranslatableString("T_Sima_Tunneling_Com")),
                new TranslatableValueDisplayItem<ConnectionType>(ConnectionType.Profibus, new TranslatableString("T_ConnectDialog_Profibus_581")),
                new TranslatableValueDisplayItem<ConnectionType>(ConnectionType.Profinet, new TranslatableString("T_PhysicalDeviceViewModel_UpdateFirmwareFilesFileInfos_Profinet")),
                new TranslatableValueDisplayItem<ConnectionType>(ConnectionType.EthernetIp, new TranslatableString("T_Fieldbus_EthernetIp"))
            };
        }
    }
}
