/*
 * Drives the login window. Construction reads the shared settings and starts CheckCredentials,
 * which fills user name and password from stored credentials when auto-login is on, then clears
 * busy and raises CredentialsLoaded. OK calls the user view model's LoginAsync with a 15-second
 * token. On success it stores or blanks the credentials, writes the auto-login flag, sends a
 * statistics event and closes. On failure it keeps the cloud result, and for an unverified email
 * it remembers the user name so the resend command becomes available. Cancel sets a flag and
 * cancels the token, so a result that arrives later is discarded.
 */
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.FX.App.CDT2.Ui.Account.Models;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Account.Views;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Common.Statistics.Events;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Threading;
using System.Windows.Input;

namespace Alrinia.FX.App.CDT2.Ui.Account.ViewModels
{
    public class LoginWindowViewModel : BaseWindowViewModel, ICancelableBusy
    {
        #region Events

        /// <summary>
        /// Raised at the end of each path through CheckCredentials that does not throw, after
        /// IsBusy is cleared.
        /// </summary>
        public event EventHandler CredentialsLoaded;

        #endregion Events

        #region Private Fields

        private readonly UserViewModel _userViewModel;
        /// <summary>
        /// _cts is created fresh for each login and times out on its own. _cancelLogin is set by
        /// Cancel and read after LoginAsync returns.
        /// </summary>
        private CancellationTokenSource _cts;
        private bool _cancelLogin;

        private readonly OfflinePermissionService _offlinePermissionService;
        private readonly CDT2Settings _cdt2Settings;

        #endregion Private Fields

        #region Public Properties

        private string _userName;
        /// <summary>
        /// User name entered in view
        /// </summary>
        public string UserName
        {
            set
            {
                // Changing the name clears the unverified name, which hides the resend option
                // until another login reports an unverified email.
                Set(() => UserName, ref _userName, value);
                NotVerifiedUserName = null;
            }
            get { return _userName; }
        }

        private string _notVerifiedUserName;
        /// <summary>
        /// Defines User name that has a not verified Mail address.
        /// Isn't null than mail resend button is shown
        /// </summary>
        public string NotVerifiedUserName
        {
            private set
            {
                Set(() => NotVerifiedUserName, ref _notVerifiedUserName, value);
            }
            get { return _notVerifiedUserName; }
        }

        private string _password;
        /// <summary>
        /// Password entered in view
        /// </summary>
        public string Password
        {
            set
            {
                Set(() => Password, ref _password, value);
            }
            get { return _password; }
        }

        private bool _autoLogin;
        /// <summary>
        /// Defines if user wants to login automatically
        /// </summary>
        public bool AutoLogin
        {
            set { Set(() => AutoLogin, ref _autoLogin, value); }
            get { return _autoLogin; }
        }

        private ECloudResult _loginResult;
        /// <summary>
        /// Defines the error if login fails
        /// </summary>
        public ECloudResult LoginResult
        {
            set { Set(() => LoginResult, ref _loginResult, value); }
            get { return _loginResult; }
        }

        private GalaSoft.MvvmLight.CommandWpf.RelayCommand _cancelButtonCommand;
        /// <summary>
        /// Defines the ICommand for CancelButton
        /// </summary>
        public ICommand CancelButtonCommand
        {
            // Created on first access. It has no can-execute check, so it is always enabled.
            get { return _cancelButtonCommand ?? (_cancelButtonCommand = _cancelButtonCommand = new RelayCommand(Cancel)); }
        }

        /// <summary>
        /// Defines the button command if reset password is requested
        /// </summary>
        public RelayCommand ResetPasswordCommand { get; }

        /// <summary>
        /// Defines the Register Button
        /// </summary>
        public RelayCommand RegisterCommand { get; }

        /// <summary>
        /// Defines the ResendVerificationMailCommand
        /// </summary>
        public RelayCommand ResendVerificationMailCommand { get; }

        /// <summary>
        /// Defines if Cancelbutton should be visible
        /// </summary>
        public bool ShowCancelButton => true;

        /// <summary>
        /// Fixed values for ICancelableBusy: the cancel button is always shown, with the standard
        /// cancel text.
        /// </summary>
        public string CancelButtonTitle => SoftwareTexts.T_Cancel;
        #endregion Public Properties

        #region CTor

        /// <summary>
        /// CTor
        /// </summary>
        public LoginWindowViewModel(UserViewModel userViewModel)
        {
            _userViewModel = userViewModel;

            // The locator's settings instance is kept. It is reloaded and saved after a successful
            // login.
            var settings = ViewModelLocator.Instance.Settings;
            _offlinePermissionService = new OfflinePermissionService();
            _cdt2Settings = settings;

            //Commands
            ResetPasswordCommand = new RelayCommand(ResetPassword, () => !IsBusy);
            RegisterCommand = new RelayCommand(Register, () => !IsBusy);
            // Resend is enabled only while idle and after a login attempt has reported the current
            // user name as unverified.
            ResendVerificationMailCommand = new RelayCommand(ResendVerificationMail, () => !IsBusy && !string.IsNullOrEmpty(NotVerifiedUserName));

            //Set properties
            CheckCredentials();
        }

        #endregion CTor

        #region Overrides

        private void Register()
        {
            // Both dialogs open modally, owned by this view, with services taken from the user
            // view model.
            WindowHelper.ShowWindowModal(View, new AccountRegistrationWindow(), new AccountRegistrationWindowViewModel(_userViewModel.UserService));
        }

        private void ResetPassword()
        {
            WindowHelper.ShowWindowModal(View, new ResetPasswordWindow(), new ResetPasswordViewModel(_userViewModel.CloudUser));
        }

        private async void ResendVerificationMail()
        {
            IsBusy = true;

            try
            {
                // The resend goes through the cloud user, and NotVerifiedUserName is only put into
                // the message in place of the $USERNAME$ placeholder.
                await _userViewModel.CloudUser.ResendVerificationMailAsync(CancellationToken.None);

                MessageBoxEx.ShowInfo(View, SoftwareTexts.T_LoginDialog_ResendVerificationMailSuccessful.Replace("$USERNAME$", NotVerifiedUserName));
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(View, ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Cancels any running login before the window closes.
        /// </summary>
        protected override void CloseCancel()
        {
            Cancel();
            base.CloseCancel();
        }

        private void Cancel()
        {
            // The flag makes CloseOK ignore the login's result even if the login completes
            // successfully after cancelling.
            _cancelLogin = true;

            _cts?.Cancel();
        }

        #endregion Overrides

        #region Private Methods
        /// <summary>
        /// Checks for stored credentials, if found it will set the
        /// login.
        /// </summary>
        private async void CheckCredentials()
        {
            // Called from the constructor without awaiting. The window stays busy until
            // InvokeCredentialsLoaded runs. With auto-login off in the settings, stored
            // credentials are not loaded at all. Empty stored values leave the matching field
            // unchanged.
            IsBusy = true;

            if (_cdt2Settings.UserSettings.AutoLogin)
            {
                AutoLogin = true;
            }
            else
            {
                InvokeCredentialsLoaded();
                return;
            }

            //Get stored Credentials
            var credentials = await _offlinePermissionService.LoadCredentialsAsync();
            if (credentials == null)
            {
                InvokeCredentialsLoaded();
                return;
            }

            //Check username
            if (AutoLogin && !string.IsNullOrEmpty(credentials.UserName))
            {
                UserName = credentials.UserName;
            }

            //Check password
            if (AutoLogin && !string.IsNullOrEmpty(credentials.Password))
            {
                Password = credentials.Password;
            }

            InvokeCredentialsLoaded();
        }

        protected override bool CloseOKCanExecute()
        {
            // OK needs a non-empty password, but the user name is not checked here.
            return !IsBusy && !string.IsNullOrEmpty(Password);
        }

        protected override bool CloseCancelCanExecute()
        {
            return !IsBusy;
        }

        /// <summary>
        /// Gets called when CloseOk is executed
        /// </summary>
        protected override async void CloseOK()
        {
            // Resets state before each attempt. LoginResult stays UnknownError if the attempt is
            // cancelled.
            LoginResult = ECloudResult.UnknownError;
            NotVerifiedUserName = null;
            IsBusy = true;
            _cancelLogin = false;
            // This source cancels itself after 15000 ms, which bounds the login wait together with
            // the Cancel button.
            _cts = new CancellationTokenSource(15000);


            // Item1 is the success flag and Item2 the cloud result that is shown as LoginResult.
            var result = await _userViewModel.LoginAsync(View, UserName, Password, _cts.Token);

            if (!_cancelLogin && result.Item1)
            {
                //Remember Credentials if check box is checked
                if (AutoLogin)
                {
                    var credentials = new Credentials
                    {
                        UserName = UserName,
                        Password = Password
                    };

                    //Store Credentials
                    _offlinePermissionService.SaveCredentials(credentials);
                    _cdt2Settings.Reload();
                    _cdt2Settings.UserSettings.AutoLogin = AutoLogin;
                    _cdt2Settings.Save();
                }
                else
                {
                    _offlinePermissionService.SaveCredentials(new Credentials() { Password = string.Empty, UserName = string.Empty });
                    _cdt2Settings.Reload();
                    _cdt2Settings.UserSettings.AutoLogin = false;
                    _cdt2Settings.Save();
                }

                // The statistics event is sent only for logins that succeeded and were not
                // cancelled.
                AlriniaStatisticsLogger.SendEvent(new CloudLoginEvent(false, false));

                LoginResult = result.Item2;
                IsBusy = false;

                base.CloseOK();
            }
            else
            {
                IsBusy = false;

                // After a cancel, no result or unverified name is recorded.
                if (!_cancelLogin)
                {
                    LoginResult = result.Item2;
                    if (LoginResult == ECloudResult.EmailNotVerified)
                    {
                        NotVerifiedUserName = UserName;
                    }
                }

                // Makes WPF re-query CanExecute, so OK and resend reflect the cleared busy state
                // and the new NotVerifiedUserName.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Clears busy before raising the event, so handlers see the window as idle.
        /// </summary>
        protected virtual void InvokeCredentialsLoaded()
        {
            IsBusy = false;

            CredentialsLoaded?.Invoke(this, EventArgs.Empty);
        }
        #endregion Private Methods
    }
}
