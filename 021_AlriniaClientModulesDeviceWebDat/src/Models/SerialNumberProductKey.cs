namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models
{
    /// <summary>
    /// The product code carried in a serial number (e.g. "D" or "AD") and the product it names.
    /// </summary>
    public class SerialNumberProductKey
    {
        public string Key { get; set; }

        public string Name { get; set; }

        public override string ToString() => Name ?? Key ?? string.Empty;
    }
}
