/*
 * Works like the description converter but reads the ShortDescription attribute. Null gives
 * "Undefined", strings pass through unchanged, any other value must be an enum, and the conversion
 * works one way only.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes;
#endregion

namespace Alrinia.FX.App.Common.WPF.Ui.Converter
{
    public class EnumShortDescriptionConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return "Undefined";

            if (value is string)
                return value;

            Type type = value.GetType();
            // Convert Enum to corresponding string
            if (!type.IsEnum)
                throw new InvalidOperationException("Type isn't enum");

            // Parsing the value's own name yields the same member again. That name then finds the
            // field whose ShortDescription supplies the text, and a member without that attribute
            // makes the [0] index throw.
            object returnValue = Enum.Parse(type, value.ToString());

            return
                ((ShortDescription)
                 type.GetMember(returnValue.ToString()).First().
                     GetCustomAttributes(typeof(ShortDescription), false)[0]).Description;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
