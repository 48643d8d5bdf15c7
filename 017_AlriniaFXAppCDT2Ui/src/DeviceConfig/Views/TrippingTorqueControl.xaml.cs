using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;

/// <summary>
///     Interaction logic for TrippingTorqueControl.xaml
/// </summary>
public partial class TrippingTorqueControl
{
    /// <summary>
    /// Code-behind only builds the XAML; all behaviour lives in the markup and its bindings.
    /// </summary>
    public TrippingTorqueControl()
    {
        InitializeComponent();
    }
}
