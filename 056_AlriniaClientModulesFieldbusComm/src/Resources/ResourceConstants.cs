/*
 * Holds the base name of the device description texts resource, without extension, and the default
 * language code.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription.Resources
{
    public static class ResourceConstants
    {
        public const string TextsReourceNameWithoutExtension = "DeviceDescription_Texts";
        public const string DefaultLangCode = "en";
    }
}
