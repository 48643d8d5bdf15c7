/*
 * Maps a bound value to display text. Null gives "Undefined" and a string passes through
 * unchanged. A DataType takes its description from DataTypeExtensionsRepository, and any other
 * enum member takes its Description attribute text; the conversion works one way only.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

using Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject;

using Alrinia.Common.Service.Renlanix.DataTypeConverter;
#endregion

namespace Alrinia.FX.App.Common.WPF.Ui.Converter
{
    public class EnumDescriptionConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return "Undefined";

            if (value is string)
                return value;

            if (value is DataType type1)
            {
                var actype = type1;
                return DataTypeExtensionsRepository.GetExtension(actype).Description;
            }

            // Values that are not enums throw here.
            Type type = value.GetType();
            // Convert Enum to corresponding string
            if (!type.IsEnum)
                throw new InvalidOperationException("Type isn't enum");

            object enumValue = Enum.Parse(type, value.ToString());

            // The value must name exactly one member that carries a Description attribute,
            // otherwise First or the [0] index throws. For ErrorClass.Module this returns
            // "Baugruppe".
            return
                ((DescriptionAttribute)
                 type.GetMember(enumValue.ToString()).First().
                     GetCustomAttributes(typeof(DescriptionAttribute), false)[0]).Description;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
