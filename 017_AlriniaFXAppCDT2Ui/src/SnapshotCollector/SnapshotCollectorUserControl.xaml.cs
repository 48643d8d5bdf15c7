using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector;

/// <summary>
/// Interaction logic for SnapshotCollectorUserControl.xaml
/// </summary>
public partial class SnapshotCollectorUserControl : UserControl
{
    public SnapshotCollectorUserControl()
    {
        // Loads the XAML markup; the control has no other setup.
        InitializeComponent();
    }
}
