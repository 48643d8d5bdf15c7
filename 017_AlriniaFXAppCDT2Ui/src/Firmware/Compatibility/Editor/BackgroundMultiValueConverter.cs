/*
 * Picks the background brush for an editor field from booleans supplied by a WPF multi-binding: a
 * last-validation-error flag, a show-validation-errors flag, a valid flag and an optional focus
 * flag. Valid values get light colours and invalid ones get reds. In both groups the show-errors
 * flag is checked before the last-error flag. ProvideValue returns the instance itself, so XAML
 * can use the converter inline without declaring a resource.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Alrinia.FX.App.CDT2.Ui.Common.Resources.Colors;
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    public class BackgroundMultiValueConverter : MarkupExtension, IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The first three values must be boxed bools. Any other value, including null, makes
            // these casts throw.
            var lastValidationError = (bool)values[0];
            var showValidationErrors = (bool)values[1];
            var isValid = (bool)values[2];
            var isFocused = false;
            // Focus is optional. With only three bindings it stays false, so a valid field with no
            // error flags shows LightGray.
            if(values.Length > 3)
            {
                isFocused = (bool)values[3];
            }

            if(isValid)
            {
                // Example: valid, show-errors false, last-error true gives AlriniaBrush, whatever
                // the focus value is.
                if(showValidationErrors)
                {
                    return Brushes.LightBlue;
                }
                else if(lastValidationError)
                {
                    return Alrinia.FX.App.CDT2.Ui.Common.Resources.Colors.ColorDefinitions.AlriniaBrush;
                }
                else if(isFocused)
                {
                    return Brushes.LightSkyBlue;
                }
                else
                {
                    return Brushes.LightGray;
                }
            }
            else
            {
                // Focus is not looked at for invalid values. They show IndianRed, Red or DarkRed.
                if(showValidationErrors)
                {
                    return Brushes.IndianRed;
                }
                else if (lastValidationError)
                {
                    return Brushes.Red;
                }
                else
                {
                    return Brushes.DarkRed;
                }
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
