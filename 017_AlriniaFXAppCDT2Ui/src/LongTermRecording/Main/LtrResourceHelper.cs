/*
 * Looks up entries in the long-term recording resource dictionary. The dictionary is loaded from
 * its pack URI on the first call and then kept in a static field for every later lookup.
 */
using System;
using System.Windows;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    public static class LtrResourceHelper
    {
        private static ResourceDictionary? _resources;

        public static object? GetResource(string resourceKey)
        {
            if (_resources is null)
            {
                _resources = new ResourceDictionary { Source = new Uri("pack://application:,,,/Alrinia.FX.App.CDT2.Ui;component/LongTermRecording/Resources/Resources.xaml", UriKind.RelativeOrAbsolute) };
            }

            // Any exception thrown by the lookup is shown in an error box and yields null, so
            // callers must handle a null result instead of a thrown error.
            try
            {
                return _resources[resourceKey];
            }
            catch (Exception exception)
            {
                MessageBoxEx.ShowError(exception);
            }

            return null;
        }
    }
}
