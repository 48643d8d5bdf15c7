/*
 * Ribbon page category that exposes a DeviceConfigViewModel dependency property and two click
 * handlers for bar buttons. Both handlers accept a click only when the button is enabled and
 * keyboard focus is in a TextBox whose DataContext is a SpinEdit, whose own DataContext is a
 * DataObjectRenlanix. If any check fails, the handler returns and nothing changes. Otherwise focus
 * is dropped, and the spin edit's Value binding is either pushed to its source or re-read from it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Ribbon;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views.Ribbon;

/// <summary>
///     Interaction logic for RibbonPageCategoryDeviceConfig.xaml
/// </summary>
public partial class RibbonPageCategoryDeviceConfig : RibbonPageCategory
{
    /// <summary>
    /// Registered with a null default, so the wrapper returns null until a binding or a setter
    /// assigns a view model.
    /// </summary>
    public static readonly DependencyProperty DeviceConfigViewModelProperty = DependencyProperty.Register(nameof(DeviceConfigViewModel), typeof(DeviceConfigViewModel), typeof(RibbonPageCategoryDeviceConfig), new PropertyMetadata(null));

    public DeviceConfigViewModel? DeviceConfigViewModel
    {
        get => (DeviceConfigViewModel)GetValue(DeviceConfigViewModelProperty);
        set => SetValue(DeviceConfigViewModelProperty, value);
    }

    public RibbonPageCategoryDeviceConfig()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Commits the value typed in the focused spin edit to its data object; only a spin edit bound
    /// to a DataObjectRenlanix qualifies.
    /// </summary>
    private void OnItemClickUpdateSource(object sender, ItemClickEventArgs e)
    {
        // The pattern also rejects any sender that is not a BarButtonItem, not only disabled
        // buttons.
        if (sender is not BarButtonItem {IsEnabled: true})
        {
            return;
        }

        // The value being typed sits in the focused TextBox, and its DataContext is the SpinEdit
        // that owns the binding.
        if (Keyboard.FocusedElement is not TextBox textBox)
        {
            return;
        }

        if (textBox.DataContext is not SpinEdit spinEdit)
        {
            return;
        }

        if (((FrameworkElement)spinEdit).DataContext is not DataObjectRenlanix)
        {
            return;
        }

        FocusHelper.RemoveFocus(textBox);
        Keyboard.ClearFocus();

        // GetBindingExpression gives null when Value is not bound, so the null-conditional call
        // then does nothing.
        var valueBinding = BindingOperations.GetBindingExpression(spinEdit, SpinEdit.ValueProperty);
        valueBinding?.UpdateSource();
    }

    /// <summary>
    /// Makes the same four checks as OnItemClickUpdateSource, but UpdateTarget copies the bound
    /// value back into the spin edit, replacing whatever was typed.
    /// </summary>
    private void OnItemClickUpdateTarget(object sender, ItemClickEventArgs e)
    {
        if (sender is not BarButtonItem {IsEnabled: true})
        {
            return;
        }

        if (Keyboard.FocusedElement is not TextBox textBox)
        {
            return;
        }

        if (textBox.DataContext is not SpinEdit spinEdit)
        {
            return;
        }

        if (((FrameworkElement)spinEdit).DataContext is not DataObjectRenlanix)
        {
            return;
        }

        FocusHelper.RemoveFocus(textBox);
        Keyboard.ClearFocus();

        var valueBinding = BindingOperations.GetBindingExpression(spinEdit, SpinEdit.ValueProperty);
        valueBinding?.UpdateTarget();
    }
}
