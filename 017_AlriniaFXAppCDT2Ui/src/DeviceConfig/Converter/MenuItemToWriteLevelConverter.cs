/*
 * Converts a bound MenuItemDataObject into the WriteLevel of its DataObject. Any other value,
 * including null, becomes an empty string. ProvideValue returns the instance, so XAML can use it
 * inline as a markup extension without declaring a resource.
 */
using System;
using System.Globalization;
using System.Windows.Markup;
using System.Windows.Data;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Converter;

public class MenuItemToWriteLevelConverter : MarkupExtension, IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is MenuItemDataObject item)
        {
            return item.DataObject.WriteLevel;
        }

        return string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
