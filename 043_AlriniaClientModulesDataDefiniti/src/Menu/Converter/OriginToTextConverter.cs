/*
 * Maps an OriginOfValue to a localized display text from SoftwareTexts for a single-value WPF
 * binding. As a markup extension that returns itself, it can be written inline in XAML.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.Menu.Converter
{
    public class OriginToTextConverter : MarkupExtension, IValueConverter
    {
        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Null or non-OriginOfValue input is treated as NotInitialized, so it shows the
            // not-initialized text instead of nothing.
            var valueOriginOfValue = value as OriginOfValue? ?? OriginOfValue.NotInitialized;

            switch (valueOriginOfValue)
            {
                case OriginOfValue.NotInitialized:
                    return SoftwareTexts.T_OriginOfValueToTextConverter_NotInitialized;
                case OriginOfValue.Device:
                    return SoftwareTexts.DataObjectStatusDevice;
                case OriginOfValue.UserInput:
                    return SoftwareTexts.Convert_Benutzereingabe;
                case OriginOfValue.FileLoaded:
                    return SoftwareTexts.T_MenuStrip_File_82;
                case OriginOfValue.ErpOrPasSystem:
                    return SoftwareTexts.T_FirmwareSaveWindow_FromErpOrPas;
                case OriginOfValue.StandardValue:
                    return SoftwareTexts.T_BinaryFileConverter_StandardValue_3817;
            }

            // Reached only for an OriginOfValue outside the listed members, and the binding then
            // shows no text.
            return null;
        }

        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
