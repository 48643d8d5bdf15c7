/*
 * Chooses the tree template for a HART command row: items that have a parent get
 * TreeViewChildTemplate, top-level items get TreeViewParentTemplate, both looked up as resources
 * from the container.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Main
{
    public class HartCmdDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var element = container as FrameworkElement;

            return (item as HartCmdTreeViewItem).IsChild ? element.FindResource("TreeViewChildTemplate") as DataTemplate : element.FindResource("TreeViewParentTemplate") as DataTemplate;
        }
    }
}
