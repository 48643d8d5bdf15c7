/*
 * Adds WPF support to the shared localization service. On a culture change it refreshes the texts
 * provider, then publishes an XmlLanguage built from CurrentCulture. Change notification is raised
 * only when that value differs.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using System.Globalization;
using System.Windows.Markup;

namespace Alrinia.Client.Modules.Localization.FX.Logic
{

	public class LocalizationServiceFX : LocalizationService
	{

		/// <summary>
		/// The cast throws when Instance holds another LocalizationService type.
		/// </summary>
		public static LocalizationServiceFX FXInstance => (LocalizationServiceFX)Instance;

		private XmlLanguage _xmlLanguage;

		public XmlLanguage XmlLanguage
		{
			get
			{
				return _xmlLanguage;
			}
			set
			{
				if (value == _xmlLanguage)
				{ return; }
				_xmlLanguage = value;
				RaisePropertyChanged(nameof(XmlLanguage));
			}
		}

		protected override void ChangeCulture(CultureInfo culture)
		{
			CultureResources.ChangeCulture(culture);
			XmlLanguage = XmlLanguage.GetLanguage(CurrentCulture.IetfLanguageTag);
		}

	}

}
