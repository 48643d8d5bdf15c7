using System.Globalization;
using System.Windows.Media;
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Center.Parameterisation
{
    /// <summary>
    /// A language offered for printing, with the culture its texts are produced in.
    /// </summary>
    public class LanguageWrapper
    {
        public LanguageWrapper(LanguageType languageType, CultureInfo cultureInfo)
        {
            LanguageType = languageType;
            CultureInfo = cultureInfo;
        }

        public LanguageType LanguageType { get; }

        public CultureInfo CultureInfo { get; }

        /// <summary>
        /// The language's own name for itself.
        /// </summary>
        public string DisplayName => CultureInfo.NativeName;

        public ImageSource Image => LanguageTypeToImageSourceConverter.Convert(LanguageType);

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
