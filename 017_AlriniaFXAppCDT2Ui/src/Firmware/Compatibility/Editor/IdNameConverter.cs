/*
 * Multi-binding converter that fills the ConverterParameter format string with the bound values.
 * Because it is a markup extension, XAML can use it inline, and it hands back itself as the
 * provided value.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

public class IdNameConverter : MarkupExtension, IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values == null)
            return null;

        // Unset bindings become empty strings, and nulls stay null, which string.Format also
        // renders as empty. For example, format {0} ({1}) with FWRULE_1 and Name gives FWRULE_1
        // (Name).
        var valuesWithoutNulls = values.Select(value => value == DependencyProperty.UnsetValue ? String.Empty : value?.ToString())
            .Cast<object>().ToArray();

        return string.Format((string)parameter, valuesWithoutNulls);
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
