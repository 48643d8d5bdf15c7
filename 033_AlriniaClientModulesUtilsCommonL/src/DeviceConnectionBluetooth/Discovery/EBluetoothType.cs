namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery
{
    /// <summary>
    /// Radio and stack through which a Bluetooth device was found. LE, LEOnly and LowEnergy name
    /// the same kind: an entry reached only through Bluetooth Low Energy.
    /// </summary>
    public enum EBluetoothType
    {
        Classic = 0,
        LE = 1,
        LEOnly = LE,
        LowEnergy = LE,
        /// <summary>Found through the classic (32feet) Bluetooth stack.</summary>
        ITH = 2
    }
}
