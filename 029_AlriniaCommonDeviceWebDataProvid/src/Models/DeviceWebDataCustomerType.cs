namespace Alrinia.Common.DeviceWebData.Provider.Models
{
    /// <summary>
    /// A customer or delivery address.
    /// </summary>
    public class DeviceWebDataCustomerType
    {
        public DeviceWebDataCustomerType(string no, string name, string street, string zip, string city, string country)
        {
            No = no;
            Name = name;
            Street = street;
            Zip = zip;
            City = city;
            Country = country;
        }

        public string No { get; }
        public string Name { get; }
        public string Street { get; }
        public string Zip { get; }
        public string City { get; }
        public string Country { get; }
    }
}
