using System;
using System.Windows;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;

namespace Alrinia.FX.App.CDT2.Ui.Monitors.Common
{
    /// <summary>
    /// Loads the fieldbus monitor resource dictionary once, on first use, and then reuses the
    /// cached copy.
    /// </summary>
    public static class MonitorResourceHelper
    {
        private static ResourceDictionary _resources;

        public static object GetResource(string resourceKey)
        {
            _resources ??= new ResourceDictionary
            {
                Source = new Uri(
                    "pack://application:,,,/Alrinia.FX.App.CDT2.Ui;component/Monitors/Resources/Resources.xaml",
                    UriKind.RelativeOrAbsolute)
            };

            // For a missing or failing key, the error is shown and null is returned, so callers
            // must handle null.
            try
            {
                return _resources[resourceKey];
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(ex);
            }

            return null;
        }
    }
}
