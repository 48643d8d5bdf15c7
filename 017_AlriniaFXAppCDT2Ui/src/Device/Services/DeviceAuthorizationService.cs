/*
 * Tracks which user access level is active on a connected device and changes it. It keeps a
 * filtered list of selectable levels, the current level and change notifications in step with the
 * device. Requests enter through RequestUserLevelChange, which may stop a global simulation and
 * release emergency control, then either writes the level through LoginAsync or opens a modal
 * login window. The device's UserLevelChanged event feeds back through
 * RenlanixServiceOnUserLevelChanged. Two flags coordinate these paths: _deviceUserLevelUpdating
 * marks a login in progress, and BlockLevelChangeRequest rejects new requests while one is running
 * or while a device-driven change is being applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Device.Views;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services
{
    public class DeviceAuthorizationService : System.ComponentModel.INotifyPropertyChanged
    {
        #region private vars

        /// <summary>
        /// Backing field for RenlanixService; the property setter moves the UserLevelChanged
        /// subscription whenever this is replaced.
        /// </summary>
        private RenlanixService _renlanixService;

        /// <summary>
        /// True only while LoginAsync awaits the device write; during that time the event handler
        /// ignores an echo of the unchanged current level.
        /// </summary>
        private bool _deviceUserLevelUpdating;

        /// <summary>
        /// The constructor writes this field directly, so no change events fire during
        /// construction; it stays null if Observer is not among the filtered levels.
        /// </summary>
        private DeviceUserLevel _currentDeviceUserLevel;

        private SwitchPositionType _switchPosition;

        #endregion

        #region protected

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters can call this without
        /// arguments.
        /// </summary>
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region public properties

        /// <summary>
        /// While true, RequestUserLevelChange returns false at once; it is raised for a whole
        /// request and while a level reported by the device is being applied.
        /// </summary>
        public bool BlockLevelChangeRequest { get; private set; }

        #endregion

        /// <summary>
        /// Master list of the six known levels with their translatable display texts; the filtered
        /// list and the force and device paths take their instances from here, so the same objects
        /// appear in both lists.
        /// </summary>
        public static IReadOnlyList<DeviceUserLevel> AllDeviceUserLevels { get; } = new List<DeviceUserLevel>
        {
            new DeviceUserLevel(UserLevelType.Observer)
            {
                DisplayString = new Alrinia.Client.Modules.Localization.Common.Logic.Service.TranslatableString("T_Users_Observer_110")
            },
            new DeviceUserLevel(UserLevelType.Operator)
            {
                DisplayString = new Alrinia.Client.Modules.Localization.Common.Logic.Service.TranslatableString("T_Users_Operator_111")
            },
            new DeviceUserLevel(UserLevelType.Maintenance)
            {
                DisplayString = new Alrinia.Client.Modules.Localization.Common.Logic.Service.TranslatableString("T_Users_MaintenanceStaff_112")
            },
            new DeviceUserLevel(UserLevelType.Specialist)
            {
                DisplayString = new Alrinia.Client.Modules.Localization.Common.Logic.Service.TranslatableString("T_Users_DeviceSpecialist_113")
            },
            new DeviceUserLevel(UserLevelType.Service)
            {
                DisplayString = new Alrinia.Client.Modules.Localization.Common.Logic.Service.TranslatableString("T_Users_Service")
            },
            new DeviceUserLevel(UserLevelType.Renlanix)
            {
                DisplayString = new Alrinia.Client.Modules.Localization.Common.Logic.Service.TranslatableString("T_Users_ALRINIA")
            }
        };

        #region Public Events

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<DeviceUserLevelEventArgs> DeviceUserLevelChanged;
        public event EventHandler LoginStarted;
        public event EventHandler LoginCompleted;

        #endregion

        #region public properties

        /// <summary>
        /// Unsubscribes from the previous service before subscribing to the new one, so only the
        /// assigned service drives level updates and a null value just detaches.
        /// </summary>
        public RenlanixService RenlanixService
        {
            get => _renlanixService;
            set
            {
                if (_renlanixService != null)
                {
                    _renlanixService.UserLevelChanged -= RenlanixServiceOnUserLevelChanged;
                }

                _renlanixService = value;

                if (_renlanixService != null)
                {
                    _renlanixService.UserLevelChanged += RenlanixServiceOnUserLevelChanged;
                }
            }
        }

        public RenlanixDeviceInfoService RenlanixDeviceInfoService { get; set; }

        /// <summary>
        /// The setter always raises PropertyChanged, pushes the level into UserInfoManager and
        /// requeries commands, but raises DeviceUserLevelChanged only when the value differs by !=.
        /// Assigning the current value to itself therefore refreshes bindings and command states
        /// without a change event. The value must be non-null because its Value is read.
        /// </summary>
        public DeviceUserLevel CurrentDeviceUserLevel
        {
            get => _currentDeviceUserLevel;
            private set
            {
                var newValue = value != _currentDeviceUserLevel;
                _currentDeviceUserLevel = value;
                RaisePropertyChanged();

                if (newValue)
                {
                    InvokeDeviceUserLevelChanged(new DeviceUserLevelEventArgs(value));
                }

                UserInfoManager.UpdateUserLevel(value.Value);
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Raises PropertyChanged only when the position actually changes.
        /// </summary>
        public SwitchPositionType SwitchPosition
        {
            get => _switchPosition;
            set
            {
                if (value == _switchPosition)
                {
                    return;
                }

                _switchPosition = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Levels offered for selection; rebuilt by UpdateDeviceUserLevels and extended at the end
        /// by the force methods and the device event handler.
        /// </summary>
        public ObservableCollectionEx<DeviceUserLevel> DeviceUserLevels { get; }

        public IUserInfoManager UserInfoManager { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// At this point CurrentDeviceUserLevel is still null, so UpdateDeviceUserLevels only fills
        /// the list and returns before using the setter; the Observer default is then stored in the
        /// field directly.
        /// </summary>
        public DeviceAuthorizationService(UserLevelType highestLevel)
        {
            UserInfoManager = new UserInfoManager(1);

            this.DeviceUserLevels = new ObservableCollectionEx<DeviceUserLevel>();
            this.UpdateDeviceUserLevels((byte)highestLevel);

            _currentDeviceUserLevel = DeviceUserLevels.FirstOrDefault(x => x.UserLevel == UserLevelType.Observer);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the list from every master level whose byte value is at most highestLevel,
        /// sorted ascending. If a current level exists and is still in the list, it is reassigned
        /// to refresh bindings; otherwise the user is dropped to Observer and a warning box is
        /// shown on the main view.
        /// </summary>
        public void UpdateDeviceUserLevels(byte highestLevel)
        {
            var existingLevel = this.CurrentDeviceUserLevel;

            this.DeviceUserLevels.Clear();
            this.DeviceUserLevels.AddRange(
                AllDeviceUserLevels.Where(x => (byte)x.UserLevel <= highestLevel).OrderBy(x => x.UserLevel).ToList());

            if (this.CurrentDeviceUserLevel == null)
            {
                return;
            }

            if (this.DeviceUserLevels.Contains(existingLevel))
            {
                this.CurrentDeviceUserLevel = existingLevel;
            }
            else
            {
                // Observer comes from the master list, so it is set even when the filter has
                // removed it from DeviceUserLevels.
                this.CurrentDeviceUserLevel = AllDeviceUserLevels.FirstOrDefault(x => x.UserLevel == UserLevelType.Observer);
                MessageBoxEx.ShowWarning(ViewModelLocator.Instance.MainView, SoftwareTexts.T_DeviceAutohorizationService_UserLevelNotValidAnymore);
            }
        }

        /// <summary>
        /// Writes the level with the password, where null becomes empty. It succeeds only when the
        /// response has no error and reports a level above zero equal to the requested one. Any
        /// other answer gives a failure without a message, and an exception gives a failure
        /// carrying its message. CurrentDeviceUserLevel is not set here; callers or the device
        /// event do that.
        /// </summary>
        public async Task<TextResult> LoginAsync(UserLevelType userLevel, string password)
        {
            if (this.RenlanixService == null)
            {
                return new TextResult(false, "RenlanixService is NULL");
            }
            
            // The flag and the LoginStarted/LoginCompleted pair bracket the device call; the
            // finally block clears the flag and raises LoginCompleted on success, failure and
            // exception alike, but not on the early null-service return above.
            this._deviceUserLevelUpdating = true;
            this.LoginStarted?.Invoke(this, EventArgs.Empty);

            try
            {
                var response = await this.RenlanixService.WriteUserLevelAsync((byte)userLevel, password ?? string.Empty);

                if (!response.Error && response.UserLevel > 0)
                {
                    return (response.UserLevel == (int)userLevel)
                        ? new TextResult(true)
                        : new TextResult(false);
                }
                return new TextResult(false);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return new TextResult(false, e.Message);
            }
            finally
            {
                this._deviceUserLevelUpdating = false;
                this.LoginCompleted?.Invoke(this, EventArgs.Empty);
            }
        }

        public async Task<TextResult> ForceLoginAsync(byte userLevel, string password)
        {
            // First throws if the byte matches no known level, and this happens outside the try
            // block, so the exception reaches the caller.
            var deviceUserLevel = AllDeviceUserLevels.First(x => x.Value == userLevel);

            // Adds the level at the end of the list without resorting, so a level above the
            // configured highest becomes selectable.
            if (this.DeviceUserLevels.All(x => x.Value != userLevel))
            {
                this.DeviceUserLevels.Add(deviceUserLevel);
            }

            try
            {
                // A null RenlanixService throws here inside the try block and comes back as a
                // failed result carrying the exception message.
                var result = await this.RenlanixService.WriteUserLevelAsync(userLevel, password ?? string.Empty);

                // Unlike LoginAsync, only the error flag is checked; the level the device returns
                // is not compared. This path also does not set _deviceUserLevelUpdating, so the
                // device echo is handled by RenlanixServiceOnUserLevelChanged.
                if (!result.Error)
                {
                    CurrentDeviceUserLevel = deviceUserLevel;
                    return new TextResult(true);
                }
                else
                {
                    return new TextResult(false);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return new TextResult(false, e.Message);
            }
        }

        /// <summary>
        /// Same lookup and list extension as ForceLoginAsync, but it only changes the local
        /// selection and writes nothing to the device.
        /// </summary>
        public void ForceSelectDeviceLevel(byte userLevel)
        {
            var deviceUserLevel = AllDeviceUserLevels.First(x => x.Value == userLevel);
            if (this.DeviceUserLevels.All(x => x.Value != userLevel))
            {
                this.DeviceUserLevels.Add(deviceUserLevel);
            }

            CurrentDeviceUserLevel = deviceUserLevel;
        }

        /// <summary>
        /// Called when a check of the access to the device has finished: the commands are asked
        /// again whether they can run, as the access may have changed.
        /// </summary>
        public void OnCheckAccessFinished()
        {
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Logs out by writing Observer with an empty password, so it has the same success rules as
        /// LoginAsync.
        /// </summary>
        public async Task<TextResult> LogoutAsync()
        {
            return await LoginAsync(UserLevelType.Observer, string.Empty);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Declared async but awaits nothing, so it runs to completion synchronously inside the
        /// service's event.
        /// </summary>
        private async void RenlanixServiceOnUserLevelChanged(object sender, UserLevelEventArgs e)
        {
            Log.Debug($"RenlanixServiceOnUserLevelChanged - {nameof(e.UserLevel)} = {e.UserLevel}");

            // Only an echo of the unchanged current level during a login is skipped; a different
            // level reported during a login is still applied below.
            if (_deviceUserLevelUpdating && e.UserLevel == _currentDeviceUserLevel.Value)
            {
                return;
            }

            {
                var currentLevel = string.Empty;
                if (CurrentDeviceUserLevel != null)
                {
                    currentLevel = CurrentDeviceUserLevel.UserLevel.ToString();
                }

                Log.Info("Trying to change current UserLevel {currentLevel} to level: '{newLevel}'.",
                    currentLevel , e.UserLevel.ToString());

                var deviceUserLevel = this.DeviceUserLevels.SingleOrDefault(x => (byte)x.UserLevel == e.UserLevel);

                // A level not in the offered list is looked up in the master list; the enum cast
                // itself cannot fail, but First throws for an unknown value, which is logged and
                // the event is ignored.
                if (deviceUserLevel == null)
                {
                    UserLevelType userLevel;

                    try
                    {
                        userLevel = (UserLevelType)e.UserLevel;
                        deviceUserLevel = AllDeviceUserLevels.First(x => x.UserLevel == userLevel);
                    }
                    catch
                    {
                        Log.Warning("UserLevel from device not valid!");
                        return;
                    }

                    Log.Info("New User Level set to List.");

                    this.DeviceUserLevels.Add(deviceUserLevel);
                }

                // Setting the property raises PropertyChanged and DeviceUserLevelChanged; with the
                // flag set, any RequestUserLevelChange made synchronously from those notifications
                // returns false instead of writing the level back to the device.
                this.BlockLevelChangeRequest = true;
                this.CurrentDeviceUserLevel = deviceUserLevel;
                this.UserInfoManager.UpdateUserLevel(e.UserLevel);
                this.BlockLevelChangeRequest = false;

                Log.Info("UserLevel changed to level: '{level}'.", e.UserLevel.ToString());
            }
        }

        /// <summary>
        /// Writes false only when some global simulation is active, so no write is sent otherwise.
        /// </summary>
        private async Task StopGlobalSimulationAsync()
        {
            if (this.RenlanixService.IsAnyGlobalSimulationActive)
            {
                await this.RenlanixService.WriteGlobalSimulationAsync(false);
            }
        }

        private void InvokeDeviceUserLevelChanged(DeviceUserLevelEventArgs e)
        {
            this.DeviceUserLevelChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Returns true only when the level change succeeded; a blocked request, Undefined, a
        /// declined question, a failed login or a cancelled window give false. A null current level
        /// makes the lifted comparisons below false. For example, going from Operator to Specialist
        /// with no password opens the login window, while going from Specialist to Operator writes
        /// directly through LoginAsync.
        /// </summary>
        public async Task<bool> RequestUserLevelChange(UserLevelType userLevel, string passwort = "")
        {
            Log.Debug($"RequestUserLevelChange - {nameof(userLevel)} = {userLevel}, {nameof(this.BlockLevelChangeRequest)} = {this.BlockLevelChangeRequest}");

            if (this.BlockLevelChangeRequest || userLevel == UserLevelType.Undefined)
            {
                return false;
            }
            this.BlockLevelChangeRequest = true;

            var confirm = false;
            try
            {
                // stop simulation if set if user should be logged off
                if (userLevel == UserLevelType.Observer && this.CurrentDeviceUserLevel?.UserLevel > userLevel &&
                    this.RenlanixService.IsAnyGlobalSimulationActive)
                {
                    // ask user if he is sure - stopping the simulation
                    if (MessageBoxEx.ShowQuestion(Application.Current.MainWindow, SoftwareTexts.T_UserLevelLogOffAndStopSimulationQuestion,
                            SoftwareTexts.T_LogOffAndStopSimulation)
                        != MessageBoxResult.Yes)
                    {
                        return false;
                    }

                    await StopGlobalSimulationAsync();
                }

                // Be sure, that "emergency control" is disabled on device, when going to observer level
                if (userLevel == UserLevelType.Observer && this.CurrentDeviceUserLevel?.UserLevel >= UserLevelType.Operator &&
                    RenlanixDeviceInfoService.IsAutoLooseControlOnDeviceLevelOperatorSupported == false)
                {
                    // Emergency control is released only when the status read succeeds and parses
                    // to 1; a read error or non-numeric value skips the release.
                    var eStateResult = await this.RenlanixService.ReadDataObjectAsync(
                        DataObjectHelper.GetIdentifier(ProcDataId.EMERGENCY_CONTROLGET_ACTOR_STATUS));

                    if (!eStateResult.Error && ushort.TryParse(eStateResult.Value, out var eState) && eState == 1)
                    {
                        await this.RenlanixService.WriteMoveReleaseAsync();
                    }
                }

                // A direct write is used when going to Observer, lowering the level, or when a
                // password is given; raising the level without a password goes through the login
                // window instead.
                if (userLevel == UserLevelType.Observer || this.CurrentDeviceUserLevel?.UserLevel > userLevel || !string.IsNullOrEmpty(passwort))
                {
                    var result = await LoginAsync(userLevel, passwort);

                    if (!result.Result)
                    {
                        // Self-assignment re-raises PropertyChanged so a selector bound to the
                        // level shows the old level again.
                        this.CurrentDeviceUserLevel = this._currentDeviceUserLevel;
                    }
                    else
                    {
                        confirm = true;
                        // Takes the instance from DeviceUserLevels, so the requested level must be
                        // present in that list.
                        this.CurrentDeviceUserLevel = this.DeviceUserLevels.First(x => x.UserLevel == userLevel);
                    }
                }
                else
                {
                    // The dialog's view model receives this service and the requested level;
                    // success requires the window to return true and the view model to report no
                    // failed login.
                    var vm = new DeviceUserLevelViewModel(this, (byte)userLevel);
                    var result =
                        await WindowHelper.ShowWindowModalAsync(Application.Current.MainWindow,
                            new DeviceUserLevelWindow(), vm);
                    if (result && vm.LoginFailed == false)
                    {
                        confirm = true;
                    }
                    else
                    {
                        this.CurrentDeviceUserLevel = this._currentDeviceUserLevel;
                    }
                }
            }
            finally
            {
                // Cleared on every exit, including the early return after a declined question.
                this.BlockLevelChangeRequest = false;
            }
            return confirm;
        }
        #endregion
    }
}
