/*
 * Extends the generic authorization view model for Renlanix actuators. It stores the Renlanix
 * authorization of each actuator the observable pushes and exposes that authorization's login
 * pre-check service. It builds the device level list by matching each device level to a known
 * user-level entry by both number and text id. After rebuilding the list, it reselects the current
 * level and records the selection as the logged-in level.
 */
using System.Reactive.Disposables.Fluent;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.UserManagement
{
    public class RenlanixAuthorizationViewModel : AuthorizationViewModel
    {
        /// <summary>
        /// Null before the first actuator arrives and whenever the current actuator's authorization
        /// is not a RenlanixActuatorAuthorization, which makes LoginPreCheckService null too.
        /// </summary>
        private RenlanixActuatorAuthorization _actuatorAuthorization;

        /// <summary>
        /// Gets the login pre-check service that is used to check whether the actuator is ready for login.
        /// </summary>
        public ILoginPreCheckService LoginPreCheckService => this._actuatorAuthorization?.LoginPreCheckService;

        /// <summary>
        /// Initializes a new instance of the <see cref="RenlanixAuthorizationViewModel"/> type.
        /// </summary>
        /// <param name="actuatorObs">The actuator to use.</param>
        public RenlanixAuthorizationViewModel(IObservable<IActuator> actuatorObs)
            : base(actuatorObs)
        {
            // Each new actuator replaces the stored authorization; the subscription is disposed
            // with the view model's CompositeDisposable.
            actuatorObs.Subscribe(SetAuthorizationProperty).DisposeWith(CompositeDisposable);
        }

        protected override void UpdateAvailableDeviceLevels(IList<UserLevel> list, ProductType productType)
        {
            // The collection is cleared first, so the result depends only on the given list.
            this.AvailableDeviceLevels.Clear();

            foreach (var level in list)
            {
                // A level is shown only when an entry matches both its numeric level and its text
                // id; unmatched levels are left out, and a duplicate level in the input adds the
                // matched entry twice.
                var item = UserLevels.AvailableUserLevels.FirstOrDefault(x => Equals(x.ValueObject, level.Level) && x.TranslatableString.ResourceKey == level.TextId);

                if (item != null)
                {
                    this.AvailableDeviceLevels.Add(item);
                }
            }

            // Selection runs after the rebuild so it can find the current level among the new
            // entries; CurrentlyLoggedInAs then takes whatever item ends up selected.
            this.SelectUserLevel(this.CurrentUserLevel);
            this.CurrentlyLoggedInAs = this.AvailableDeviceLevels.SelectedItem;
        }

        private void SetAuthorizationProperty(IActuator actuator)
        {
            // The as-cast yields null for other authorization types instead of throwing.
            this._actuatorAuthorization = actuator.Authorization as RenlanixActuatorAuthorization;
        }
    }
}
