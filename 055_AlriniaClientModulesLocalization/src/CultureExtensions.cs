/*
 * Converts a CultureInfo to a WPF XmlLanguage, mapping a culture with LCID 127 to "de" and any
 * other culture to its IETF tag.
 */
using System.Windows.Markup;
using System.Globalization;

namespace Alrinia.Client.Modules.Localization.FX.Logic
{
	public static class CultureExtensions
	{

		public static XmlLanguage GetXmlLanguage(this CultureInfo culture)
		{
			return XmlLanguage.GetLanguage(culture.LCID == 127 ? "de" : culture.IetfLanguageTag);
		}

	}

}
