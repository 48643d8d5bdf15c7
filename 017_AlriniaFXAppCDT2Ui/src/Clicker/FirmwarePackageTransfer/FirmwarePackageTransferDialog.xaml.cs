/*
 * Code-behind for the firmware package transfer dialog window; its constructor only builds the
 * XAML-defined component tree.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.FirmwarePackageTransfer;

/// <summary>
/// Interaction logic for FirmwarePackageTransferDialog.xaml
/// </summary>
public partial class FirmwarePackageTransferDialog : CDT2WindowBase
{
    public FirmwarePackageTransferDialog()
    {
        InitializeComponent();
    }
}
