/*
 * Supplies the shared ObjectDataProvider keyed "SoftwareTexts" that exposes localized texts. It
 * finds the provider through the current WPF Application's resources and caches it after the first
 * lookup. Culture changes refresh the provider so that bindings re-read the texts.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Data;

namespace Alrinia.Client.Modules.Localization.FX.Logic
{
	public class CultureResources
	{

		public SoftwareTexts GetResourceInstance()
		{
			return SoftwareTextsProvider.CreateTexts();
		}

		private static Uri TextsResourceDictionary => new Uri("pack://application:,,,/" + Assembly.GetExecutingAssembly().GetName().Name + ";component/TextsResourceDictionary.xaml", UriKind.RelativeOrAbsolute);

		private static ObjectDataProvider _resourceProvider;

		public static ObjectDataProvider ResourceProvider
		{
			get
			{
				Application app = System.Windows.Application.Current;
				if (app == null)
				{
					// With no running application, one is created and given the texts dictionary
					// so that FindResource has something to search.
					app = new Application();
					app.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = TextsResourceDictionary });
				}

				if (_resourceProvider == null)
				{
					try
					{
						_resourceProvider = (ObjectDataProvider)app.FindResource("SoftwareTexts");
					}
					catch
					{
						// If the key is not yet available, the dictionary is merged and the lookup
						// retried once. A second failure propagates to the caller.
						app.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = TextsResourceDictionary });
						_resourceProvider = (ObjectDataProvider)app.FindResource("SoftwareTexts");
					}
				}

				return _resourceProvider;
			}
		}

		internal static void ChangeCulture(CultureInfo culture)
		{
			ResourceProvider.Refresh();
		}
	}
}
