namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models
{
    /// <summary>
    /// The code of the plant that built a device, as carried in its serial number, and the plant's
    /// name.
    /// </summary>
    public class SerialNumberPlantKey
    {
        public string Key { get; set; }

        public string Name { get; set; }

        public override string ToString() => Name ?? Key ?? string.Empty;
    }
}
