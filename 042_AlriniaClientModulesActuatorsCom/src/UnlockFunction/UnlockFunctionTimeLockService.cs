/*
 * Tracks a device countdown that blocks an unlock function and publishes whether the lock is
 * pending, a formatted remaining-time text, an error message and whether unlocking is allowed,
 * each as a property with change notification and as an observable. StartAsync takes the time-lock
 * data object from the facade, subscribes so that every value emission re-evaluates the outputs,
 * and starts monitoring; StopAsync ends the subscription and monitoring. UpdateCanUnlockFunction
 * recomputes all four outputs together. The setters return early when the value is unchanged, so
 * subscribers and bindings only see real changes.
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
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.UnlockFunction
{
    public class UnlockFunctionTimeLockService : DisposableNotifyObject, IUnlockFunctionTimeLockService
    {
        /// <summary>
        /// The subjects hold the current values read by the getters and exposed by the Obs
        /// properties, so a new subscriber gets the current value at once; until StartAsync runs an
        /// evaluation, unlocking reports false.
        /// </summary>
        private readonly BehaviorSubject<string> _unlockFunctionTimeLockStringSubject = new BehaviorSubject<string>(string.Empty);
        private readonly BehaviorSubject<bool> _unlockFunctionTimeLockPendingSubject = new BehaviorSubject<bool>(false);
        private readonly BehaviorSubject<bool> _canLoginSubject = new BehaviorSubject<bool>(false);
        private readonly BehaviorSubject<string> _errorMessageSubject = new BehaviorSubject<string>(string.Empty);

        private readonly RenlanixDataDefinitionFacade _dataDefinitionFacade;

        /// <summary>
        /// Null when the facade or its time-lock data object is null, in which case start and stop
        /// do no monitoring.
        /// </summary>
        private DataObjectRenlanix<DataObjectValueScaled> _unlockFunctionTimeLockDataObject;
        private CompositeDisposable _startStopCompDisposable;

        public UnlockFunctionTimeLockService(RenlanixDataDefinitionFacade dataDefinitionFacade)
        {
            _dataDefinitionFacade = dataDefinitionFacade;
        }

        public bool Started { get; private set; }

        public async Task StartAsync()
        {
            // Without a data object, no subscription or monitoring is set up and Started stays
            // false, yet the evaluation below still runs and allows unlocking.
            _unlockFunctionTimeLockDataObject = _dataDefinitionFacade?.UnlockFunctionTimeLockPzd;

            _startStopCompDisposable = new CompositeDisposable();
            if (_unlockFunctionTimeLockDataObject != null)
            {
                // Subscribed before monitoring starts; each emission re-runs the evaluation
                // whatever the emitted value is.
                _unlockFunctionTimeLockDataObject.Value.ValueObs.GetSubject(nameof(StartAsync)).Subscribe(_ => UnlockFunctionTimeLockDataObjectOnUiValueChanged()).DisposeWith(_startStopCompDisposable);
                await _unlockFunctionTimeLockDataObject.StartMonitoringAsync(this);
                Started = true;
            }

            UpdateCanUnlockFunction();
        }

        public async Task StopAsync()
        {
            // If StartAsync found no data object there is nothing to stop, and Started keeps its
            // value.
            if (_unlockFunctionTimeLockDataObject == null)
            {
                return;
            }

            _startStopCompDisposable?.Dispose();
            await _unlockFunctionTimeLockDataObject.StopMonitoringAsync(this);
            Started = false;
        }

        private void UnlockFunctionTimeLockDataObjectOnUiValueChanged()
        {
            UpdateCanUnlockFunction();
        }


        private void UpdateCanUnlockFunction()
        {
            if (_unlockFunctionTimeLockDataObject?.Value != null)
            {
                var timeLock = _unlockFunctionTimeLockDataObject.Value.Value;
                // A null value compares false with the lifted > operator, so null, zero and
                // negative counts all mean not pending.
                UnlockFunctionTimeLockPending = timeLock > 0 && timeLock != null;
                // The nullable cast is only reached when pending, which requires a value; "g"
                // formats 90 seconds as "0:01:30", and that text replaces "$time$" in the
                // localized message.
                UnlockFunctionTimeLockString = UnlockFunctionTimeLockPending ? SoftwareTexts.T_LoginView_UserLoginLocked.Replace("$time$", TimeSpan.FromSeconds((double)(decimal)_unlockFunctionTimeLockDataObject.Value.Value).ToString("g")) : string.Empty;
            }
            else
            {
                UnlockFunctionTimeLockString = string.Empty;
                UnlockFunctionTimeLockPending = false;
            }

            // A pending lock blocks unlocking with a fixed message; otherwise the message is
            // cleared and unlocking is allowed.
            if (UnlockFunctionTimeLockPending)
            {
                ErrorMessage = "Time lock active";
                CanUnlockFunction = false;
            }
            else
            {
                ErrorMessage = string.Empty;
                CanUnlockFunction = true;
            }
        }

        public string UnlockFunctionTimeLockString
        {
            get => _unlockFunctionTimeLockStringSubject.Value;
            // Pushes to the subject before raising PropertyChanged, so observable subscribers see
            // the new text first.
            private set
            {
                if (_unlockFunctionTimeLockStringSubject.Value == value)
                {
                    return;
                }

                _unlockFunctionTimeLockStringSubject.OnNext(value);
                RaisePropertyChanged(nameof(UnlockFunctionTimeLockString));
            }
        }

        public IObservable<string> UnlockFunctionTimeLockStringObs => _unlockFunctionTimeLockStringSubject;

        public bool UnlockFunctionTimeLockPending
        {
            get => _unlockFunctionTimeLockPendingSubject.Value;
            private set
            {
                if (_unlockFunctionTimeLockPendingSubject.Value == value)
                {
                    return;
                }

                _unlockFunctionTimeLockPendingSubject.OnNext(value);
                RaisePropertyChanged(nameof(UnlockFunctionTimeLockPending));
            }
        }

        public IObservable<bool> UnlockFunctionTimeLockPendingObs => _unlockFunctionTimeLockPendingSubject;

        public bool CanUnlockFunction
        {
            get => _canLoginSubject.Value;
            // Stored in _canLoginSubject; CanUnlockFunction and CanUnlockFunctionObs both read and
            // expose this one subject.
            private set
            {
                if (_canLoginSubject.Value == value)
                {
                    return;
                }

                _canLoginSubject.OnNext(value);
                RaisePropertyChanged(nameof(CanUnlockFunction));
            }
        }

        public IObservable<bool> CanUnlockFunctionObs => _canLoginSubject;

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
