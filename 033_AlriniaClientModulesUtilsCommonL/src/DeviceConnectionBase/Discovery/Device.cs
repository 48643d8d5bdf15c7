namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery
{
    /// <summary>
    /// A device found by discovery: its display name, the address to connect to and its state in
    /// the search. The name may be replaced when a search learns a better one.
    /// </summary>
    public class Device
    {
        public Device(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; set; }

        public string Address { get; }

        public EDiscoveringStatus DiscoveringStatus { get; set; }
    }
}
