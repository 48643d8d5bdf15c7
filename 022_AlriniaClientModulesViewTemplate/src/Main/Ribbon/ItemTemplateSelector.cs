/*
 * Picks the data template for a ribbon item from its runtime type; the templates are set as
 * properties, usually from XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Main.Ribbon
{
    public class ItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ItemButtonTemplate { get; set; }
        public DataTemplate ItemListTemplate { get; set; }
        public DataTemplate ItemToggleButtonTemplate { get; set; }
        public DataTemplate ItemSeparatorTemplate { get; set; }
        public DataTemplate ItemNumericTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Cases are tried top to bottom, so a subclass of ItemButton would get the button
            // template. Unmatched items and null go to the base, which returns null.
            return item switch
            {
                ItemButton _ => ItemButtonTemplate,
                ItemList _ => ItemListTemplate,
                ItemToggleButton _ => ItemToggleButtonTemplate,
                ItemSeparator _ => ItemSeparatorTemplate,
                ItemNumeric _ => ItemNumericTemplate,
                _ => base.SelectTemplate(item, container),
            };
        }
    }
}
