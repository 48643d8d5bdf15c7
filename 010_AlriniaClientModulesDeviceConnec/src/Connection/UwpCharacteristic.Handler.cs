namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection
{
    internal partial class UwpCharacteristic
    {
        /// <summary>
        /// Detaches the ValueChanged handler that the constructor registered, so no OnData is
        /// raised afterwards; calling it again has no effect.
        /// </summary>
        private void RemoveHandler()
        {
            _characteristics.Characteristic.ValueChanged -= CharacteristicOnValueChanged;
        }
    }
}
