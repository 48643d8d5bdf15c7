/*
 * One-way XAML converter that shows the part editor only for expression, linked-rule and version
 * parts, and collapses it for any other value, including null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

public class RulePartEditorVisibleConverter : MarkupExtension, IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var hasEditor = value is FirmwareRulePartExpression or FirmwareRulePartLinkedRule or FirmwareRulePartVersion;

        return hasEditor ? Visibility.Visible : Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Converting back is not supported and throws.
        throw new NotImplementedException();
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
