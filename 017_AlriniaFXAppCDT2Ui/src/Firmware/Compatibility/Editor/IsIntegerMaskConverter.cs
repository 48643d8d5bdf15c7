/*
 * One-way XAML converter that yields true only for the IntegerIncluded and IntegerExcluded string
 * comparison operators. It returns false for every other operator and for any value that is not a
 * ComparisonOperatorString.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

public class IsIntegerMaskConverter : MarkupExtension, IValueConverter
{
    public override object ProvideValue(IServiceProvider serviceProvider) => this;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is ComparisonOperatorString comparisonOperatorString
            && comparisonOperatorString is ComparisonOperatorString.IntegerIncluded or ComparisonOperatorString.IntegerExcluded)
        {
            return true;
        }

        return false;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Only one-way bindings are supported, so converting back throws.
        throw new NotImplementedException();
    }
}
