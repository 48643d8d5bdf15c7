/*
 * Decides whether a login at a given device user level may be attempted, based on a per-level
 * timeout value read from the device. StartAsync picks the data object holding that level's
 * timeout, subscribes to its value changes and switches device monitoring of it on. Every change
 * recomputes LevelTimeOutPending, LevelTimeOutString, ErrorMessage and CanLogin, which raise
 * change notifications for the dialog. StopAsync disposes the subscription and switches monitoring
 * off, so it is meant to follow StartAsync on the same instance. A separate static check rejects
 * certain levels while the selector switch is in the remote position.
 */
using System;
using System.Reactive.Disposables.Fluent;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public class LoginPreCheckService : DisposableNotifyObject
    {
        private readonly DeviceAuthorizationService _deviceAuthorizationService;
        /// <summary>
        /// Taken from the authorization service at construction. It is used for the level lookup
        /// and by StopAsync.
        /// </summary>
        private readonly Alrinia.Common.Service.Renlanix.RenlanixService _renlanixService;
        /// <summary>
        /// Holds the value subscription made in StartAsync and is disposed in StopAsync. It is null
        /// until StartAsync runs.
        /// </summary>
        private System.Reactive.Disposables.CompositeDisposable _startStopCompDisposable;

        /// <summary>
        /// Device data object holding the timeout for the level passed to StartAsync. It is null
        /// for levels without one, and then nothing is monitored.
        /// </summary>
        private Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix
            <Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled>
            _levelTimeOutDataObject;

        private string _levelTimeOutString;
        private bool _levelTimeOutPending;
        private bool _canLogin;
        private string _errorMessage;

        public bool Started { get; private set; }

        public LoginPreCheckService(DeviceAuthorizationService deviceAuthorizationService)
        {
            _deviceAuthorizationService = deviceAuthorizationService;
            _renlanixService = deviceAuthorizationService.RenlanixService;
        }

        public async Task StartAsync(DeviceUserLevel level)
        {
            _levelTimeOutDataObject = GetLevelTimeOutDtaObject(level);
            _startStopCompDisposable = new System.Reactive.Disposables.CompositeDisposable();

            // Levels without a timeout object skip the subscription and monitoring, and
            // UpdateCanLogin then allows login.
            if (_levelTimeOutDataObject != null)
            {
                ((Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValue)_levelTimeOutDataObject.Value)
                    .ValueObs
                    .GetSubject("StartAsync")
                    .Subscribe(_ => { OnLevelTimeOutDataObjectOnUiValueChanged(); })
                    .DisposeWith(_startStopCompDisposable);

                // The subscription is made first, then the device is asked to monitor this value
                // by its ID.
                await _deviceAuthorizationService.RenlanixService
                    .WriteMonitoringAsync(_levelTimeOutDataObject.ID, true);
            }

            Started = true;
            UpdateCanLogin();
        }

        public async Task StopAsync()
        {
            // Only a started instance with a timeout object has a subscription to dispose and
            // monitoring to switch off. Otherwise only Started is reset.
            if (_levelTimeOutDataObject != null)
            {
                _startStopCompDisposable?.Dispose();

                await _renlanixService
                    .WriteMonitoringAsync(_levelTimeOutDataObject.ID, false);
            }

            Started = false;
        }

        private void OnLevelTimeOutDataObjectOnUiValueChanged()
        {
            UpdateCanLogin();
        }

        /// <summary>
        /// Recomputes the login state from the current timeout value. It runs once at the end of
        /// StartAsync and again on every value change.
        /// </summary>
        private void UpdateCanLogin()
        {
            if (_levelTimeOutDataObject?.Value != null)
            {
                // A null value does not compare as greater than zero, so it counts as no pending
                // timeout.
                LevelTimeOutPending = _levelTimeOutDataObject.Value.Value > 0;

                if (LevelTimeOutPending)
                {
                    // Formats the remaining seconds with TimeSpan's general short format. For
                    // example, a value of 90 gives the timeout text followed by "0:01:30".
                    LevelTimeOutString = SoftwareTexts.T_DeviceUserLevelViewModel_Timeout + " " +
                                         TimeSpan.FromSeconds(
                                             (double)_levelTimeOutDataObject.Value.Value.GetValueOrDefault())
                                             .ToString("g");
                }
            }

            // Without a timeout object or value, LevelTimeOutPending keeps its last value, which
            // starts out false, so login is allowed by default.
            if (LevelTimeOutPending)
            {
                ErrorMessage = SoftwareTexts.T_DeviceUserLevelViewModel_PasswordTimeout;
                CanLogin = false;
            }
            else
            {
                ErrorMessage = null;
                CanLogin = true;
            }
        }

        /// <summary>
        /// Static check used before login. It fails only when the switch is Remote and the level's
        /// Value lies strictly between 1 and 5. For example, Remote with Value 3 fails and sets the
        /// localized error text. Value 1 or 5, or any Value with another switch position, passes
        /// with errorMessage null.
        /// </summary>
        public static bool CheckUserLevelInCombinationWithSwitchPosition(SwitchPositionType switchPosition,
            DeviceUserLevel userLevel,
            out string errorMessage)
        {
            errorMessage = null;

            var success = !(switchPosition == SwitchPositionType.Remote
                            && userLevel.Value > 1 && userLevel.Value < 5);

            if (!success)
            {
                errorMessage = SoftwareTexts.T_DeviceUserLevelViewModel_TheSelectedUserLevelIsNotAllowedInSelectorRemote;
            }

            return success;
        }

        /// <summary>
        /// Maps each of five user level types to the repository data object holding its timeout.
        /// Any other level returns null.
        /// </summary>
        private Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix
            <Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled>
            GetLevelTimeOutDtaObject(DeviceUserLevel level)
        {
            switch (level.UserLevel)
            {
                case Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType.Operator:
                    return _renlanixService.DataDefinitionService
                        .DataObjectRepositoryRenlanix
                        .GetRenlanix<
                            Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled>(
                            DataObjectHelper.GetIdentifier(ProcDataId.PZD_1927_LevelTimeoutOperator));
                case Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType.Maintenance:
                    return _renlanixService.DataDefinitionService
                        .DataObjectRepositoryRenlanix
                        .GetRenlanix<
                            Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled>(
                            DataObjectHelper.GetIdentifier(ProcDataId.PZD_1928_LevelTimeoutMaintenance));
                case Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType.Specialist:
                    return _renlanixService.DataDefinitionService
                        .DataObjectRepositoryRenlanix
                        .GetRenlanix<
                            Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled>(
                            DataObjectHelper.GetIdentifier(ProcDataId.PZD_1929_LevelTimeoutSpecialist));
                case Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType.Service:
                    return _renlanixService.DataDefinitionService
                        .DataObjectRepositoryRenlanix
                        .GetRenlanix<
                            Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled>(
                            DataObjectHelper.GetIdentifier(ProcDataId.PZD_1930_LevelTimeoutService));
                case Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType.Renlanix:
                    return _renlanixService.DataDefinitionService
                        .DataObjectRepositoryRenlanix
                        .GetRenlanix<
                            Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled>(
                            DataObjectHelper.GetIdentifier(ProcDataId.PZD_1931_LevelTimeoutAlrinia));
                default:
                    return null;
            }
        }

        public string LevelTimeOutString
        {
            get => _levelTimeOutString;
            private set => RaiseAndSetIfChanged(ref _levelTimeOutString, value);
        }

        public bool LevelTimeOutPending
        {
            get => _levelTimeOutPending;
            private set => RaiseAndSetIfChanged(ref _levelTimeOutPending, value);
        }

        /// <summary>
        /// Set only by UpdateCanLogin; the dialog re-queries its commands whenever this changes.
        /// </summary>
        public bool CanLogin
        {
            get => _canLogin;
            private set => RaiseAndSetIfChanged(ref _canLogin, value);
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            private set => RaiseAndSetIfChanged(ref _errorMessage, value);
        }
    }
}
