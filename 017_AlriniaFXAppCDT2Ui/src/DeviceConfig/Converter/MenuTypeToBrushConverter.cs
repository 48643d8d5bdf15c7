/*
 * Chooses a brush for a bound menu item. Items whose DataObject is a read-write parameter get lime
 * green. Everything else gets a solid brush built from ColorDefinitions.AlriniaColor.
 */
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.FX.App.CDT2.Ui.Common.Resources.Colors;
using System.Windows.Media;
using System;
using System.Globalization;
using System.Windows.Markup;
using System.Windows.Data;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Converter;

public class MenuTypeToBrushConverter : MarkupExtension, IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The nested property pattern fails for null, for values that are not MenuItemDataObject,
        // for a null DataObject and for any other DataObjectType, so each of these falls to the
        // default brush. That default brush is newly created on every call, while LimeGreen is the
        // shared system brush.
        if (value is not MenuItemDataObject { DataObject.DataObjectType: DataObjectType.ReadWriteParameter } item)
        {
            return new SolidColorBrush(ColorDefinitions.AlriniaColor);
        }

        return Brushes.LimeGreen;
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
