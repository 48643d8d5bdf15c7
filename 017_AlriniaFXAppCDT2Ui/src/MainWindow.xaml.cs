using System;
using System.Windows;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.FX.App.Common.Ui.UserControls.SplashScreen;

namespace Alrinia.FX.App.CDT2.Ui
{
    /// <summary>
    /// Main window of CDT2: hosts the main control, registers itself as ViewModelLocator.MainView
    /// and, once loaded, closes the splash screen and starts the main view model.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            ViewModelLocator.Instance.MainView = this;
            DataContext = ViewModelLocator.Instance.MainViewModel;

            Loaded += MainWindowOnLoaded;
        }

        /// <summary>
        /// async void because it is an event handler; a failing start is logged, the window stays open.
        /// </summary>
        private async void MainWindowOnLoaded(object sender, RoutedEventArgs e)
        {
            Loaded -= MainWindowOnLoaded;

            SplashScreenControllerSingleton.Instance.ViewModel.CloseSplash();
            Activate();

            try
            {
                await ViewModelLocator.Instance.MainViewModel.Init();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
    }
}
