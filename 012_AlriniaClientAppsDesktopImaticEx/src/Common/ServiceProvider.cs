/*
 * Lazily created singleton whose private constructor builds the legal texts service once. Unlike
 * ImaticAppConfiguration, it uses no lock.
 */
using Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common.LegalTexts;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common
{
    public class ServiceProvider
    {
        private static ServiceProvider _instance;

        public static ServiceProvider Instance => _instance ?? (_instance = new ServiceProvider());

        public ImaticExplorerLegalTextsService LegalTextsService { get; }

        private ServiceProvider()
        {
            LegalTextsService = new ImaticExplorerLegalTextsService();
        }
    }
}
