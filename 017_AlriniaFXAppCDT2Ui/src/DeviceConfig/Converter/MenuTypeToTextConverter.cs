/*
 * Turns a menu item into the localized name of its kind (menu, command parameter, parameter,
 * process data or command) for one-way display bindings. Because it is also a MarkupExtension
 * whose ProvideValue returns itself, XAML can use it inline without declaring a resource. The type
 * checks run in order and the first match wins. A data object item that is neither Parameter nor
 * ProcessData falls through to the MenuItemCommand check. Null, non-menu values and unmatched
 * items give an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Menu.MenuItems;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Converter
{
    public class MenuTypeToTextConverter : System.Windows.Markup.MarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value is MenuItem)
            {
                MenuItem menuItem = value as MenuItem;

                if(menuItem is MenuItemFolder)
                {
                    return SoftwareTexts.T_DeviceConfig_Menu;
                }
                else if(menuItem is MenuItemCommandParameter)
                {
                    return SoftwareTexts.T_DeviceConfig_CommandParameter;
                }
                else if(menuItem is MenuItemDataObject)
                {
                    MenuItemDataObject menuItemDataObject = value as MenuItemDataObject;

                    // Only these two DataObjectType values give a text here. Any other value
                    // leaves this branch without returning.
                    if(menuItemDataObject.DataObject.DataObjectType == DataObjectType.Parameter)
                    {
                        return SoftwareTexts.T_DeviceConfig_Parameter;
                    }
                    else if(menuItemDataObject.DataObject.DataObjectType == DataObjectType.ProcessData)
                    {
                        return SoftwareTexts.T_DeviceConfig_ProcessData;
                    }

                }

                if(menuItem is MenuItemCommand)
                {
                    return SoftwareTexts.T_DeviceConfig_Command;
                }

            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws, so a two-way binding that writes back through this converter fails.
            throw new NotImplementedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
