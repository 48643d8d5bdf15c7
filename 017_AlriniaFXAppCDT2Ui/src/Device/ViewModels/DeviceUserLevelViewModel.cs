/*
 * Runs the login dialog for one device user level, chosen from
 * DeviceAuthorizationService.AllDeviceUserLevels by its numeric value. While the view is open,
 * LoginPreCheckService is started, and the OK command is enabled only when it reports CanLogin, no
 * level timeout is pending and a password is entered. On OK, the level is checked against the
 * device switch position before LoginAsync is called, and the dialog closes only on success.
 * IsBusy follows the pre-check start and the service's LoginStarted and LoginCompleted events.
 * Handlers attached in the constructor are detached in OnViewClosing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.Common.Ui.Window.Base;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public class DeviceUserLevelViewModel : BaseWindowViewModel
    {
        private readonly DeviceAuthorizationService _deviceAuthorizationService;
        private string _password;
        private bool _loginFailed;
        private string _errorMessage;

        public DeviceUserLevel SelectedLevel { get; }

        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                // Any edit to the password clears an earlier failure flag, so the failure
                // indicator disappears as soon as the user starts retyping.
                LoginFailed = false;
            }
        }

        public bool LoginFailed
        {
            get => _loginFailed;
            set => Set(nameof(LoginFailed), ref _loginFailed, value);
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set => Set(nameof(ErrorMessage), ref _errorMessage, value);
        }

        public LoginPreCheckService LoginPreCheckService { get; }

        public DeviceUserLevelViewModel(DeviceAuthorizationService deviceAuthorizationService, byte selectedLevel)
        {
            _deviceAuthorizationService = deviceAuthorizationService;

            _deviceAuthorizationService.LoginStarted += DeviceAuthorizationServiceOnLoginStarted;
            _deviceAuthorizationService.LoginCompleted += DeviceAuthorizationServiceOnLoginCompleted;

            // The byte is matched against each level's UserLevel cast to int, so selectedLevel 3
            // picks the entry whose UserLevel is 3. FirstOrDefault yields the default value when
            // nothing matches.
            SelectedLevel = DeviceAuthorizationService.AllDeviceUserLevels.FirstOrDefault(x => (int)x.UserLevel == selectedLevel);

            LoginPreCheckService = new LoginPreCheckService(_deviceAuthorizationService);
            LoginPreCheckService.PropertyChanged += LoginPreCheckServiceOnPropertyChanged;

            LoginFailed = false;
        }

        private void LoginPreCheckServiceOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a CanLogin change matters here: it makes WPF re-query CanExecute so the OK
            // button picks up the new CloseOKCanExecute result.
            if (e.PropertyName == nameof(LoginPreCheckService.CanLogin))
            {
                System.Windows.Input.CommandManager.InvalidateRequerySuggested();
            }
        }

        protected override bool CloseOKCanExecute()
        {
            return !LoginPreCheckService.LevelTimeOutPending
                   && LoginPreCheckService.CanLogin
                   && !string.IsNullOrEmpty(Password);
        }

        protected override async void OnViewLoaded()
        {
            base.OnViewLoaded();

            // The view shows busy until the pre-check start completes.
            IsBusy = true;
            await LoginPreCheckService.StartAsync(SelectedLevel);
            IsBusy = false;
        }

        private void DeviceAuthorizationServiceOnLoginCompleted(object sender, EventArgs e)
        {
            IsBusy = false;
        }

        private void DeviceAuthorizationServiceOnLoginStarted(object sender, EventArgs e)
        {
            IsBusy = true;
        }

        protected override async void CloseOK()
        {
            // The switch position check runs before any login attempt. On rejection the message is
            // shown and the dialog stays open.
            if (!LoginPreCheckService.CheckUserLevelInCombinationWithSwitchPosition(_deviceAuthorizationService.SwitchPosition,
                SelectedLevel, out var errorMessage))
            {
                MessageBoxEx.ShowError(View, errorMessage);
                return;
            }

            // Any earlier failure state is cleared before a new attempt.
            LoginFailed = false;
            ErrorMessage = null;

            var result = await _deviceAuthorizationService.LoginAsync(SelectedLevel.UserLevel, Password);

            // A failed login keeps the dialog open and exposes the service's text as ErrorMessage.
            if (!result.Result)
            {
                LoginFailed = true;
                ErrorMessage = result.Text;
                return;
            }

            base.CloseOK();
        }

        protected override async Task<bool> OnViewClosing()
        {
            // Every subscription made in the constructor is removed before the pre-check is
            // stopped, and returning true lets the close continue.
            _deviceAuthorizationService.LoginStarted -= DeviceAuthorizationServiceOnLoginStarted;
            _deviceAuthorizationService.LoginCompleted -= DeviceAuthorizationServiceOnLoginCompleted;

            LoginPreCheckService.PropertyChanged -= LoginPreCheckServiceOnPropertyChanged;
            await LoginPreCheckService.StopAsync();
            return true;
        }
    }
}
