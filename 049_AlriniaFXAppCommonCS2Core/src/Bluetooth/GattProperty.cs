/*
 * Carries only an attribute handle; GattCharacteristic.Properties collects these.
 */
namespace Alrinia.FX.App.Common.CS2.Core.Bluetooth
{
    public class GattProperty
    {
        public ushort Handle;
    }
}
