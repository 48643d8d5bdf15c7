/*
 * Links the password window to its view model: a quit request closes the window, and a password
 * request copies the PasswordBox text into the view model's Password property at that moment.
 */
using Alrinia.Client.Modules.ViewTemplates.FX.View.Perforce.ViewModels;
using System;
using System.Windows;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Perforce.Views
{
    /// <summary>
    /// Interaction logic for PerforcePasswordWindow.xaml
    /// </summary>
    public partial class PerforcePasswordWindow : Window
    {
        private PerforcePasswordWindowViewModel _viewModel;

        public PerforcePasswordWindow()
        {
            InitializeComponent();
            this.Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= OnLoaded;
            _viewModel = this.DataContext as PerforcePasswordWindowViewModel;
            if (_viewModel != null)
            {
                _viewModel.QuitApplicationEvent += ViewModelOnQuitApplicationEvent;
                _viewModel.OnGetPasswordEvent += ViewModelOnGetPasswordEvent;
            }
        }

        private void ViewModelOnQuitApplicationEvent(object sender, EventArgs e)
        {
            Close();
        }

        private void ViewModelOnGetPasswordEvent(object sender, EventArgs e)
        {
            // This runs only through the handler attached in OnLoaded, so _viewModel is non-null
            // here; the box content is read at the time of each request.
            _viewModel.Password = PasswordBox.Password;
        }
    }
}
