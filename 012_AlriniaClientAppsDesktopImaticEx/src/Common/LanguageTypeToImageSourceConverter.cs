using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common
{
    /// <summary>
    /// Gives the flag image shown beside a language. No flag art is shipped, so every language
    /// gets the same blank placeholder image.
    /// </summary>
    public class LanguageTypeToImageSourceConverter : IValueConverter
    {
        private static readonly BitmapFrame BlankFlag = CreateBlankFlag();

        public static ImageSource Convert(LanguageType languageType)
        {
            return BlankFlag;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is LanguageType languageType ? Convert(languageType) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A transparent 16 x 11 pixel image, the size of a small flag.
        /// </summary>
        private static BitmapFrame CreateBlankFlag()
        {
            const int width = 16;
            const int height = 11;
            var source = BitmapSource.Create(width, height, 96, 96, PixelFormats.Bgra32, null, new byte[width * height * 4], width * 4);
            var frame = BitmapFrame.Create(source);
            frame.Freeze();
            return frame;
        }
    }
}
