/*
 * Backs the dialog for choosing a connected device. The list holds each device that has a physical
 * device and is connected, paired with its configuration panel if one exists, and it is rebuilt
 * whenever the main layout's device collection changes. With exactly one candidate that device is
 * preselected. Confirming requires a selection and, when a product type is required, warns if the
 * chosen device's type differs.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
  public class SelectPhysicalDeviceWindowViewModel : BaseWindowViewModel
  {
    private PhysicalDeviceWrapper _selectedDevice;

    public ObservableCollectionEx<PhysicalDeviceWrapper> PhysicalDevices { get; }

    /// <summary>
    /// Null or Unknown means any product type is accepted.
    /// </summary>
    public ProductType? SuitableProductType { get; set; }

    #region CTor

    public SelectPhysicalDeviceWindowViewModel()
    {
      PhysicalDevices = new ObservableCollectionEx<PhysicalDeviceWrapper>();
      LoadPhysicalDevicesWithConfiguration();

      ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.PhysicalDeviceViewModels.CollectionChanged += PhysicalDevicesOnCollectionChanged;
    }

    #endregion

    #region Events

    private void PhysicalDevicesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      // Clearing the selection first resets the old wrapper's IsSelected before the list is
      // emptied.
      SelectedDevice = null;
      PhysicalDevices.Clear();
      LoadPhysicalDevicesWithConfiguration();
    }

    #endregion

    #region Methods

    private void LoadPhysicalDevicesWithConfiguration()
    {
      var devices = ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.GetDevices();
      var physicalDevices = devices.Where(x => x.HasPhysicalDevice && x.PhysicalDeviceViewModel.IsConnected).Select(x => new PhysicalDeviceWrapper
      {
        PhysicalDeviceViewModel = x.PhysicalDeviceViewModel,
        DeviceConfigViewModel = x.Children.FirstOrDefault(child => child is DeviceConfig.ViewModels.DeviceConfigViewModel) as DeviceConfig.ViewModels.DeviceConfigViewModel
      }).ToList();


      PhysicalDevices.AddRange(physicalDevices);
      // Auto-select only for a single candidate; with zero or several, the user must choose.
      if(PhysicalDevices.Count == 1)
      {
        SelectedDevice = PhysicalDevices.FirstOrDefault();
      }
    }

    protected override void CloseOK()
    {
      if (SuitableProductType != null && SuitableProductType != ProductType.Unknown)
      {
        // CloseOKCanExecute ensures a device is selected when this runs.
        if (SuitableProductType.Value != SelectedDevice.PhysicalDeviceViewModel.ProductType)
        {
          // The placeholders get the required type's display name and the device's type's display
          // name; Cancel is the default, and only OK continues to close.
          if (MessageBoxEx.Show(
                Application.Current.MainWindow,
                SoftwareTexts.T_DeviceConfig_ActuatorConfigurationWithDifferentProductType.Replace("$CURRENT_CONFIGURATION$", SuitableProductType.Value.GetDisplayName()).Replace("$ACTUATOR_CONFIGURATION$", SelectedDevice.PhysicalDeviceViewModel.ProductType.GetDisplayName()),
                SoftwareTexts.T_Warning,
                MessageBoxButton.OKCancel,
                MessageBoxImage.Warning,
                MessageBoxResult.Cancel) != MessageBoxResult.OK)
          {
            return;
          }
        }
      }

      base.CloseOK();
    }

    protected override bool CloseOKCanExecute()
    {
      return SelectedDevice != null;
    }

    public PhysicalDeviceWrapper SelectedDevice
    {
      get => _selectedDevice;
      set
      {
        // The flag moves from the old wrapper to the new one, so at most one wrapper in the list
        // shows as selected.
        if (_selectedDevice != null)
        {
          _selectedDevice.IsSelected = false;
        }


        Set("SelectedDevice", ref _selectedDevice, value);

        if (_selectedDevice != null)
        {
          _selectedDevice.IsSelected = true;
        }
      }
    }
    #endregion
  }
}
