/*
 * Returns true for a null binding value and false for any other value, so a view can react to an
 * unset property through a boolean binding. Converting back throws.
 */
#region Using Directives

using System;
using System.Globalization;
using System.Windows.Data;

#endregion

namespace Alrinia.FX.App.Common.WPF.Ui.Converter
{
    public class IsNullConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return true;

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
