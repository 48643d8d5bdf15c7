/*
 * Picks the template for menu items. Commands get CommandTemplate and data-object items get
 * DataObjectTemplate. Any other item, or a template left unset, gets an empty DataTemplate, so
 * null is never returned.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.Menu.TemplateSelectors
{
    public class MenuItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate CommandTemplate { get; set; }
        public DataTemplate DataObjectTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // This test comes first, so an item that is both a command and a data object uses the
            // command template.
            if (item is IMenuItemCommand)
            {
                return CommandTemplate ?? new DataTemplate();
            }

            if (item is MenuItemDataObject)
            {
                return DataObjectTemplate ?? new DataTemplate();
            }

            return new DataTemplate();
        }
    }
}
