/*
 * Picks the dock template per item: FieldbusMonitorDevice items get DocumentPanelTemplate, and
 * every other item, including null, gets LayoutPanelTemplate.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.ViewModels.Selector
{
    public class DockItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LayoutPanelTemplate { get; set; }
        public DataTemplate DocumentPanelTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is FieldbusMonitorDevice)
                return DocumentPanelTemplate;
            else
                return LayoutPanelTemplate;
        }
    }
}
