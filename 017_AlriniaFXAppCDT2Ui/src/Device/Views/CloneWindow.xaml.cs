using System.Windows;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Device.Views;

/// <summary>
/// Interaction logic for <see cref="CloneWindow"/>
/// </summary>
public partial class CloneWindow
    : BaseWindow
{
    private CloneWindowViewModel _vm;

    /// <summary>
    /// Initializes a new instance of the <see cref="CloneWindow"/> class.
    /// </summary>
    public CloneWindow()
    {
        this.InitializeComponent();

        this.Loaded += this.OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Set on Loaded, so the click handlers below assume the data context is a
        // CloneWindowViewModel by then; otherwise _vm is null.
        this._vm = this.DataContext as CloneWindowViewModel;
    }

    private void CloneSourceActuatorOnClick(object sender, RoutedEventArgs e)
    {
        // Page indexes are fixed positions in the wizard pages: 1 for cloning the source, 3 for
        // copying to the target.
        this._vm.SelectedPageIndex = 1;
    }

    private void CopyToTargetActuatorOnClick(object sender, RoutedEventArgs e)
    {
        this._vm.SelectedPageIndex = 3;
    }
}
