/*
 * Code-behind for the rule editor control. It hands the hosting window to the view model, toggles
 * rule parts on click, keeps the newly selected rule scrolled into view, and focuses version
 * editors that are empty.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

public partial class ProductVariantRulesControl
{
    public ProductVariantRulesControl()
    {
        InitializeComponent();
        // Both events are handled because Window.GetWindow returns null until the control sits in
        // a window, and the data context may not be set yet when the control loads.
        DataContextChanged += (_, _) => SetWindowToDataContext();
        Loaded += (_, _) => SetWindowToDataContext();

        ToggleButtonShowHideVersionsExpr.IsChecked = true;
        ToggleButtonShowHideTexts.IsChecked = true;
    }

    private void SetWindowToDataContext()
    {
        if (DataContext is not ProductVariantRulesViewModel viewModel)
            return;

        viewModel.View = Window.GetWindow(this);
    }

    private void RulePart_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        var rulePart = (FirmwareRulePart)((FrameworkElement)sender).DataContext;
        // Toggles the flag rather than setting it, so clicking a selected part deselects it.
        rulePart.IsSelected = !rulePart.IsSelected;
    }

    private void FirmwareRulesListBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (e.AddedItems.Count > 0)
        {
            ((ListBox)sender).ScrollIntoView(e.AddedItems[0]);
        }
    }

    private void VersionEdit_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue == null)
            return;

        var version = (FirmwareRulePartVersion)e.NewValue;
        var textBox = (DevExpress.Xpf.Editors.TextEdit)sender;
        // Focuses the editor when the version part it is given has empty text, so an empty version
        // is ready for typing.
        if (string.IsNullOrWhiteSpace(version.VersionString))
            textBox.Focus();
    }

    /// <summary>
    /// Handles editors whose data context was already set before they loaded.
    /// </summary>
    private void VersionEdit_OnLoaded(object sender, RoutedEventArgs e)
    {
        var textBox = (DevExpress.Xpf.Editors.TextEdit)sender;
        if (string.IsNullOrWhiteSpace(textBox.Text))
            textBox.Focus();
    }
}
