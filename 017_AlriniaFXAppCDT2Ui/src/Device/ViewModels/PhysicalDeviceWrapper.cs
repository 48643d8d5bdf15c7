/*
 * Pairs a device with its configuration panel for the selection list; IsSelected notifies through
 * Set so the view can mark the chosen row.
 */
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
  public class PhysicalDeviceWrapper : ViewModelBase
  {
    private bool _isSelected;

    public PhysicalDeviceViewModel PhysicalDeviceViewModel { get; set; }

    public DeviceConfigViewModel DeviceConfigViewModel { get; set; }

    public bool IsSelected
    {
      get => _isSelected;
      set => Set(ref _isSelected, value);
    }

  }
}
