using Alrinia.Common.Service.Renlanix.IO;

namespace Alrinia.FX.App.Common.CS2.Core
{
    /// <summary>
    /// Marks the Bluetooth I/O interfaces (classic and UWP), which IoInterfaceFactory hands out for
    /// every Bluetooth connection type.
    /// </summary>
    public interface IBluetoothInterface : IIoInterface
    {
    }
}
