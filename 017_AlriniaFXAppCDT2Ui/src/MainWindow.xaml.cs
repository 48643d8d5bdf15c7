using System;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.FX.App.Common.Ui.UserControls.SplashScreen;

namespace Alrinia.FX.App.CDT2.Ui
{
    /// <summary>
    /// Main window of CDT2: hosts the main control, registers itself as ViewModelLocator.MainView
    /// and MainViewModel.MainView, passes its key presses to the main view model's key commands
    /// and, once loaded, closes the splash screen, asks for the terms of use and privacy policy,
    /// starts the main view model and checks for updates.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            ViewModelLocator.Instance.MainView = this;
            ViewModelLocator.Instance.MainViewModel.MainView = this;
            DataContext = ViewModelLocator.Instance.MainViewModel;

            PreviewKeyDown += MainWindowOnPreviewKeyDown;
            PreviewKeyUp += MainWindowOnPreviewKeyUp;
            Loaded += MainWindowOnLoaded;
        }

        private void MainWindowOnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            ViewModelLocator.Instance.MainViewModel.KeyDownCommand.Execute(e);
        }

        private void MainWindowOnPreviewKeyUp(object sender, KeyEventArgs e)
        {
            ViewModelLocator.Instance.MainViewModel.KeyUpCommand.Execute(e);
        }

        /// <summary>
        /// async void because it is an event handler; a failing start is logged, the window stays open.
        /// </summary>
        private async void MainWindowOnLoaded(object sender, RoutedEventArgs e)
        {
            Loaded -= MainWindowOnLoaded;

            SplashScreenControllerSingleton.Instance.ViewModel.CloseSplash();
            Activate();

            // The terms of use and privacy policy are asked for before the main view model starts; a
            // rejection ends the program (LegalTextsService queues the shutdown).
            if (!ViewModelLocator.Instance.LegalTextsService.CheckAcceptanceState(this))
            {
                return;
            }

            try
            {
                await ViewModelLocator.Instance.MainViewModel.Init();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            // The silent update check of the start (skipped when the user turned update checks off).
            ViewModelLocator.Instance.MainViewModel.AutoCheckForUpdates();
        }
    }
}
