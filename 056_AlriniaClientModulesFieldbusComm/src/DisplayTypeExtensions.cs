/*
 * Adds IsMpv to DisplayType, true for the five MPV display types that ConvertDisplayMode can
 * return and false for every other value.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
    public static class DisplayTypeExtensions
    {
        public static bool IsMpv(this DisplayType displayType)
        {
            return displayType == DisplayType.MPV_Bits2
                        || displayType == DisplayType.MPV_Bits8
                        || displayType == DisplayType.MPV_Bits8Full
                        || displayType == DisplayType.MPV_Bits16
                        || displayType == DisplayType.MPV_Bits16Full;
        }
    }
}
