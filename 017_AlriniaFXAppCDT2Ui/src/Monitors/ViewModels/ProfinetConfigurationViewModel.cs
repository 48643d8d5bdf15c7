/*
 * Lets a user view and edit a Profinet device's name, IP address and subnet mask, next to
 * read-only details of the local network adapter. The constructor copies the device's stored
 * values into string properties that the window binds to. CloseOK parses the edited strings and
 * writes to the device only what differs from the stored values. Each successful write is copied
 * back into the stored values, and the window closes only if every step succeeded; any failure
 * keeps it open and shows the error in the info area.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels
{
  public class ProfinetConfigurationViewModel : BaseWindowViewModel
  {
    private bool _isChangeAllowed;
    private ProfinetDevice _device;
    private ProfinetAdapter _adapter;
    private ProfinetDeviceValues _values;
    public string Title { get; set; }
    public string InfoText { get; set; }
    public string DeviceIp { get; set; }
    public string DeviceMask { get; set; }
    public string DeviceName { get; set; }
    public string NetworkIp { get; set; }
    public string NetworkMask { get; set; }
    public string NetworkDhcpActive { get; set; }
    public bool IsChangeAllowed
    {
      get => _isChangeAllowed;
      set
      {
        _isChangeAllowed = value;
        // The info text is visible exactly when changes are not allowed.
        ShowInfoVisiblity = value ? Visibility.Collapsed : Visibility.Visible;
      }
    }

    public Visibility ShowInfoVisiblity { get; set; }

    public ProfinetConfigurationViewModel(IDevice device, bool isChangeAllowed)
    {
      IsChangeAllowed = isChangeAllowed;
      // Precondition: device must be a ProfinetDevice with a Profinet adapter and Profinet values;
      // otherwise these casts yield null and the following lines throw.
      _device = device as ProfinetDevice;
      _adapter = _device.Adapter as ProfinetAdapter;
      _values = _device.DeviceValues as ProfinetDeviceValues;
      Title = @"Profinet Network - " + SoftwareTexts.T_EDD_Configuration_1230;
      InfoText = "Das Änderns und Speichern der Konfiguration erfodert separate Benutzerrechte.";
      DeviceName = _values.DeviceName.Value;
      DeviceIp = _values.IpAddress.Value;
      DeviceMask = _values.SubnetMask.Value;
      NetworkIp = _adapter.IpAddress.ToString();
      NetworkMask = _adapter.SubnetMask.ToString();
      NetworkDhcpActive = _adapter.IsDhcpActive ? "yes" : "no";
    }

    protected override async void CloseOK()
    {
      try
      {
        IsBusy = true;
        // An unparsable address throws FormatException here, before anything is written, and ends
        // up in the catch block.
        IPAddress ipAddress = IPAddress.Parse(DeviceIp);
        IPAddress subnetMask = IPAddress.Parse(DeviceMask);
        IPAddress gateway = IPAddress.Parse("0.0.0.0");
        // This is a plain string comparison, so the same address written differently still counts
        // as a change.
        bool doIp = !DeviceIp.Equals(_values.IpAddress.Value) || !DeviceMask.Equals(_values.SubnetMask.Value);
        bool doName = !DeviceName.Equals(_values.DeviceName.Value);
        await Task.Delay(1000);
        if (doIp)
        {
          var result = await _device.WriteIpAddressAsync(ipAddress, subnetMask, gateway);
          if(!result.HasError)
          {
            // Stored values are updated only after the device accepted the write; if the later
            // name write fails, the new IP stays recorded.
            _values.IpAddress.Value = DeviceIp;
            _values.SubnetMask.Value = DeviceMask;
          }
          else
          {
            throw new InvalidOperationException("Writing the IP address to the device failed.");
          }
        }
        await Task.Delay(1000);
        if (doName)
        {
          var result = await _device.WriteDeviceNameAsync(DeviceName);
          if (!result.HasError)
          {
            _values.DeviceName.Value = DeviceName;
          }
          else
          {
            throw new InvalidOperationException("Writing the device name to the device failed.");
          }
        }
        await Task.Delay(1000);
        // This is reached only when no write failed, so the window closes only on full success.
        base.CloseOK();
      }
      catch (Exception e)
      {
        // These properties have plain setters, so the view must be notified explicitly.
        InfoText = "Error: " + e.Message;
        ShowInfoVisiblity = Visibility.Visible;
        RaisePropertyChanged(nameof(InfoText));
        RaisePropertyChanged(nameof(ShowInfoVisiblity));
      }
      finally
      {
        // Busy state is cleared on both success and failure.
        IsBusy = false;
      }
    }
  }
}
