/*
 * Simulates a fieldbus adapter whose discovery yields hard-coded test devices instead of scanning
 * a bus. InternDiscoverDevices either returns one fixed device set once or, in free-run mode,
 * streams that set again and again. In free-run mode it also toggles simulated availability every
 * ten seconds and yields null between rounds. The device set depends on the parent fieldbus's
 * DemoFieldbusType, and each call builds fresh TestDevice instances flagged as found by discovery.
 * Each device carries an ident code that TestDevice later uses to answer data object reads.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Testbus
{
  public class TestAdapter : AdapterBase
  {
    #region Constructor

    /// <summary>
    /// Does not assign Settings; only the constructor taking a parent installs TestAdapterSettings.
    /// </summary>
    public TestAdapter()
    {
    }

    public TestAdapter(IFieldbus parent) : base(parent)
    {
      Settings = new TestAdapterSettings();
    }

    #endregion

    /// <summary>
    /// Both branches are lazy: nothing is built until the caller enumerates, and in free-run mode
    /// the sequence does not end until discovery is cancelled.
    /// </summary>
    protected override IEnumerable<IDevice> InternDiscoverDevices(bool freeRun = false)
    {
      if (freeRun)
        foreach (var device in DiscoverDevicesFreeRun())
          yield return device;
      else
        foreach (var device in GetDevices())
          yield return device;
    }

    // Discover without Device Scan
    private IEnumerable<IDevice> DiscoverDevicesFreeRun()
    {
      // Start of the current ten-second availability window.
      var dt1 = DateTime.Now;

      bool isAvailable = true;
      // Cancellation is only checked when the consumer asks for the next item, so the loop has no
      // delay of its own and runs as fast as it is enumerated.
      while (!DiscoveryIsCanceled)
      {
        var dt2 = DateTime.Now;
        // Example: enumeration starting at 0 s yields devices until about 10 s, then none until
        // about 20 s, then devices again, with each switch logged.
        if ((dt2 - dt1).TotalSeconds >= 10)
        {
          isAvailable = !isAvailable;
          dt1 = dt2;

          Logger.WriteInfo(this, $"Device Status changed: Available = {isAvailable}");
        }

        if (isAvailable)
          foreach (var device in GetDevices())
            yield return device;

        // Emitted on every pass, so a consumer sees one null after each full device set, and only
        // nulls while unavailable.
        yield return null; // null = no device found (0 bytes Telegram Received)
      }
    }

    // Create a set of test devices
    private List<TestDevice> GetDevices()
    {
      // Rebuilt on each call, so repeated discovery rounds produce new TestDevice objects rather
      // than reusing earlier ones.
      List<TestDevice> devices = [];

      // Any fieldbus type without a case here yields an empty list. The nested initializers set
      // IdentCode.Number on the existing DeviceValues object, and that number is what the PRM_1759
      // read switches on.
      switch (Fieldbus.DemoFieldbusType)
      {
        case FieldbusType.ModbusRtu:
          // The explicit 0 fills the constructor's identCode argument, which the other devices
          // leave at its default of 0; all of them take their ident code number from the
          // initializer.
          devices.Add(new TestDevice(this, "Device MBus 1", "01", 0) {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 1}}});

          devices.Add(new TestDevice(this, "Device MBus 2", "02") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 2}}});

          devices.Add(new TestDevice(this, "Device MBus 3", "03") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 14}}});

          // TIGRON
          devices.Add(new TestDevice(this, "Device MBus TIGRON", "04") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 15}}});

          // TIGRON Typ AMV/S
          // Safety Type special Profile
          devices.Add(new TestDevice(this, "Device MBus TIGRON Safety", "23") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 23}}});

          // iMatic Type
          devices.Add(new TestDevice(this, "Device MBus iMatic", "14") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 15}}});

          // Rotork Type
          devices.Add(new TestDevice(this, "Device MBus Rotork", "24") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 15}}});

          devices.Add(new TestDevice(this, "Device MBus 5", "05") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 0}}});

          // Pneumatic Multiport Valve
          devices.Add(new TestDevice(this, "Device MBus 6", "06") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 75}}});

          // Address 30 has no case in TestDevice.InternGetDeviceDescriptionInfo, so this device
          // gets variant 0.
          devices.Add(new TestDevice(this, "Device MBus AC 01.2 FL", "30") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 24}}});
          break;

        //---------------------Profibus ----------------------------------------

        case FieldbusType.Profibus:

          devices.Add(new TestDevice(this, "Device PBus 1", "01") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 1}}});
          // Address 91 is the one TestDevice maps to variant 3261 (DPV2), so this device shares
          // ident code 1 with PBus 1 but differs in description variant.
          devices.Add(new TestDevice(this, "Device PBus 1b", "91") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 1}}});

          // All Testdevices should be retrieved by discovery
          devices.Add(new TestDevice(this, "Device PBus 2", "02") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 2}}});

          devices.Add(new TestDevice(this, "Device PBus 3", "03") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 14}}});

          devices.Add(new TestDevice(this, "Device PBus 4", "04") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 15}}});

          devices.Add(new TestDevice(this, "Device PBus 5", "05") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 0}}});

          // Pneumatic Multiport Valve
          devices.Add(new TestDevice(this, "Device PBus 6", "06") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 75}}});
          break;

        //--------------- Profinet ------------------------------------------

        case FieldbusType.Profinet:

          // The Profinet set gains a sixth device at address 09 with ident code 222 only when
          // FieldbusSpecific reports a user test device description file.
          devices.Add(new TestDevice(this, "Device PNet 1", "01") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 1}}});

          devices.Add(new TestDevice(this, "Device PNet 2", "02") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 14}}});

          devices.Add(new TestDevice(this, "Device PNet 3", "03") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 15}}});

          devices.Add(new TestDevice(this, "Device PNet 4", "04") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 2}}});

          // TIGRON Typ AMV/S
          // Safety Type
          devices.Add(new TestDevice(this, "Device PNet TIGRON Safety", "05") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 23}}});

          // Only if the Testbus Device Descroption File is specified
          if (FieldbusSpecific.IsUserTestDeviceDecriptionFileAvailable)
            devices.Add(new TestDevice(this, "Device TestBus", "09") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 222}}});
          break;

        // ------------------  Ethernet/Ip --------------
        case FieldbusType.EthernetIp:
          devices.Add(new TestDevice(this, "Device ENip 1", "01") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 1}}});

          var d2 = new TestDevice(this, "Device ENip 2", "02") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 24}}};
          devices.Add(d2);

          // Ident code 99 has no case in TestDevice's PRM_1759 switch, so reads of that parameter
          // fall to the default text.
          var d3 = new TestDevice(this, "Device ENip 3", "03") {IsFoundByDiscovery = true, DeviceValues = {IdentCode = {Number = 99}}};
          devices.Add(d3);
          break;
      }

      return devices;
    }
  }
}
