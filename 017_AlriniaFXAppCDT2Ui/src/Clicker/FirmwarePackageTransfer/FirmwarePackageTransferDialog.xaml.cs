using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.FirmwarePackageTransfer;

/// <summary>
/// Interaction logic for FirmwarePackageTransferDialog.xaml
/// </summary>
public partial class FirmwarePackageTransferDialog : CDT2WindowBase
{
    /// <summary>
    /// Code-behind for the firmware package transfer window.
    /// </summary>
    public FirmwarePackageTransferDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Keeps the view model's list of selected rows, which its commands read, in step with the grid.
    /// </summary>
    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var selected = ((FirmwarePackageTransferDialogViewModel)DataContext).SelectedFirmwarePackagesOnDevice;
        foreach (FirmwarePackageProxy item in e.RemovedItems) selected.Remove(item);
        foreach (FirmwarePackageProxy item in e.AddedItems) selected.Add(item);
    }
}
