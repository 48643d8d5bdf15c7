using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;

/// <summary>
///     Interaction logic for DeviceStatusControl.xaml
/// </summary>
public partial class DeviceStatusControl
{
    /// <summary>
    /// Code-behind only builds the XAML; content comes from bindings.
    /// </summary>
    public DeviceStatusControl()
    {
        InitializeComponent();
    }
}
