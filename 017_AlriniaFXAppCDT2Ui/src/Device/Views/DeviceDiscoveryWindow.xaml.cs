/*
 * Adds a context-menu copy action to the device grid. The text copied is the display text of the
 * cell that was right-clicked, so it is the formatted value shown in the cell, not the raw one.
 */
using System;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;

namespace Alrinia.FX.App.CDT2.Ui.Device.Views;

/// <summary>
/// Interaction logic for <see cref="DeviceDiscoveryWindow"/> class.
/// </summary>
public partial class DeviceDiscoveryWindow
    : CDT2WindowBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceDiscoveryWindow"/> class.
    /// </summary>
    public DeviceDiscoveryWindow()
    {
        this.InitializeComponent();
    }

    private void OnContextMenuCopyToClipboardClick(object sender, RoutedEventArgs e)
    {
        // The pattern match reads the row and column from the GridCellMenuInfo that the menu item
        // carries as its DataContext; a sender of any other shape does nothing.
        if (sender is BarButtonItem {DataContext: GridCellMenuInfo gridCellMenuInfo})
        {
            string value = this.GridControl.GetCellDisplayText(gridCellMenuInfo.Row.RowHandle.Value, gridCellMenuInfo.Column as GridColumn);

            if (value != null)
            {
                // Clipboard.SetText can throw, for example when another process holds the
                // clipboard. Such failures are shown as an error box instead of escaping the
                // handler.
                try
                {
                    Clipboard.SetText(value);

                    MessageBoxEx.ShowInfo(this, SoftwareTexts.T_Copied);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.ShowError(this, ex);
                }
            }
        }
    }
}
