using System.Collections.Generic;

namespace Alrinia.Common.DeviceWebData.Provider.Models
{
    /// <summary>
    /// A service case to be opened in the CRM, with contact data and the serial numbers it concerns.
    /// </summary>
    public class DeviceWebDataCRMCase
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public ICollection<string> Serials { get; set; }
        public string Company { get; set; }
        public string ForeName { get; set; }
        public string Name { get; set; }
        public string Mail { get; set; }
        public string Street { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string CloudID { get; set; }
        public string ContactID { get; set; }
        public string CustomerID { get; set; }
    }
}
