/*
 * Value formats that GattUuid.Info assigns and GattConvert.toString checks for Utf8.
 */
namespace Alrinia.FX.App.Common.CS2.Core.Bluetooth
{
    public enum GattFormatType
    {
        Unknown = 0x0000,
        Float = 0x0017,
        Utf8 = 0x0019,
        Temperature = 0x00F0
    }
}
