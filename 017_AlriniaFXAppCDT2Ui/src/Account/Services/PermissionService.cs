/*
 * Holds the application's current permissions and their source state, and switches them between
 * not-logged-in, online, offline, imported-from-file and a reduced customer view. Every change
 * goes through SetPermissions. Its property setters raise notifications, fire PermissionsChanged,
 * set a user level from the device-level flags and make WPF requery command states. While the
 * customer view is off, the setters also record the real rights, restrictions and state, so that
 * switching the view off restores them. Online permissions are persisted through
 * OfflinePermissionService when auto-login is on, and an expiry event from that service resets
 * everything to not-logged-in and informs the user.
 */
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Enums;
using Alrinia.Client.Modules.Cloud.Common.Logic.User.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.FX.App.CDT2.Ui.Account.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Alrinia.FX.App.CDT2.Ui.Account.Services
{
    public class PermissionService : INotifyPropertyChanged
    {
        private readonly CloudUser _cloudUser;
        /// <summary>
        /// A snapshot of the real rights, restrictions and state, captured by the setters only
        /// while the customer view is off; the CustomerViewChecked setter restores from it.
        /// </summary>
        private IReadOnlyList<EUserRight> _correctUserRights;
        private IReadOnlyList<EUserRestriction> _correctUserRestrictions;
        private PermissionState _correctPermissionState;
        private bool _customerViewChecked;
        private Permissions _permissions;
        private PermissionState _permissionState;

        public event EventHandler PermissionsChanged;

        public OfflinePermissionService OfflinePermissionService { get; }
        public Client.Modules.DataDefinition.Common.Logic.Base.User.IUserInfoManager UserInfoManager { get; }

        /// <summary>
        /// Turning the view on applies the default rights, with BREAKDOWN_READ as the third
        /// Permissions argument and state Default. Turning it off rebuilds the permissions from the
        /// snapshot.
        /// </summary>
        public bool CustomerViewChecked
        {
            get
            {
                return _customerViewChecked;
            }
            set
            {
                if (value == _customerViewChecked)
                {
                    return;
                }
                _customerViewChecked = value;
                RaisePropertyChanged();

                if (value == true)
                {
                    // Because the state is Default, SetPermissions leaves the view on and the
                    // setters skip the snapshot, so the real permissions survive.
                    SetPermissions(new Permissions(DefaultRights.ToArray(), new List<EUserRestriction>().ToArray(), new EUserRight[] { EUserRight.BREAKDOWN_READ })
                        , PermissionState.Default
                        , DefaultRights);
                }
                else
                {
                    // The flag is already false here, so SetPermissions does not re-enter this
                    // setter, and the setters record the restored values as the snapshot again.
                    SetPermissions(new Permissions(_correctUserRights.ToArray(), _correctUserRestrictions.ToArray())
                        , _correctPermissionState
                        , DefaultRights);
                }
            }
        }

        /// <summary>
        /// Assigned last in SetPermissions, so PermissionsChanged and PropertyChanged handlers that
        /// run during that call still see the previous list.
        /// </summary>
        public List<EUserRight> DefaultRights { get; private set; }

        public Permissions Permissions
        {
            get
            {
                return _permissions;
            }
            private set
            {
                if (value == _permissions)
                {
                    return;
                }
                _permissions = value;
                RaisePropertyChanged();

                PermissionsChanged?.Invoke(this, EventArgs.Empty);

                // While the reduced view is shown, its permissions must not overwrite the snapshot
                // used for restoring.
                if (CustomerViewChecked == false)
                {
                    _correctUserRights = Permissions.UserRights;
                    _correctUserRestrictions = Permissions.UserRestrictions;
                }
                // Level 6 takes precedence over 5; without either flag the level falls to 4.
                if (Permissions.HasDeviceLevel6)
                {
                    UserInfoManager.UpdateUserLevel(6);
                }
                else if (Permissions.HasDeviceLevel5)
                {
                    UserInfoManager.UpdateUserLevel(5);
                }
                else
                {
                    UserInfoManager.UpdateUserLevel(4);
                }

                // Makes WPF re-evaluate CanExecute so that commands reflect the new rights.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        public PermissionState PermissionState
        {
            get
            {
                return _permissionState;
            }
            private set
            {
                if (value == _permissionState)
                {
                    return;
                }
                _permissionState = value;
                RaisePropertyChanged();

                if (!CustomerViewChecked)
                {
                    _correctPermissionState = PermissionState;
                }
            }
        }

        /// <summary>
        /// Starts in NotLoggedIn after subscribing to expiry events. It reads the auto-login
        /// setting from ViewModelLocator, so those settings must exist when this service is
        /// constructed.
        /// </summary>
        public PermissionService(CloudUser cloudUser)
        {
            _cloudUser = cloudUser;
            UserInfoManager = new Client.Modules.DataDefinition.Common.Logic.Renlanix.User.UserInfoManager(1);

            OfflinePermissionService = new OfflinePermissionService();
            OfflinePermissionService.IsValidChanged += OfflinePermissionService_IsValidChanged;
            SetPermissionsNotLoggedIn();

            if (!ViewModelLocator.Instance.Settings.UserSettings.AutoLogin)
            { //Deleted file so that the last user wont be logged in when the software is initialized the next time.
                OfflinePermissionService.DeletePermissionFile();
            }
        }

        /// <summary>
        /// Remembers the previous state, so a failed import restores it instead of leaving
        /// Updating; the current permissions stay untouched on failure.
        /// </summary>
        public async Task<OfflinePermissionsErrorType> SetPermissionsFromFile(string filePath, string password)
        {
            var tmpState = PermissionState;
            PermissionState = PermissionState.Updating;

            var (permissions, errorType, defaultRights) = await OfflinePermissionService.LoadPermissionsFromFileAsync(filePath, password);

            if (errorType != OfflinePermissionsErrorType.Ok)
            {
                PermissionState = tmpState;
                return errorType;
            }
            SetPermissions(permissions, PermissionState.FromFile, defaultRights);
            return OfflinePermissionsErrorType.Ok;
        }

        /// <summary>
        /// Saves the current online permissions first. With auto-login off, that call deletes the
        /// file, so the load then reports FileNotExist. Any load error drops to NotLoggedIn, unlike
        /// the file import, which keeps the old state.
        /// </summary>
        public async Task<OfflinePermissionsErrorType> SetPermissionsOffline()
        {
            SavePermissionsIfOnline();
            PermissionState = PermissionState.Updating;

            var (permissions, errorType, defaultRights) = await OfflinePermissionService.LoadPermissionsAsync();

            if (errorType != OfflinePermissionsErrorType.Ok)
            {
                SetPermissionsNotLoggedIn();
                return errorType;
            }
            SetPermissions(permissions, PermissionState.Offline, defaultRights);
            return errorType;
        }

        public void SetPermissionsNotLoggedIn()
        {
            SetPermissions(new List<EUserRight>(), new List<EUserRestriction>(), PermissionState.NotLoggedIn, new List<EUserRight>());
        }

        /// <summary>
        /// If the restrictions require internet and the connection check reports unavailable, only
        /// the cloud user's default rights apply in state Default; otherwise the given rights apply
        /// in state Online. The offline checker is then disposed so its expiry can no longer reset
        /// these permissions, and the save writes only in the Online case.
        /// </summary>
        public async Task SetPermissionsOnline(List<EUserRight> userRights, List<EUserRestriction> restrictions)
        {
            if (restrictions != null
                && restrictions.Contains(EUserRestriction.INTERNET_REQUIRED)
                && await ViewModelLocator.Instance.InternetConnectionObserver.IsAumanetAvailable() == false)
            {
                SetPermissions(_cloudUser.DefaultRights, new List<EUserRestriction>(), PermissionState.Default, _cloudUser.DefaultRights);
            }
            else
            {
                SetPermissions(userRights, restrictions, PermissionState.Online, _cloudUser.DefaultRights);
            }
            OfflinePermissionService.DisposeTimeChangeChecker();
            SavePermissionsIfOnline();
        }

        /// <summary>
        /// Writes only in the Online state; with auto-login off it deletes the local file instead,
        /// so nothing persists until the next start.
        /// </summary>
        public void SavePermissionsIfOnline()
        {
            if (PermissionState != PermissionState.Online)
            {
                return;
            }

            if (!ViewModelLocator.Instance.Settings.UserSettings.AutoLogin)
            { //Deleted file so that the last user wont be logged in when the software is initialized the next time.
                OfflinePermissionService.DeletePermissionFile();
                return;
            }

            OfflinePermissionService.SavePermissions(Permissions, DefaultRights);
        }

        /// <summary>
        /// Exports whatever is current, including the reduced customer-view permissions if that
        /// view is on.
        /// </summary>
        public void SavePermissions(string filePath, string password)
        {
            OfflinePermissionService.SavePermissions(Permissions, DefaultRights, filePath, password);
        }

        public void DeleteOfflinePermissions()
        {
            OfflinePermissionService.DeletePermissionFile();
        }

        public void DeleteCredentials()
        {
            OfflinePermissionService.DeleteCredentials();
        }

        /// <summary>
        /// Null lists become empty arrays before the Permissions object is built.
        /// </summary>
        private void SetPermissions(List<EUserRight> userRights, List<EUserRestriction> userRestrictions, PermissionState state, List<EUserRight> defaultRights)
        {
            SetPermissions(new Permissions(userRights?.ToArray() ?? new EUserRight[0], userRestrictions?.ToArray() ?? new EUserRestriction[0])
                , state
                , defaultRights);
        }

        /// <summary>
        /// Any state other than Default first switches the view off. That setter calls back into
        /// this method with the snapshot, and the new values are then applied on top. Permissions
        /// is set before PermissionState, and DefaultRights last.
        /// </summary>
        private void SetPermissions(Permissions permissions, PermissionState state, List<EUserRight> defaultRights)
        {
            if (state != PermissionState.Default && CustomerViewChecked)
            {
                CustomerViewChecked = false;
            }

            Permissions = permissions;
            PermissionState = state;
            DefaultRights = defaultRights;
        }

        /// <summary>
        /// Handles only expiry. It resets to not-logged-in and shows the expired-permissions
        /// message through the application dispatcher at Input priority.
        /// </summary>
        private void OfflinePermissionService_IsValidChanged(object sender, bool valid)
        {
            if (valid == true)
            {
                return;
            }

            SetPermissionsNotLoggedIn();
            if (PermissionState == PermissionState.Offline)
            {
                OfflinePermissionService.DeletePermissionFile();
            }

            Application.Current.Dispatcher.Invoke(() =>
            Client.Modules.ViewTemplates.FX.View.MessageBox.MessageBoxEx.ShowInfo(Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_TimeChangeChecker_YourPermissionsAreExpired)
            , System.Windows.Threading.DispatcherPriority.Input);
        }

        #region ------------ INotifyPropertyChanged ------------

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion ------------ INotifyPropertyChanged ------------
    }
}
