/*
 * Decides whether a login for a given user level is currently blocked by a device-side timeout and
 * publishes whether the timeout is pending, a formatted remaining-time text, an error message and
 * whether login is allowed, each as a notifying property and as an observable. StartAsync picks
 * the timeout data object that matches the level, subscribes so that each value emission
 * re-evaluates the outputs, and starts monitoring; StopAsync ends both. UpdateCanLogin recomputes
 * the four outputs together, and the setters skip unchanged values. A separate static check
 * rejects some user levels while the operation-mode switch is in SelectorRemote.
 */
using System.Reactive.Disposables.Fluent;
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.UserManagement
{
    public class LoginPreCheckService : DisposableNotifyObject, ILoginPreCheckService
    {
        /// <summary>
        /// Initial state reports no timeout text, not pending, login not allowed and no error until
        /// StartAsync runs UpdateCanLogin.
        /// </summary>
        private readonly BehaviorSubject<string> _levelTimeOutStringSubject = new BehaviorSubject<string>(string.Empty);
        private readonly BehaviorSubject<bool> _levelTimeOutPendingSubject = new BehaviorSubject<bool>(false);
        private readonly BehaviorSubject<bool> _canLoginSubject = new BehaviorSubject<bool>(false);
        private readonly BehaviorSubject<string> _errorMessageSubject = new BehaviorSubject<string>(string.Empty);

        private readonly RenlanixDataDefinitionFacade _dataDefinitionFacade;

        private DataObjectRenlanix<DataObjectValueScaled> _levelTimeOutDataObject;
        private CompositeDisposable _startStopCompDisposable;

        public LoginPreCheckService(RenlanixDataDefinitionFacade dataDefinitionFacade)
        {
            _dataDefinitionFacade = dataDefinitionFacade;
        }

        public bool Started { get; private set; }

        public async Task StartAsync(UserLevel level)
        {
            // A null or unmapped level yields no data object; then nothing is monitored, Started
            // stays false, and UpdateCanLogin allows login.
            _levelTimeOutDataObject = GetLevelTimeOutDataObject(level);
            if (_levelTimeOutDataObject != null)
            {
                // The composite disposable is only created when a data object exists, so StopAsync
                // only disposes it in that case.
                _startStopCompDisposable = new CompositeDisposable();
                // Subscribed before monitoring starts; every emission re-evaluates regardless of
                // the emitted value.
                _levelTimeOutDataObject.Value.ValueObs.GetSubject(nameof(StartAsync)).Subscribe(_ => OnLevelTimeOutDataObjectOnUiValueChanged()).DisposeWith(_startStopCompDisposable);
                await _levelTimeOutDataObject.StartMonitoringAsync(this);
                Started = true;
            }

            UpdateCanLogin();
        }

        public async Task StopAsync()
        {
            if (_levelTimeOutDataObject != null)
            {
                _startStopCompDisposable?.Dispose();
                await _levelTimeOutDataObject.StopMonitoringAsync(this);
            }

            // Started is reset even when no data object was found.
            Started = false;
        }

        private void OnLevelTimeOutDataObjectOnUiValueChanged()
        {
            UpdateCanLogin();
        }

        private void UpdateCanLogin()
        {
            if (_levelTimeOutDataObject?.Value != null)
            {
                var levelTimeOut = _levelTimeOutDataObject.Value.Value;
                // A lifted comparison makes null false, so only a positive remaining count marks
                // the timeout as pending.
                LevelTimeOutPending = levelTimeOut > 0 && levelTimeOut != null;
                // Only reached when pending, so the nullable cast has a value; for example, 3725
                // seconds gives the localized label, a space, and "1:02:05".
                LevelTimeOutString = LevelTimeOutPending ? SoftwareTexts.T_DeviceUserLevelViewModel_Timeout + " " + TimeSpan.FromSeconds((double)(decimal)_levelTimeOutDataObject.Value.Value).ToString("g") : string.Empty;
            }
            else
            {
                LevelTimeOutString = string.Empty;
                LevelTimeOutPending = false;
            }

            // A pending timeout blocks login with the localized password-timeout message;
            // otherwise the message is cleared and login is allowed.
            if (LevelTimeOutPending)
            {
                ErrorMessage = SoftwareTexts.T_DeviceUserLevelViewModel_PasswordTimeout;
                CanLogin = false;
            }
            else
            {
                ErrorMessage = string.Empty;
                CanLogin = true;
            }
        }

        /// <summary>
        /// Only SelectorRemote restricts: a level is refused when its byte value is at least
        /// Operator's and below Specialist's, so the result depends on the enum's numeric order.
        /// When allowed, errorMessage stays null.
        /// </summary>
        public static bool CheckUserLevelInCombinationWithSwitchPosition(OperationModeSwitchType operationModeSwitchType, UserLevelType userLevel, out string errorMessage)
        {
            errorMessage = null;

            var canSetUserLevel = true;
            if (operationModeSwitchType == OperationModeSwitchType.SelectorRemote)
            {
                canSetUserLevel = !((byte)userLevel >= (byte)UserLevelType.Operator && (byte)userLevel < (byte)UserLevelType.Specialist);
            }

            if (!canSetUserLevel)
            {
                errorMessage = SoftwareTexts.T_DeviceUserLevelViewModel_TheSelectedUserLevelIsNotAllowedInSelectorRemote;
            }

            return canSetUserLevel;
        }

        private DataObjectRenlanix<DataObjectValueScaled> GetLevelTimeOutDataObject(UserLevel level)
        {
            // A null level produces a null switch value, which matches no case, so the method
            // returns null.
            byte? nullableLevel = level?.Level;
            switch (nullableLevel)
            {
                case (byte)UserLevelType.Operator:
                    return _dataDefinitionFacade.LevelTimeoutOperatorPzd;

                case (byte)UserLevelType.Maintenance:
                    return _dataDefinitionFacade.LevelTimeoutMaintenancePzd;

                case (byte)UserLevelType.Specialist:
                    return _dataDefinitionFacade.LevelTimeoutSpecialistPzd;

                case (byte)UserLevelType.Service:
                    return _dataDefinitionFacade.LevelTimeoutServicePzd;

                // The Renlanix level maps to the facade's LevelTimeoutAlriniaPzd data object.
                case (byte)UserLevelType.Renlanix:
                    return _dataDefinitionFacade.LevelTimeoutAlriniaPzd;
            }

            return null;
        }

        public string LevelTimeOutString
        {
            get => _levelTimeOutStringSubject.Value;
            // The subject is updated before PropertyChanged is raised, so observable subscribers
            // see the new value first.
            private set
            {
                if (_levelTimeOutStringSubject.Value == value)
                {
                    return;
                }

                _levelTimeOutStringSubject.OnNext(value);
                RaisePropertyChanged(nameof(LevelTimeOutString));
            }
        }

        public IObservable<string> LevelTimeOutStringObs => _levelTimeOutStringSubject;

        public bool LevelTimeOutPending
        {
            get => _levelTimeOutPendingSubject.Value;
            private set
            {
                if (_levelTimeOutPendingSubject.Value == value)
                {
                    return;
                }

                _levelTimeOutPendingSubject.OnNext(value);
                RaisePropertyChanged(nameof(LevelTimeOutPending));
            }
        }

        public IObservable<bool> LevelTimeOutPendingObs => _levelTimeOutPendingSubject;

        public bool CanLogin
        {
            get => _canLoginSubject.Value;
            // Returns early on an unchanged value, so CanLoginObs only emits real changes after
            // its initial false.
            private set
            {
                if (_canLoginSubject.Value == value)
                {
                    return;
                }

                _canLoginSubject.OnNext(value);
                RaisePropertyChanged(nameof(CanLogin));
            }
        }

        public IObservable<bool> CanLoginObs => _canLoginSubject;

        public string ErrorMessage
        {
            get => _errorMessageSubject.Value;
            private set
            {
                if (_errorMessageSubject.Value == value)
                {
                    return;
                }

                _errorMessageSubject.OnNext(value);
                RaisePropertyChanged(nameof(ErrorMessage));
            }
        }

        public IObservable<string> ErrorMessageObs => _errorMessageSubject;
    }
}
