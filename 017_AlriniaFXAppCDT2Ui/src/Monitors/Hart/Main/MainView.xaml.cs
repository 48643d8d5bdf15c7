using System.Collections.Generic;
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;
using System.Windows.Controls.Primitives;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using ComboBox = System.Windows.Controls.ComboBox;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Main {
  /// <summary>
  ///   Interaction logic for MainView.xaml
  /// </summary>
  public partial class MainView : UserControl {
    public MainView() {
      InitializeComponent();
    }

    /// <summary>
    /// Sorts Identifier rows by their integer DataObjectId rather than by the shown value, so ids 2
    /// and 10 order as 2 before 10; any row that is not a UiDataObject throws.
    /// </summary>
    private void GridControl_OnCustomColumnSort(object sender, CustomColumnSortEventArgs e) {
      if (e.Column.FieldName == "Identifier") {
        var object1 = e.Source.GetRowByListIndex(e.ListSourceRowIndex1) as UiDataObject;
        var object2 = e.Source.GetRowByListIndex(e.ListSourceRowIndex2) as UiDataObject;
        if (object1 == null || object2 == null) {
          throw new System.InvalidOperationException("Unexpected Type or ObjectId null.");
        }

        e.Result = Comparer<int>.Default.Compare(object1.DataObjectId, object2.DataObjectId);
        e.Handled = true;
      }
    }

    private void ProcDataTableView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e) {
      ProcDataDropDown.IsOpen = false;
    }

    private void ParameterTableView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e) {
      ParameterDropDown.IsOpen = false;
    }

    private void Selector_OnSelectionChanged(object sender, SelectionChangedEventArgs e) {
    }

    private void DiscoveryDataGrid_OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e) {
      string header = e.Column.Header.ToString();
      // IsFound is hidden, and Status is made a star column so it fills the remaining width.
      if (header == "IsFound") {
        e.Cancel = true;
      } else if (header == "Address") {
        e.Column.Header = SoftwareTexts.T_ConnectDialog_Address_467;
      } else if (header == "Status") {
        e.Column.Header = SoftwareTexts.T_ConnectDialog_State_574;
        e.Column.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
      }
    }

    private void Discovery_OnSelectionChanged(object sender, SelectionChangedEventArgs e) {
      HartMainViewModel vm = this.DataContext as HartMainViewModel;
      if (vm != null && e.AddedItems != null && e.AddedItems.Count > 0) {
        // Only the first added item is passed on; a non-DeviceItem arrives as null.
        DeviceItem item = e.AddedItems[0] as DeviceItem;
        vm.DiscoveryOnSelectionChanged(item);
      }
    }

    private void DiscoveryTextbox_OnLostFocus(object sender, RoutedEventArgs e) {
      UpdateDeviceAddress(sender, true);
    }
    
    private void DeviceAddress_OnTextChanged(object sender, TextChangedEventArgs e) {
      UpdateDeviceAddress(sender, false);
    }

    private void DeviceAddress_OnLostFocus(object sender, RoutedEventArgs e) {
      UpdateDeviceAddress(sender, true);
    }

    private void UpdateDeviceAddress(object sender, bool focusLost) {
      if (!(sender is TextBox textBox)) {
        return;
      }

      string text = textBox.Text;
      // The carriage return is detected before stripping, because stripping removes it; Enter then
      // ends editing by clearing focus.
      bool newline = text.Contains("\r");
      // Keeps at most two digits, e.g. "1a23" becomes "123" then "12"; an empty box becomes "0"
      // only when focus is lost.
      text = Regex.Replace(textBox.Text, @"\D", "");
      if (focusLost && (text.Length == 0)) {
        text = "0";
      }
      if (text.Length > 2) {
        text = text.Substring(0, 2);
      }
      // Setting Text can raise TextChanged again, but that pass finds the text already clean.
      textBox.Text = text;

      if (newline) {
        Keyboard.ClearFocus();
      }
    }
  }
}
