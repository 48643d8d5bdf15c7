using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Lists;
using ReactiveUI;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement
{
    /// <summary>
    /// Device user levels of the current actuator for selection lists: the levels its
    /// authorization offers, the current level selected. Rebuilt whenever the actuator or its user
    /// level changes; each family can filter the list by overriding UpdateAvailableDeviceLevels.
    /// </summary>
    public class AuthorizationViewModel : DisposableReactiveObject
    {
        private readonly SerialDisposable _userLevelSubscription = new SerialDisposable();
        private ActuatorAuthorizationBase _authorization;
        private UserLevel _currentUserLevel;
        private TranslatableValueDisplayItem _currentlyLoggedInAs;

        public AuthorizationViewModel(IObservable<IActuator> actuatorObs)
        {
            CompositeDisposable.Add(_userLevelSubscription);
            CompositeDisposable.Add(actuatorObs.Subscribe(OnActuatorChanged));
        }

        public TranslatableSelectableList AvailableDeviceLevels { get; } = new TranslatableSelectableList();

        public UserLevel CurrentUserLevel
        {
            get => _currentUserLevel;
            private set => this.RaiseAndSetIfChanged(ref _currentUserLevel, value);
        }

        public TranslatableValueDisplayItem CurrentlyLoggedInAs
        {
            get => _currentlyLoggedInAs;
            protected set => this.RaiseAndSetIfChanged(ref _currentlyLoggedInAs, value);
        }

        /// <summary>
        /// Logs in to each level the user picks other than the current one, with the password
        /// askPassword gets from the user (null: the user cancelled). A login that does not succeed
        /// goes to showRefusal; then, as after a cancel, the current level is selected again. A
        /// successful login selects its level through CurrentUserLevelObs.
        /// </summary>
        public IDisposable LoginOnPick(Func<Task<string>> askPassword, Action<LoginResult> showRefusal)
        {
            return AvailableDeviceLevels.SelectedItemObs
                .Where(x => x != null && !Equals(x.ValueObject, CurrentUserLevel?.Level))
                .Subscribe(async x => await LoginToLevelAsync((byte)x.ValueObject, askPassword, showRefusal));
        }

        private async Task LoginToLevelAsync(byte level, Func<Task<string>> askPassword, Action<LoginResult> showRefusal)
        {
            var password = await askPassword();
            var result = password == null ? null : await _authorization.LoginAsync(level, password);
            if (result?.IsSuccess == true)
                return;

            if (result != null)
                showRefusal(result);
            SelectUserLevel(CurrentUserLevel);
        }

        private void OnActuatorChanged(IActuator actuator)
        {
            var authorization = actuator?.Authorization;
            _authorization = authorization as ActuatorAuthorizationBase;
            if (authorization == null)
            {
                // No actuator (or one without authorization): nothing to choose from.
                _userLevelSubscription.Disposable = null;
                CurrentUserLevel = null;
                AvailableDeviceLevels.Clear();
                CurrentlyLoggedInAs = null;
                return;
            }

            _userLevelSubscription.Disposable = authorization.CurrentUserLevelObs.Subscribe(level =>
            {
                CurrentUserLevel = level;
                var levels = (authorization as ActuatorAuthorizationBase)?.AvailableUserLevels ?? new List<UserLevel>();
                UpdateAvailableDeviceLevels(levels, actuator.ProductType);
            });
        }

        /// <summary>
        /// One entry per level, shown by its text id; the current level is selected afterwards.
        /// </summary>
        protected virtual void UpdateAvailableDeviceLevels(IList<UserLevel> list, ProductType productType)
        {
            AvailableDeviceLevels.Clear();
            foreach (var level in list)
            {
                AvailableDeviceLevels.Add(new TranslatableValueDisplayItem<byte>(level.Level,
                    new TranslatableString(level.TextId, TextType.SoftwareText)));
            }

            SelectUserLevel(CurrentUserLevel);
            CurrentlyLoggedInAs = AvailableDeviceLevels.SelectedItem;
        }

        /// <summary>
        /// Selects the entry of the given level by its number; no level, or one not in the list,
        /// clears the selection.
        /// </summary>
        protected void SelectUserLevel(UserLevel level)
        {
            AvailableDeviceLevels.SelectedItem = level == null
                ? null
                : AvailableDeviceLevels.FirstOrDefault(x => Equals(x.ValueObject, level.Level));
        }
    }
}
