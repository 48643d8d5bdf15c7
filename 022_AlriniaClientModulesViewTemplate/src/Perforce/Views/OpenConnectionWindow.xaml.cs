/*
 * Closes the window when its view model raises QuitApplicationEvent, wiring this up once the
 * window has loaded and its DataContext is set.
 */
using Alrinia.Client.Modules.ViewTemplates.FX.View.Perforce.ViewModels;
using System;
using System.Windows;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Perforce.Views
{
    /// <summary>
    /// Interaction logic for OpenConnectionWindow.xaml
    /// </summary>
    public partial class OpenConnectionWindow : System.Windows.Window
    {
        private OpenConnectionWindowViewModel _viewModel;

        public OpenConnectionWindow()
        {
            InitializeComponent();
            this.Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= OnLoaded;
            // The view model is read only here, on the first Loaded; if DataContext is not an
            // OpenConnectionWindowViewModel, no handler is attached and quit requests never close
            // this window.
            _viewModel = this.DataContext as OpenConnectionWindowViewModel;
            if (_viewModel != null)
            {
                _viewModel.QuitApplicationEvent += ViewModelOnQuitApplicationEvent;
            }
        }

        private void ViewModelOnQuitApplicationEvent(object sender, EventArgs e)
        {
            Close();
        }
    }
}
