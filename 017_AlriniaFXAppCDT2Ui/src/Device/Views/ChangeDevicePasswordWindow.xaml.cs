/*
 * Keeps three password boxes digit-only and moves focus between them by keyboard. Tab goes from
 * the old password to the first new one, then the second new one, then back to the old; Shift+Tab
 * goes the other way. Return moves forward from the first two boxes, and in the last box it runs
 * the view model's CloseOKCommand. The old password box gets focus once the window has loaded.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using JetBrains.Annotations;

namespace Alrinia.FX.App.CDT2.Ui.Device.Views;

/// <summary>
/// Interaction logic for <see cref="ChangeDevicePasswordWindow"/> class.
/// </summary>
public partial class ChangeDevicePasswordWindow
    : CDT2WindowBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ChangeDevicePasswordWindow"/> class.
    /// </summary>
    public ChangeDevicePasswordWindow()
    {
        this.InitializeComponent();

        this.Loaded += this.OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // The focus call is queued on the dispatcher rather than run inside the Loaded handler, so
        // it happens only after this handler has returned.
        this.Dispatcher.BeginInvoke(new Action(() =>
        {
            this.OldPasswordBox.Focus();
        }));
    }

    [UsedImplicitly]
    private void OldPasswordBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        switch (e.Key)
        {
            // The Shift+Tab guard must come before the plain Tab case, because a switch takes the
            // first case that matches and plain Tab would otherwise catch both.
            case Key.Tab when KeyboardHelper.IsShiftPressed():
                this.NewPasswordBox2.Focus();

                e.Handled = true;

                break;
            case Key.Tab:
                this.NewPasswordBox1.Focus();

                e.Handled = true;

                break;
            case Key.Return:
                this.NewPasswordBox1.Focus();

                e.Handled = true;

                break;
            // Backspace and Delete are left unhandled, so the box still gets them and the digits
            // already typed can be edited.
            case Key.Back:
            case Key.Delete:
                // Ignore
                break;
            default:
                // Any other key, such as letters, arrows or Space, is marked handled and so never
                // reaches the box unless IsNumber accepts it.
                e.Handled = !IsNumber(e.Key);

                break;
        }
    }

    private static bool IsNumber(Key key)
    {
        // Top-row digits are always accepted, but keypad digits only while NumLock is toggled on.
        // For example, NumPad5 with NumLock off returns false, so the key is suppressed.
        if ((key is >= Key.D0 and <= Key.D9) || (key is >= Key.NumPad0 and <= Key.NumPad9 &&
                                                 Keyboard.IsKeyToggled(Key.NumLock)))
        {
            return true;
        }

        return false;
    }

    [UsedImplicitly]
    private void NewPasswordBox1_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        switch (e.Key)
        {
            case Key.Tab when KeyboardHelper.IsShiftPressed():
                this.OldPasswordBox.Focus();

                e.Handled = true;

                break;
            case Key.Tab:
                this.NewPasswordBox2.Focus();

                e.Handled = true;

                break;
            case Key.Return:
                this.NewPasswordBox2.Focus();

                e.Handled = true;

                break;
            case Key.Back:
            case Key.Delete:
                // Ignore
                break;
            default:
                e.Handled = !IsNumber(e.Key);

                break;
        }
    }

    [UsedImplicitly]
    private void NewPasswordBox2_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        switch (e.Key)
        {
            case Key.Tab when KeyboardHelper.IsShiftPressed():
                this.NewPasswordBox1.Focus();

                e.Handled = true;

                break;
            case Key.Tab:
                this.OldPasswordBox.Focus();

                e.Handled = true;

                break;
            // If the DataContext is not a ChangeDevicePasswordWindowViewModel, Return skips this
            // case and falls to the default branch, where IsNumber returns false and the key is
            // swallowed.
            case Key.Return when this.DataContext is ChangeDevicePasswordWindowViewModel vm:
                vm.CloseOKCommand.Execute(null);

                e.Handled = true;

                break;
            case Key.Back:
            case Key.Delete:
                // Ignore
                break;
            default:
                e.Handled = !IsNumber(e.Key);

                break;
        }
    }
}
