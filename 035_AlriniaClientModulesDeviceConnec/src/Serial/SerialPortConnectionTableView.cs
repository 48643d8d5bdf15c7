using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Core.Native;
using System.Windows.Controls;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View.Serial
{
    /// <summary>
    /// Table view that keeps double-clicks on the baud rate dropdown from reaching the grid's row
    /// handling.
    /// </summary>
    public class SerialPortConnectionTableView : TableView
    {
        protected override void OnPreviewMouseDoubleClick(MouseButtonEventArgs e)
        {
            // Check if the original source is a child of the ComboBox
            var comboBox = LayoutHelper.FindLayoutOrVisualParentObject(e.OriginalSource as DependencyObject, el => 
                (el as ComboBox)?.Name == "BaudRatesComboBox") as ComboBox;

            // If the mouse is over the ComboBox, don't handle the event
            if (comboBox != null)
                return;
            
            // Only clicks outside the BaudRatesComboBox get the default row handling.
            base.OnPreviewMouseDoubleClick(e);
        }
        
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
        }
    }
}
