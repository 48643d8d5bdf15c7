/*
 * Picks a column's DataTemplate from resources by its Settings value, e.g. "Text" looks up key
 * "TextColumnTemplate".
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    public class ColumnTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var column = item as Column;

            // The item must be a Column and the container a Control.
            return (DataTemplate)((Control)container).FindResource(column.Settings + "ColumnTemplate");
        }
    }
}
