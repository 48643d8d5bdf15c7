/*
 * Picks ParameterSelectionTemplate for menu items whose data object is a Parameter. Every other
 * item, including non-menu items, gets a fresh empty DataTemplate.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views
{
    public class ParameterSelectionTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ParameterSelectionTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is MenuItemDataObject menuItemDataObject &&
                menuItemDataObject.DataObject.DataObjectType == DataObjectType.Parameter)
            {
                return ParameterSelectionTemplate;
            }

            // An empty template gives the item no visual content, and a new instance is created on
            // each call.
            return new DataTemplate();
        }
    }
}
