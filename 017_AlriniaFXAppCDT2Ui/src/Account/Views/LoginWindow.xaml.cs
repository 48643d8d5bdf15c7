/*
 * Code-behind for the login window. It keeps the password box and the view model's Password in
 * step both ways, moves keyboard focus between the fields, and can start the login on its own.
 * Check runs on load when AutoLogin is off, and again each time the view model raises
 * CredentialsLoaded. It focuses the first empty field, and only when AutoLogin is on and both
 * fields are filled does it run CloseOKCommand. Opening and closing are each sent as a view usage
 * statistics event carrying the window's Guid, with true on load and false on close.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.Statistics.Enums;
using Alrinia.Common.Statistics.Events;
using Alrinia.FX.App.CDT2.Ui.Account.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;

namespace Alrinia.FX.App.CDT2.Ui.Account.Views
{
    /// <summary>
    /// Interaktionslogik für LoginWindow.xaml
    /// </summary>
    public partial class LoginWindow : CDT2WindowBase
    {
        private readonly LoginWindowViewModel _viewModel;

        public LoginWindow(LoginWindowViewModel viewModel)
        {
            this.InitializeComponent();

            this._viewModel = viewModel;
            this.Loaded += OnLoaded;
            this.Closed += OnClosed;

            // Together with PasswordBox_OnPasswordChanged, this handler syncs the password both
            // ways: view model changes go into the box, and typing goes into the view model.
            this._viewModel.PropertyChanged += this.VmOnPropertyChanged;
            this._viewModel.CredentialsLoaded += this.VmOnCredentialsLoaded;
        }

        private void OnClosed(object sender, EventArgs e)
        {
            AlriniaStatisticsLogger.SendEvent(
                new ViewUsageEvent(AlriniaView.ChildWindowLogin, base.Guid.ToString(), false));
        }

        private void VmOnCredentialsLoaded(object sender, EventArgs e)
        {
            Check();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // With AutoLogin on, Check is left to the CredentialsLoaded handler, so loading the
            // window alone never starts a login.
            if (!_viewModel.AutoLogin) Check();

            AlriniaStatisticsLogger.SendEvent(
                new ViewUsageEvent(AlriniaView.ChildWindowLogin, base.Guid.ToString(), true));
        }

        private void Check()
        {
            // The view model password is copied into the box first, so the box shows the same
            // value that the emptiness checks below test.
            this.CheckPasswordChange();
            if (string.IsNullOrEmpty(_viewModel.UserName))
            {
                this.UserNameBox.Focus();
                Keyboard.Focus(this.UserNameBox);
                return;
            }

            if (string.IsNullOrEmpty(_viewModel.Password))
            {
                this.PasswordBox.Focus();
                Keyboard.Focus(this.PasswordBox);
                return;
            }

            // Without AutoLogin, Check only places the focus, and the user must confirm with
            // Return or OK.
            if (!_viewModel.AutoLogin) return;

            this._viewModel.CloseOKCommand.Execute(null);
        }

        private void VmOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(_viewModel.Password)) return;

            this.CheckPasswordChange();
        }

        private void CheckPasswordChange()
        {
            // The comparison ends the echo. Setting the box raises PasswordChanged, which writes
            // the same text back to the view model, and the next PropertyChanged then finds both
            // values equal and writes nothing.
            if (this.PasswordBox.Password != _viewModel.Password) this.PasswordBox.Password = _viewModel.Password;
        }

        private void PasswordBox_OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            _viewModel.Password = this.PasswordBox.Password;
        }

        private void UserNameBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;

            // Pressing Return in the user name box moves to the password. If a password is already
            // there, it is selected so new typing replaces it.
            if (!string.IsNullOrEmpty(this.PasswordBox.Password))
            {
                this.PasswordBox.SelectAll();

                this.PasswordBox.Focus();
            }
            else
            {
                Keyboard.Focus(this.PasswordBox);
            }
        }

        private void PasswordBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;

            _viewModel.CloseOKCommand.Execute(null);
        }

        private void HyperlinkRegisterAccountNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // The link's absolute URI is handed to the shell so the system's default handler
                // opens it. Any failure is shown as an error box instead of escaping the event
                // handler.
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            }
            catch (System.Exception ex)
            {
                MessageBoxEx.ShowError(this, ex.Message);
            }

            // The event is marked handled even after a failure, so the hyperlink does not try its
            // own navigation as well.
            e.Handled = true;
        }
    }
}
