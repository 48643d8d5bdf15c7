using Alrinia.Client.Modules.Utils.Common.Logic.Location;

namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models
{
    /// <summary>
    /// One row of a serial number list: TAG/KKS, serial number, name, order number, notes and location.
    /// </summary>
    public class SerialNumberListItem
    {
        public string KksNumber { get; set; }

        public SerialNumber SerialNumber { get; set; }

        public string Name { get; set; }

        public string OrderNumber { get; set; }

        public string Comment { get; set; }

        public Geolocation Geolocation { get; set; }
    }
}
