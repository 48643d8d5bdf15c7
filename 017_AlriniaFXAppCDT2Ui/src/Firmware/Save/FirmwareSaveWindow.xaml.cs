/*
 * Code-behind for the firmware save window: it builds the XAML-defined content and closes the
 * already-loaded drop-down after a list selection.
 */
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Save;

/// <summary>
/// Interaction logic for FirmwareSaveWindow.xaml
/// </summary>
public partial class FirmwareSaveWindow
{
    public FirmwareSaveWindow()
    {
        InitializeComponent();
    }

    private void AlreadyLoadedListBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Any selection change, including one made in code, closes the popup.
        AlreadyLoadedDropDownButton.IsPopupOpen = false;
    }
}
