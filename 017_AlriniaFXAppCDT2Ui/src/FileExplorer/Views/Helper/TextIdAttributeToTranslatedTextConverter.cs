/*
 * One-way converter that shows an enum value as localized text. It reads the TextIdAttribute on
 * the value and looks up that id in the shared LocalizationService instance.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.Views.Helper
{
    public class TextIdAttributeToTranslatedTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // targetType, parameter and culture are ignored; only the attribute's id drives the
            // lookup.
            var txtId = (value as Enum).GetAttributeOfType<TextIdAttribute>().TxtId;
            return LocalizationService.Instance.GetText(txtId);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
