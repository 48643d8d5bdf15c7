/*
 * Decides whether a login may be attempted by watching the device's time-lock counter for the
 * chosen user level. StartAsync picks that level's time-lock data object, subscribes to its value
 * stream and starts monitoring it. Each new value, and the start itself, runs UpdateCanLogin,
 * which derives the pending flag, the countdown text, the error message and CanLogin. Each of
 * these four results is kept in a BehaviorSubject and offered both as a bindable property and as
 * an observable. The static switch-position check stands apart from this state.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Facade.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.UserManagement
{
    public class LoginPreCheckService : DisposableNotifyObject, ILoginPreCheckService
    {
        private readonly SevenDataDefinitionFacade _dataDefinitionFacade;
        /// <summary>
        /// The four subjects start empty or false, so the getters and observables have a value
        /// before StartAsync runs; a BehaviorSubject hands its latest value to each new subscriber.
        /// </summary>
        private readonly BehaviorSubject<string> _levelTimeOutStringSubject = new BehaviorSubject<string>(string.Empty);
        private readonly BehaviorSubject<bool> _levelTimeOutPendingSubject = new BehaviorSubject<bool>(false);
        private readonly BehaviorSubject<bool> _canLoginSubject = new BehaviorSubject<bool>(false);
        private readonly BehaviorSubject<string> _errorMessageSubject = new BehaviorSubject<string>(string.Empty);
        /// <summary>
        /// Replaced on every StartAsync and null when the level has no time-lock object; in that
        /// case StopAsync only clears Started.
        /// </summary>
        private DataObjectRenlanix<DataObjectValueScaled> _levelTimeOutDataObject;
        /// <summary>
        /// Holds the value subscription made in StartAsync, so StopAsync can end it before
        /// monitoring stops.
        /// </summary>
        private CompositeDisposable _startStopCompDisposable;

        public LoginPreCheckService(SevenDataDefinitionFacade dataDefinitionFacade)
        {
            _dataDefinitionFacade = dataDefinitionFacade;
        }

        /// <summary>
        /// With a null or unmapped level no subscription is made and Started keeps its old value,
        /// yet UpdateCanLogin still runs and, finding no data object, allows login.
        /// </summary>
        public async Task StartAsync(UserLevel level)
        {
            _levelTimeOutDataObject = GetLevelTimeOutDataObject(level);
            if (_levelTimeOutDataObject != null)
            {
                _startStopCompDisposable = new CompositeDisposable();
                // Subscribing before monitoring starts lets values that arrive once monitoring
                // begins reach UpdateCanLogin.
                _levelTimeOutDataObject.Value.ValueObs.GetSubject(nameof(this.StartAsync))
                    .Subscribe(_ =>
                    {
                        OnLevelTimeOutDataObjectOnUiValueChanged();
                    })
                    .DisposeWith(_startStopCompDisposable);
                await _levelTimeOutDataObject.StartMonitoringAsync(this);

                Started = true;
            }
            // Runs once here, so the outputs reflect the current value even if the stream has not
            // emitted yet.
            UpdateCanLogin();
        }
        public async Task StopAsync()
        {
            if (_levelTimeOutDataObject != null)
            {
                _startStopCompDisposable?.Dispose();
                await _levelTimeOutDataObject.StopMonitoringAsync(this);
            }
            Started = false;
        }
        
        public bool Started { get; private set; }

        private void OnLevelTimeOutDataObjectOnUiValueChanged()
        {
            UpdateCanLogin();
        }
        private void UpdateCanLogin()
        {
            if (_levelTimeOutDataObject?.Value != null)
            {
                // Any value above zero counts as pending and is read as seconds; for example, 90
                // gives the text suffix "0:01:30" through the general short TimeSpan format.
                LevelTimeOutPending = _levelTimeOutDataObject.Value.Value >0;
                LevelTimeOutString = LevelTimeOutPending
                    ? SoftwareTexts.T_DeviceUserLevelViewModel_Timeout + " " + TimeSpan.FromSeconds((double)_levelTimeOutDataObject.Value.Value).ToString("g")
                    : string.Empty;
            }
            else
            {
                LevelTimeOutString = string.Empty;
                LevelTimeOutPending = false;
            }

            // A pending time-lock blocks login and shows the password-timeout text; otherwise the
            // error is cleared and login is allowed, so after this runs CanLogin is always the
            // inverse of LevelTimeOutPending.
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
        /// Rejects only a remote switch type combined with a level strictly between 1 and 3; every
        /// other combination succeeds with errorMessage left null.
        /// </summary>
        public static bool CheckUserLevelInCombinationWithSwitchPosition(
            OperationModeSwitchType operationModeSwitchType, UserLevel userLevel, out string errorMessage)
        {
            errorMessage = null;
            var success = true;
            if (operationModeSwitchType == OperationModeSwitchType.OperationModeSwitchTypeRemote &&
                userLevel.Level is > 1 and < 3)
            {
                success = false;
            }

            if (!success)
            {
                errorMessage =
                    SoftwareTexts.T_DeviceUserLevelViewModel_TheSelectedUserLevelIsNotAllowedInSelectorRemote;
            }
            return success;
        }
        /// <summary>
        /// Maps the user id to the facade's per-level time-lock object, from Lock through Custom13;
        /// a null level or any other id yields null, which StartAsync treats as having no time
        /// lock.
        /// </summary>
        private DataObjectRenlanix<DataObjectValueScaled> GetLevelTimeOutDataObject(UserLevel level)
        {
            if (level == null)
            {
                return null;
            }

            return level.UserId switch
            {
                (byte)UserLevelType.Lock => _dataDefinitionFacade.UserLevel2TimeLock,
                (byte)UserLevelType.Command => _dataDefinitionFacade.UserLevel3TimeLock,
                (byte)UserLevelType.Configuration => _dataDefinitionFacade.UserLevel4TimeLock,
                (byte)UserLevelType.Expert => _dataDefinitionFacade.UserLevel5TimeLock,
                (byte)UserLevelType.Administrator => _dataDefinitionFacade.UserLevel6TimeLock,
                (byte)UserLevelType.DangerousAdmiristator => _dataDefinitionFacade.UserLevel7TimeLock,
                (byte)UserLevelType.Custom8 => _dataDefinitionFacade.UserLevel8TimeLock,
                (byte)UserLevelType.Custom9 => _dataDefinitionFacade.UserLevel9TimeLock,
                (byte)UserLevelType.Custom10 => _dataDefinitionFacade.UserLevel10TimeLock,
                (byte)UserLevelType.Custom11 => _dataDefinitionFacade.UserLevel11TimeLock,
                (byte)UserLevelType.Custom12 => _dataDefinitionFacade.UserLevel12TimeLock,
                (byte)UserLevelType.Custom13 => _dataDefinitionFacade.UserLevel13TimeLock,
                _ => null,
            };
        }
        #region Bindings

        public string LevelTimeOutString
        {
            get => _levelTimeOutStringSubject.Value;
            // Like the other three setters, this skips equal values so subscribers and
            // PropertyChanged see only real changes, and it pushes to the subject first so the
            // getter already returns the new value when PropertyChanged is raised.
            private set
            {
                if (_levelTimeOutStringSubject.Value == value)
                {
                    return;
                }

                _levelTimeOutStringSubject.OnNext(value);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Exposes the subject as a plain observable; subscribers get the current text at once and
        /// then each change.
        /// </summary>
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
                RaisePropertyChanged();
            }
        }

        public IObservable<bool> LevelTimeOutPendingObs => _levelTimeOutPendingSubject;

        public bool CanLogin
        {
            get => _canLoginSubject.Value;
            private set
            {
                if (_canLoginSubject.Value == value)
                {
                    return;
                }

                _canLoginSubject.OnNext(value);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Emits false until UpdateCanLogin first runs, then follows the time-lock value.
        /// </summary>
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
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Carries the password-timeout text while a time-lock is pending and an empty string
        /// otherwise.
        /// </summary>
        public IObservable<string> ErrorMessageObs => _errorMessageSubject;

        #endregion
    }
}
