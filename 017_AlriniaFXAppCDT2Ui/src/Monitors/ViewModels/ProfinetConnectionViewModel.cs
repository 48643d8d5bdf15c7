/*
 * Connection dialog for Profinet and EtherNet/IP adapters. When an adapter is selected and its
 * saved settings are AdapterSettings, the adapter's name, description, IP address, subnet mask and
 * DHCP state are copied into bindable properties. For Profinet adapters the driver info is copied
 * as well, shown as PcapVersion.
 */
using System.Net;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
  public class ProfinetConnectionViewModel : FieldbusConnectionViewModel
  {
    private string _name;
    private string _description;
    private bool _isDhcpActive;
    private IPAddress _ipAddress;
    private IPAddress _subnetMask;
    private string _pcapVersion;
    private AdapterSettings _adapterSettings;

    public string Name
    {
      get => _name;
      set => Set(ref _name, value);
    }

    public string Description
    {
      get => _description;
      set => Set(ref _description, value);
    }

    public bool IsDhcpActive
    {
      get => _isDhcpActive;
      set => Set(ref _isDhcpActive, value);
    }

    public IPAddress IpAddress
    {
      get => _ipAddress;
      set => Set(ref _ipAddress, value);
    }

    public IPAddress SubnetMask
    {
      get => _subnetMask;
      set => Set(ref _subnetMask, value);
    }

    public string PcapVersion
    {
      get => _pcapVersion;
      set => Set(ref _pcapVersion, value);
    }

    /// <summary>
    /// The base constructor may already call UpdatePropertiesBySetting, which works here because
    /// the override uses no state set in this constructor.
    /// </summary>
    public ProfinetConnectionViewModel(FbusSettings fbusSettings, string title) : base(fbusSettings, title)
    {
    }

    public ProfinetConnectionViewModel(FieldbusType fbusType, string title) : base(fbusType, title)
    {
    }

    protected override void UpdatePropertiesBySetting()
    {
      if (FbusSettings.AdapterSavedSettings != null)
      {
        // Other types of settings leave all the shown properties unchanged.
        _adapterSettings = FbusSettings.AdapterSavedSettings.Settings as AdapterSettings;
        if (_adapterSettings != null)
        {
          // EtherNet/IP is checked first and returns early, so PcapVersion keeps whatever value it
          // had before.
          EthernetIpAdapter adapterEthernetIp = SelectedAdapter as EthernetIpAdapter;
          if (adapterEthernetIp != null)
          {
            Name = adapterEthernetIp.Name;
            Description = adapterEthernetIp.Description;
            IpAddress = adapterEthernetIp.IpAddress;
            SubnetMask = adapterEthernetIp.SubnetMask;
            IsDhcpActive = adapterEthernetIp.IsDhcpActive;
            return;
          }

          ProfinetAdapter adapterProfinet = SelectedAdapter as ProfinetAdapter;
          if (adapterProfinet != null)
          {
            Name = adapterProfinet.Name;
            Description = adapterProfinet.Description;
            IpAddress = adapterProfinet.IpAddress;
            SubnetMask = adapterProfinet.SubnetMask;
            IsDhcpActive = adapterProfinet.IsDhcpActive;
            // The driver info is shown wrapped in parentheses.
            PcapVersion = "(" + adapterProfinet.Fieldbus.DriverInfo + ")";
          }
        }
      }
    }

    protected override void CloseOK()
    {
      // Nothing is added here; the base class saves the adapter settings and closes.
      base.CloseOK();
    }
  }
}
