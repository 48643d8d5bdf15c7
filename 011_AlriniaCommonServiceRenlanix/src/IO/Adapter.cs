namespace Alrinia.Common.Service.Renlanix.IO
{
  using System;
  using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
  using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
  using System.Collections.Generic;
  using System.Linq;


  /// <summary>Adapter class for searching after devices.</summary>
  public sealed class Adapter
  {
    #region Events

    /// <summary>Occurs when a new device was found.</summary>
    public event EventHandler DiscoveringDevice;

    /// <summary>Occurs when a device was added to <see cref="Devices" /> list.</summary>
    public event EventHandler DeviceListChanged;

    /// <summary>Occurs when a device discovery procedure was  finished.</summary>
    public event EventHandler DiscoveryFinished;

    #endregion Events

    #region Properties

    /// <summary>Gets or sets the name of the adapter.</summary>
    /// <value>The name.</value>
    public string Name { get; set; }

    /// <summary>Gets or sets the description that identifies the object.</summary>
    /// <value>The description.</value>
    public string Description { get; set; }

    /// <summary>Gets or sets the MAC address of this device [XX:XX:XX:XX:XX:XX]</summary>
    /// <value>The address.</value>
    public string Address { get; set; }

    /// <summary>Gets or sets the type of the connection. See <see cref="ConnectionType"/>.</summary>
    /// <value>The type of the connection.</value>
    public ConnectionType ConnectionType { get; set; }

    /// <summary>Gets or sets list of all currently available <see cref="Device" />.</summary>
    /// <value>The devices.</value>
    public ICollection<Device> Devices { get; set; }

    /// <summary>Gets or sets list of all <see cref="Device" /> instances ever found.</summary>
    /// <value>The history devices.</value>
    public ICollection<Device> HistoryDevices { get; set; }

    /// <summary>Gets or sets the list of filtered devices which is the complete device list.</summary>
    public ICollection<string> DeviceAddressFilter { get; set; }

    /// <summary>Gets or sets a value indicating whether this <see cref="Adapter" /> is discovering.</summary>
    /// <value><c>true</c> if discovering; otherwise, <c>false</c>.</value>
    public bool IsDiscovering { get; set; }

    /// <summary>Gets or sets a value indicating whether this <see cref="Adapter" /> is a dummy.</summary>
    /// <value><c>true</c> if dummy; otherwise, <c>false</c>.</value>
    public bool IsDummy { get; set; }

    /// <summary>Gets or sets the driver adapter.</summary>
    /// <value>The driver adapter.</value>
    public object DriverAdapter { get; set; }

    #endregion Properties

    #region Methods

    /// <summary>Creates the event <see cref="DeviceListChanged" />.</summary>
    public void InvokeDeviceListChanged()
    {
      DeviceListChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Creates the event <see cref="DiscoveryFinished" />.</summary>
    public void InvokeDiscocoveryFinished()
    {
      DiscoveryFinished?.Invoke(this, EventArgs.Empty);
    }

    #endregion Methods

    #region Attributes

    /// <summary>
    /// Held only inside AddDevice and RemoveDevice.
    /// </summary>
    private object _lockDevices = new object();

    #endregion Attributes

    /// <summary>Initializes a new instance of the <see cref="Adapter" /> class.</summary>
    public Adapter()
    {
      // All constructors go through Init, so the three lists exist from construction on unless a
      // setter replaces them.
      Init(string.Empty, string.Empty);
    }

    /// <summary>Initializes a new instance of the <see cref="Adapter" /> class.</summary>
    /// <param name="name">The name.</param>
    public Adapter(string name)
    {
      Init(name, string.Empty);
    }

    /// <summary>Initializes a new instance of the <see cref="Adapter" /> class.</summary>
    /// <param name="name">The name.</param>
    /// <param name="description">The description.</param>
    public Adapter(string name, string description)
    {
      Init(name, description);
    }

    private void Init(string name, string description)
    {
      Name = name;
      Description = description;
      Devices = new List<Device>();
      HistoryDevices = new List<Device>();
      DeviceAddressFilter = new List<string>();
    }

    /// <summary>Gets the device with the given MAC address.</summary>
    /// <param name="address">The address.</param>
    /// <param name="deviceList">The device list which shall be looked up. <see cref="Devices">Devices</see> is used if not given.</param>
    /// <returns>The <see cref="Device">Device</see> object with the given address.</returns>
    public Device GetDevice(string address, ICollection<Device> deviceList = null)
    {
      // The optional list lets the same lookup run on HistoryDevices or any other list.
      if (deviceList == null)
        deviceList = Devices;

      // Matches on address only. If a classic and a low-energy entry share an address, whichever
      // comes first in the list is returned.
      return deviceList.FirstOrDefault(dev => dev.Address == address);
    }

    /// <summary>Gets all <see cref="Device"/> which matches the given MAC address ignoring the <see cref="Device.IsLowEnergy"/>.</summary>
    /// <param name="address">The MAC address.</param>
    /// <returns></returns>
    public IEnumerable<Device> GetAllDevices(string address)
    {
      // The query is deferred. It runs when enumerated, so it reflects list changes made after the
      // call.
      return from dev in Devices
             where dev.Address == address
             select dev;
    }

    /// <summary>Removes the device.</summary>
    /// <param name="device">The device.</param>
    /// <param name="deviceList">The device list.</param>
    public void RemoveDevice(Device device, ICollection<Device> deviceList = null)
    {
      if (deviceList == null)
        deviceList = Devices;

      lock (_lockDevices)
      {
        // Matches on address only and removes just the first hit. A second entry with the same
        // address, differing in IsLowEnergy, stays.
        var search = deviceList.FirstOrDefault(dev => dev.Address == device.Address);

        if (search != null)
          deviceList.Remove(search);
      }
    }

    /// <summary>Searches for the given <see cref="Device">Device</see>. It's added if the object isn't existing yet.</summary>
    /// <param name="device">The Device.</param>
    /// <param name="deviceList">The device list which shall be searched and be extended. It's added to <see cref="Devices">Devices</see> if not given.</param>
    /// <returns>
    ///   The existing or added <see cref="Device" />, <c>null</c> if no device is given.
    /// </returns>
    public Device AddDevice(Device device, ICollection<Device> deviceList = null)
    {
      if (device == null)
        return null;

      if (deviceList == null)
        deviceList = Devices;

      lock (_lockDevices)
      {
        // Address and IsLowEnergy together form the key, so one address can have two entries.
        var search = deviceList.FirstOrDefault(dev => dev.Address == device.Address && dev.IsLowEnergy == device.IsLowEnergy);

        if (search == null)
        {
          // Only a newly added device is stamped with this adapter and its connection type. An
          // existing entry keeps its own values.
          device.Adapter = this;
          device.ConnectionType = ConnectionType;
          deviceList.Add(device);
        }
        else
        {
          // The stored entry is updated in place, so references held elsewhere see the new state.
          // The passed-in instance is not stored.
          search.DiscoveringStatus = device.DiscoveringStatus;
          search.IsConnected = device.DiscoveringStatus == EDiscoveringStatus.Connected || device.IsConnected;//IsConnected should never be overriden from false to true while DiscoveringStatus is not 'Connected' because we get more ConnectedReceived messages than DisconnectedReceived messages
          search.IsSaved = device.IsSaved;
          search.IsFound = device.IsFound;

          // The stored name is replaced when it is empty, even by an empty name. A stored name
          // starting with "00:" is replaced only by a non-empty name.
          if (string.IsNullOrEmpty(search.Name) || ((!string.IsNullOrEmpty(search.Name) && search.Name.StartsWith("00:")) && !string.IsNullOrEmpty(device.Name)))
            search.Name = device.Name;

          // The caller gets back the stored instance, not the one passed in.
          device = search;
        }
      }

      return device;
    }

    /// <summary>Searches for the given <see cref="Device" /> by address.</summary>
    /// <param name="address">The address.</param>
    /// <param name="deviceList">The device list which shall be searched and be extended. It's added to <see cref="Adapter.Devices">Devices</see> if not given.</param>
    /// <returns>
    ///   The existing or newly created <see cref="Device" /> with the given address.
    /// </returns>
    public Device AddDevice(string address, ICollection<Device> deviceList = null)
    {
      // The lookup here ignores IsLowEnergy, so an existing entry of either kind is returned.
      var existingDevice = GetDevice(address, deviceList);

      if (existingDevice != null)
        return existingDevice;

      // The new device keeps the default IsLowEnergy.
      var device = new Device {  Address = address };
      AddDevice(device, deviceList);

      return device;
    }

    /// <summary>
    /// Scans again for the devices at this adapter. The discovery is run by the interface the
    /// adapter belongs to, not by the adapter, so the adapter alone finds no devices.
    /// </summary>
    public System.Threading.Tasks.Task<List<Device>> ScanForDevicesAsync()
    {
      return System.Threading.Tasks.Task.FromResult(new List<Device>());
    }

    /// <summary>Resets the device list entries.</summary>
    /// <param name="deviceList">The device list.</param>
    public void ResetDevices(ICollection<Device> deviceList = null)
    {
      if (deviceList == null)
        deviceList = Devices;

      // Entries are kept and only their flags are reset, so the next discovery updates the same
      // instances through AddDevice.
      foreach (var device in deviceList)
      {
        device.IsFound = false;
        device.IsSaved = false;
        device.DiscoveringStatus = EDiscoveringStatus.NotStarted;
      }
    }
  }
}
