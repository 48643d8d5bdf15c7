/*
 * Password prompt that focuses its password box on load and submits through the view model's
 * CloseOKCommand when Return is pressed. The view model reference is cached whenever the
 * DataContext changes, so the key handler always uses the current context.
 */
using System.Windows;
using System.Windows.Input;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Device.Views;

/// <summary>
/// Interaction logic for <see cref="DeviceUserLevelWindow"/> class.
/// </summary>
public partial class DeviceUserLevelWindow
    : BaseWindow
{
    private DeviceUserLevelViewModel _vm;

    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceUserLevelWindow"/> class.
    /// </summary>
    public DeviceUserLevelWindow()
    {
        this.InitializeComponent();

        this.Loaded += this.OnLoaded;
        this.DataContextChanged += this.OnDataContextChanged;
    }
    
    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // The cast with "as" leaves _vm null when the new DataContext is of another type.
        this._vm = this.DataContext as DeviceUserLevelViewModel;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        this.PasswordBox.Focus();
    }

    private void PasswordBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key != Key.Return)
        {
            return;
        }

        // The command runs only when CanExecute allows it; otherwise Return does nothing here.
        // Other keys pass through unchanged.
        if (this._vm.CloseOKCommand.CanExecute(null))
        {
            this._vm.CloseOKCommand.Execute(null);
        }
    }
}
