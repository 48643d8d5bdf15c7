/*
 * Holds discovered services and an operation mode; construction runs Clear, so each new profile
 * starts with no services in ReadFromDevice mode.
 */
using System.Collections.Generic;

namespace Alrinia.FX.App.Common.CS2.Core.Bluetooth
{
    public enum GattOperation { None, ReadFromDevice, ReadFromCache };

    public class GattProfile
    {
        public GattOperation OperationMode { get; set; }

        public List<GattService> Services { get; set; } = new List<GattService>();

        public GattProfile()
        {
            Clear();
        }

        public void Clear()
        {
            Services.Clear();
            OperationMode = GattOperation.ReadFromDevice;
        }
    }


}
