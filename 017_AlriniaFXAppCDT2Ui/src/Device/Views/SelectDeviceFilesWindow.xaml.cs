/*
 * Dialog window for selecting device files that hides its minimize and maximize buttons once it
 * has loaded.
 */
using System.Windows;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Device.Views
{
    /// <summary>
    /// Interaction logic for SelectDeviceFilesWindow.xaml
    /// </summary>
    public partial class SelectDeviceFilesWindow : CDT2WindowBase
    {
        public SelectDeviceFilesWindow()
        {
            InitializeComponent();

            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing makes the button hiding run only on the first Loaded event.
            Loaded -= OnLoaded;
            WindowHelper.HideMinimizeAndMaximizeButtons(this);
        }
    }
}
