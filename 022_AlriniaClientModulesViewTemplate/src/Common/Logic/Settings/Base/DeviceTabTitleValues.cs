namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base
{
    /// <summary>
    /// What a device tab shows as its title (the Tag of the DeviceTabTitle setting's choices).
    /// </summary>
    public enum DeviceTabTitleValues
    {
        SerialNumber,
        TagKKS,
        DeviceName,
        SERIAL_NUMBER = SerialNumber,
        DEVICE_NAME = DeviceName
    }
}
