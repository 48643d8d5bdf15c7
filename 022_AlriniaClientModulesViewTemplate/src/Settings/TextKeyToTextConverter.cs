using System;
using System.Globalization;
using System.Windows.Data;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Settings
{
    /// <summary>
    /// Shows a text key of a setting definition (NameKey, DescriptionKey) as its text in the
    /// current language.
    /// </summary>
    public class TextKeyToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            LocalizationService.Instance.GetText(value as string);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
