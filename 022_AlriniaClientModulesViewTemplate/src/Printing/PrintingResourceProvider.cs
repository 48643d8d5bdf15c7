/*
 * Loads the printing styles resource dictionary once, in the static constructor, and exposes it by
 * key for reading and replacing entries. If the loaded component is not a ResourceDictionary, the
 * constructor throws, and callers see a TypeInitializationException on first use.
 */
using System.Windows;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Printing
{
    public static class PrintingResourceProvider
    {
        private static readonly ResourceDictionary Dict;

        static PrintingResourceProvider()
        {
            Dict = Application.LoadComponent(new System.Uri("/Alrinia.Client.Modules.ViewTemplates.FX.View;component/Printing/Resources/Styles.xaml", System.UriKind.Relative)) as ResourceDictionary;
            if (Dict == null)
            {
                throw new ResourceReferenceKeyNotFoundException();
            }
        }

        public static object GetResource(string key)
        {
            return Dict[key];
        }

        public static void SetResource(string key, object value)
        {
            // Writes into the single shared dictionary, so every later GetResource call sees the
            // new value.
            Dict[key] = value;
        }
    }
}
