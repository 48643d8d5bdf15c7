/*
 * Tracks the signed-in cloud user for a WPF UI, turns login outcomes into messages, and switches
 * the permission state between online rights, an offline license and a not-logged-in state. Init
 * attaches handlers for user data, user rights and connection changes, and those handlers keep
 * UserName, IsLoggedIn and the permissions current. The login command opens a modal dialog that
 * receives this view model. LoginAsync falls back to offline permissions when a login fails for
 * connectivity or server reasons. When the connection returns, an auto-login with stored
 * credentials is attempted if enabled, otherwise the login dialog opens. Writes to the AutoLogin
 * setting reload the settings first and save them afterwards.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.Client.Modules.Core.Common.Logic.Base.InternetConnection;
using Alrinia.Client.Modules.Cloud.Common.Logic.User;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Models;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.Cloud.Provider.Enums;
using Alrinia.Common.Statistics.Events;
using Alrinia.FX.App.CDT2.Ui.Account.Models;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Account.Views;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Account.ViewModels
{
    /// <summary>
    /// Constructing an instance does not subscribe to anything, so UserName, IsLoggedIn and the
    /// permissions stay at their defaults until Init has been called.
    /// </summary>
    public class UserViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Makes Init run once, because subscribing twice would run every handler twice per event.
        /// </summary>
        private bool _initialized;
        private readonly CDT2Settings _settings;
        private string _userName;
        private bool _isLoggedIn;
        private bool _loginInProgress;

        private RelayCommand _loginCommand;
        private RelayCommand _logoutCommand;
        private RelayCommand _changePasswordCommand;
        private RelayCommand _showUserProfileCommand;
        
        /// <summary>
        /// Built in the constructor from the same CloudUser object that UserService exposes, so
        /// permission changes and user events refer to one user.
        /// </summary>
        public PermissionService PermissionService { get; }

        /// <summary>
        /// Each of these three properties falls back to an empty string when there is no user or no
        /// user data, so bindings show blank text instead of null.
        /// </summary>
        public string GivenName => CloudUser?.UserData?.GivenName ?? "";
        public string Surname => CloudUser?.UserData?.Surname ?? "";
        public string Email => CloudUser?.UserData?.Email ?? "";

        /// <summary>
        /// Only the user-data handler and SetOfflineStateWithMessages assign this property, which
        /// is why the setter is private.
        /// </summary>
        public string UserName
        {
            get => _userName;
            private set => Set(() => UserName, ref _userName, value);
        }

        /// <summary>
        /// The four commands below read this flag in their CanExecute checks.
        /// </summary>
        public bool IsLoggedIn
        {
            get => _isLoggedIn;
            set => Set(() => IsLoggedIn, ref _isLoggedIn, value);
        }

        /// <summary>
        /// True while LoginAsync runs; the finally block clears it again even when the login call
        /// throws.
        /// </summary>
        public bool LoginInProgress
        {
            get => _loginInProgress;
            set => Set(() => LoginInProgress, ref _loginInProgress, value);
        }

        /// <summary>
        /// The getter reads the settings object live. The setter returns early on an unchanged
        /// value, so a no-op assignment causes no reload, no save and no notification.
        /// </summary>
        public bool AutoLogin
        {
            get => _settings.UserSettings.AutoLogin;
            set
            {
                if (value == _settings.UserSettings.AutoLogin)
                    return;

                _settings.Reload();
                _settings.UserSettings.AutoLogin = value;
                _settings.Save();

                RaisePropertyChanged(() => AutoLogin);
            }
        }
        
        /// <summary>
        /// Commands are created lazily on first access. Login needs a logged-out user and a
        /// connection, and change password needs both a login and a connection. Logout and the
        /// profile view need only a login.
        /// </summary>
        public RelayCommand LoginCommand => _loginCommand ?? (
            _loginCommand = new RelayCommand(OpenLoginDialog, 
                    () => !IsLoggedIn && InternetConnectionObserver.Instance.IsOnline));

        public RelayCommand LogoutCommand => _logoutCommand ?? (
            _logoutCommand = new RelayCommand(Logout, () => IsLoggedIn));
        
        public RelayCommand ChangePasswordCommand => _changePasswordCommand ?? (
            _changePasswordCommand = new RelayCommand(ChangePassword, 
                    () => IsLoggedIn && InternetConnectionObserver.Instance.IsOnline));

        public RelayCommand ShowUserProfileCommand => _showUserProfileCommand ?? (
            _showUserProfileCommand = new RelayCommand(ShowUserProfile, () => IsLoggedIn));
        
        public UserService UserService { get; }

        public CloudUser CloudUser => UserService.CloudUser;

        public UserViewModel(UserService userService, CDT2Settings settings)
        {
            _settings = settings;
            PermissionService = new PermissionService(userService.CloudUser);
            UserService = userService;
        }

        /// <summary>
        /// Detaches exactly the three handlers that Init attached. The _initialized flag stays set,
        /// so calling Init after Dispose returns without subscribing again.
        /// </summary>
        public void Dispose()
        {
            CloudUser.UserDataChanged -= CloudProviderOnUserChanged;
            CloudUser.UserRightsChanged -= CloudProviderOnUserRightsChanged;
            InternetConnectionObserver.Instance.ConnectionChanged -= InternetConnectionObserverOnConnectionChanged;
        }

        public void Init()
        {
            if (_initialized)
                return;
            
            _initialized = true;

            CloudUser.UserDataChanged += CloudProviderOnUserChanged;
            CloudUser.UserRightsChanged += CloudProviderOnUserRightsChanged;
            InternetConnectionObserver.Instance.ConnectionChanged += InternetConnectionObserverOnConnectionChanged;
        }

        /// <summary>
        /// Returns the success flag together with the raw cloud result. For example, OK gives
        /// (true, OK), InvalidUsernameOrPassword shows its message and gives (false,
        /// InvalidUsernameOrPassword), and OfflineFailed shows the offline message, then loads the
        /// stored license and gives (true, OfflineFailed) if that succeeds. Any enum value not
        /// listed throws ArgumentOutOfRangeException, and LoginInProgress is still reset.
        /// </summary>
        public async Task<Tuple<bool, ECloudResult>> LoginAsync(Window view, string username, string password, CancellationToken cancelToken)
        {
            LoginInProgress = true;

            try
            {
                var loginResult = await CloudUser.LogInAsync(username, password);

                string infoText;

                switch (loginResult)
                {
                    case ECloudResult.OK:
                        return Tuple.Create(true, loginResult);

                    case ECloudResult.InvalidUsernameOrPassword:
                        infoText = SoftwareTexts.T_LoginWindow_UsernameOrPasswordIsInvalid;
                        break;

                    case ECloudResult.Timeout:
                        infoText = SoftwareTexts.T_ServiceError_TheRequestWasCanceled;
                        break;

                    // OfflineFailed: the identity server could not be reached.
                    case ECloudResult.OfflineFailed:
                    case ECloudResult.Broken:
                        infoText = SoftwareTexts.T_MainViewModel_YourAreNotConToInternetOfflinePermissionsAreLoaded;
                        break;
                    
                    // NotLoggedIn: the server answered, but with no token.
                    case ECloudResult.NotLoggedIn:
                    case ECloudResult.UnknownError:
                        infoText = SoftwareTexts.T_ServiceError_UnknownErrorOccured;
                        break;

                    case ECloudResult.EmailNotVerified:
                        // The localized text carries the placeholder $USERNAME$, which is replaced
                        // with the name that was typed.
                        infoText = SoftwareTexts.T_Login_UserNameNotVerifiedMessage
                            .Replace("$USERNAME$", username);
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }

                if (infoText == null)
                    return Tuple.Create(false, loginResult);
                
                // Invoke shows the box on the UI thread and waits for it, with the passed window
                // as owner; nothing is shown when there is no dispatcher.
                Application.Current.Dispatcher?.Invoke(() =>
                    MessageBoxEx.ShowInfo(view, infoText), DispatcherPriority.Input);

                // Only these four results fall back to the offline license. Invalid credentials,
                // timeout and an unverified email return false and leave the permissions
                // unchanged.
                if (loginResult is ECloudResult.Broken or ECloudResult.OfflineFailed
                    or ECloudResult.UnknownError or ECloudResult.NotLoggedIn)
                    return Tuple.Create(await SetOfflinePermissionsWithMessage(), loginResult);

                return Tuple.Create(false, loginResult);
            }
            finally
            {
                LoginInProgress = false;
            }
        }

        /// <summary>
        /// The dialog is modal and owned by the main view, and it receives this view model.
        /// </summary>
        public void OpenLoginDialog()
        {
            var loginVm = new LoginWindowViewModel(this);
            var loginWindow = new LoginWindow(loginVm);
            
            WindowHelper.ShowWindowModal(
                ViewModelLocator.Instance.MainView,
                loginWindow,
                loginVm);
        }

        /// <summary>
        /// Loads permissions from the given license file and password, shows the outcome, and
        /// returns true only when the result is Ok.
        /// </summary>
        public async Task<bool> SetPermissionsFromFileWithMessage(string filePath, string pwd)
        {
            return ShowOfflinePermissionResult(await PermissionService.SetPermissionsFromFile(filePath, pwd));
        }

        /// <summary>
        /// Returns false without any login attempt when auto-login is off or there is no
        /// connection.
        /// </summary>
        public async Task<bool> AutoLoginIfEnabled(CDT2Settings settings)
        {
            if (!settings.UserSettings.AutoLogin 
                || !InternetConnectionObserver.Instance.IsOnline)
                return false;

            var cancelSource = new CancellationTokenSource(TimeSpan.FromSeconds(15));

            var credentials = await PermissionService.OfflinePermissionService.LoadCredentialsAsync();
            // With no stored credentials, AutoLogin is switched off and saved, so the next time
            // the connection returns, the login dialog opens directly.
            if (credentials.Empty)
            {
                _settings.Reload();
                settings.UserSettings.AutoLogin = false;
                settings.Save();
                return false;
            }

            var loginTuple = await LoginAsync(Application.Current.MainWindow, credentials.UserName, credentials.Password, cancelSource.Token);
            if (loginTuple.Item1)
            {
                // The statistics event is sent only after a successful automatic login.
                AlriniaStatisticsLogger.SendEvent(new CloudLoginEvent(true, false));
            }

            return loginTuple.Item1;
        }

        /// <summary>
        /// When no user data is present, the name and login flag are cleared and the permissions
        /// are recomputed. Offline, this leads to the offline license when AutoLogin is on and to
        /// the not-logged-in state when it is off. The cloud user is then logged out whether or not
        /// user data was present. The hint to connect is shown only when AutoLogin is off.
        /// </summary>
        public async Task SetOfflineStateWithMessages()
        {
            Log.Debug("Internet connection NOT available");
            
            if (CloudUser.UserData == null)
            {
                UserName = string.Empty;
                IsLoggedIn = false;
                await SetPermissions();
            }

            CloudUser.LogOut();

            if (!_settings.UserSettings.AutoLogin)
                MessageBoxEx.ShowInfo(ViewModelLocator.Instance.MainView, 
                    SoftwareTexts.T_UserViewModel_ConnectToInternetForMoreFunctionality);
        }

        /// <summary>
        /// Opens the profile editor modally over the main view, giving it the current CloudUser and
        /// this view model.
        /// </summary>
        private void ShowUserProfile()
        {
            var vm = new AccountEditWindowViewModel(CloudUser, this);
            var view = new AccountEditWindow();

            WindowHelper.ShowWindowModal(
                ViewModelLocator.Instance.MainView,
                view,
                vm);
        }

        /// <summary>
        /// Opens the password dialog modally over the main view with the same two arguments as the
        /// profile editor.
        /// </summary>
        private void ChangePassword()
        {
            var vm = new ChangePasswordWindowViewModel(CloudUser, this);
            var view = new ChangePasswordWindow();

            WindowHelper.ShowWindowModal(
                ViewModelLocator.Instance.MainView,
                view,
                vm);
        }

        /// <summary>
        /// Besides logging out, removes the locally stored offline permissions and credentials and
        /// turns AutoLogin off, so a later reconnect opens the login dialog instead of attempting
        /// auto-login.
        /// </summary>
        private void Logout()
        {
            CloudUser.LogOut();
            PermissionService.DeleteOfflinePermissions();
            PermissionService.DeleteCredentials();
            _settings.Reload();
            _settings.UserSettings.AutoLogin = false;
            _settings.Save();
        }

        /// <summary>
        /// Maps a license result to UI feedback. Ok shows an info box and returns true. Each of the
        /// five error kinds shows its warning and returns false, and any other value returns false
        /// silently. Every message box is shown on the dispatcher, owned by the main view.
        /// </summary>
        private static bool ShowOfflinePermissionResult(OfflinePermissionsErrorType result)
        {
            string resultTxt = null;
            switch (result)
            {
                case OfflinePermissionsErrorType.Ok:
                    Application.Current.Dispatcher?.Invoke(() =>
                        MessageBoxEx.ShowInfo(ViewModelLocator.Instance.MainView,
                            SoftwareTexts.T_MainViewModel_OfflinePermissionsAreLoadedSuccessfull),
                        DispatcherPriority.Input);
                    return true;

                case OfflinePermissionsErrorType.UnknownError:
                    resultTxt = SoftwareTexts.T_MainViewModel_DuringLoadingCdtlicAnErrorOccurred;
                    break;

                case OfflinePermissionsErrorType.FileNotExist:
                    resultTxt = SoftwareTexts.T_MainViewModel_FileWasntFound;
                    break;

                case OfflinePermissionsErrorType.AlreadyActivated:
                    resultTxt = SoftwareTexts.T_MainViewModel_TheLicenseWasActivatedOnAnotherComputerAlready;
                    break;

                case OfflinePermissionsErrorType.ActivationTimeout:
                    resultTxt = SoftwareTexts.T_MainViewModel_TheLicenseFileWasntActivatedInTime;
                    break;

                case OfflinePermissionsErrorType.ValidationTimeout:
                    resultTxt = SoftwareTexts.T_MainViewModel_TheLicenseFileIsntValidAnymore;
                    break;
            }

            if (resultTxt != null)
            {
                Application.Current.Dispatcher?.Invoke(() =>
                    MessageBoxEx.ShowWarning(ViewModelLocator.Instance.MainView, resultTxt),
                    DispatcherPriority.Input);
            }

            return false;
        }

        /// <summary>
        /// Uses the stored license rather than a file path chosen by the user; the result feedback
        /// works the same way as in SetPermissionsFromFileWithMessage.
        /// </summary>
        private async Task<bool> SetOfflinePermissionsWithMessage()
        {
            return ShowOfflinePermissionResult(await PermissionService.SetPermissionsOffline());
        }

        /// <summary>
        /// The name shown is "GivenName Surname" when either part is non-empty, otherwise the
        /// email. For example, GivenName "Ana" with an empty surname gives "Ana " with a trailing
        /// space, and two empty parts give the email. IsLoggedIn follows whether user data is
        /// present.
        /// </summary>
        private void CloudProviderOnUserChanged(object sender, EventArgs eventArgs)
        {
            if (CloudUser.UserData == null)
            {
                UserName = string.Empty;
            }
            else
            {
                if (string.IsNullOrEmpty(CloudUser.UserData.GivenName)
                    && string.IsNullOrEmpty(CloudUser.UserData.Surname))
                {
                    UserName = CloudUser.UserData.Email;
                }
                else
                {
                    UserName = CloudUser.UserData.GivenName + " " + CloudUser.UserData.Surname;
                }
            }

            IsLoggedIn = CloudUser.UserData != null;
        }

        /// <summary>
        /// The handler is async void, so exceptions are caught and logged here rather than escaping
        /// to the dispatcher.
        /// </summary>
        private async void CloudProviderOnUserRightsChanged(object sender, EventArgs eventArgs)
        {
            try
            {
                await SetPermissions();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// When rights are present, the online permissions are set from the rights and
        /// restrictions. Without rights, the result is the not-logged-in state when online, and
        /// also when offline with AutoLogin off. Only an offline state with AutoLogin on, as read
        /// from the locator's settings, falls back to the offline license.
        /// </summary>
        private async Task SetPermissions()
        {
            if (CloudUser.UserRights == null || !CloudUser.UserRights.Any())
            {
                if (InternetConnectionObserver.Instance.IsOnline)
                {
                    PermissionService.SetPermissionsNotLoggedIn();
                }
                else if (!ViewModelLocator.Instance.Settings.UserSettings.AutoLogin)
                {
                    PermissionService.SetPermissionsNotLoggedIn();
                }
                else
                {
                    await SetOfflinePermissionsWithMessage();
                }
            }
            else
            {
                PermissionService.SetPermissionsOnline(CloudUser.UserRights, CloudUser.UserRestrictions);
            }
        }

        /// <summary>
        /// The connection event may arrive on any thread, so the work is queued on the UI
        /// dispatcher at Input priority, and errors inside the async lambda are logged. When
        /// online, auto-login is tried if enabled, and the login dialog opens if that is disabled
        /// or fails.
        /// </summary>
        private void InternetConnectionObserverOnConnectionChanged(object sender, EventArgs e)
        {
            Application.Current?.Dispatcher?.BeginInvoke(new Action(async () =>
            {
                try
                {
                    if (!InternetConnectionObserver.Instance.IsOnline)
                    {
                        SetOfflineStateWithMessages();
                    }
                    else
                    {
                        Log.Debug("Internet connection available");
                        if (_settings.UserSettings.AutoLogin)
                        {
                            if (!await AutoLoginIfEnabled(_settings))
                                OpenLoginDialog();
                        }
                        else
                            OpenLoginDialog();
                    }

                    // Forces WPF to re-query CanExecute, because the login and change-password
                    // commands depend on the connection state that has just changed.
                    CommandManager.InvalidateRequerySuggested();
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }

            }), DispatcherPriority.Input);
        }
    }
}
