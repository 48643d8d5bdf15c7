using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

/// <summary>
/// Interaction logic for DeviceTypeSelectionWindow.xaml
/// </summary>
public partial class DeviceTypeSelectionWindow : BaseWindow
{
    /// <summary>
    /// The window's content and bindings come from the XAML.
    /// </summary>
    public DeviceTypeSelectionWindow()
    {
        InitializeComponent();
    }
}
