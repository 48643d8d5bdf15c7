/*
 * Adds a rule tied to the operation mode switch: levels strictly between User and
 * ServiceAdministrator may log in, and stay logged in, only while the switch value is not 3. A
 * login at those levels first reads the switch and is refused with LocalOnly when it is 3. A
 * subscription on the current level watches the switch and calls LogoutAsync whenever it becomes
 * 3. Other levels skip both checks.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P56;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using JetBrains.Annotations;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.UserManagement
{
    /// <summary>
    /// RenlanixActuatorAuthorizationP56.
    /// </summary>
    public class RenlanixActuatorAuthorizationP56 : RenlanixActuatorAuthorization
    {
        /// <summary>
        /// Subscription that triggers the automatic logout; it is disposed before the base cleanup.
        /// </summary>
        private readonly IDisposable _logoutSub;

        public RenlanixActuatorAuthorizationP56(
            [NotNull] IRenlanixCommunicationManager communicationManager,
            [NotNull] IUserInfoManager userInfoManager,
            [NotNull] RenlanixDataDefinitionFacade facade,
            [NotNull] ActuatorFeaturesRenlanix features)
            : base(communicationManager, userInfoManager, facade, features)
        {
            // Switch keeps only the inner observable for the latest level, so a level change drops
            // the previous switch watch. Example: at a level between User and
            // ServiceAdministrator, a switch value of 3 yields true and LogoutAsync is called. At
            // User, or at ServiceAdministrator and above, a single false is emitted and nothing
            // happens.
            this._logoutSub = Observable.Switch(CurrentUserLevelObs
                .Select(x =>
                {
                    // Most special case actuators have only one configuration level. We don't need to log out at all.
                    if (x.Level > (byte)AumatiocUserLevel.User &&
                        x.Level < (byte)AumatiocUserLevel.ServiceAdministrator)
                    {
                        // Each switch value maps to true exactly when it equals 3.
                        return Facade.OperationModeSwitchPzd.Value.ValueObs.GetSubject().Select(a => a == 3);
                    }

                    // If we are an administrator, we don't need to automatically log out.
                    return Observable.Return<bool>(false);
                }))
                .Subscribe(async shouldLogout =>
                {
                    // The handler is an async lambda, so the subscription does not wait for
                    // LogoutAsync to finish.
                    if (shouldLogout == true)
                    {
                        await LogoutAsync();
                    }
                });
        }

        /// <inheritdoc cref="RenlanixActuatorAuthorization.LoginAsyncImpl(byte,string)" />
        protected override async Task<LoginResult> LoginAsyncImpl(byte userLevel, string password)
        {
            // Limit level 2, 3, 4 logins to local control only (we can not log in if remote control is enabled).
            if (userLevel > (byte)AumatiocUserLevel.User &&
                userLevel < (byte)AumatiocUserLevel.ServiceAdministrator)
            {
                // A fresh read of the switch decides the outcome, not a cached value.
                var readSuccess = await Facade.OperationModeSwitchPzd.ReadValueAsync();
                if (readSuccess == false)
                {
                    // A failed read ends the login with UnknownError, and the password is never
                    // sent.
                    return new LoginResult(LoginResultType.UnknownError);
                }

                if (Facade.OperationModeSwitchPzd.Value.Value == 3)
                {
                    // A switch value of 3 refuses the login before any user-level request is sent.
                    return new LoginResult(LoginResultType.LocalOnly);
                }
            }

            // Levels outside the range, and in-range levels with any other switch value, go on to
            // the shared request.
            return await base.LoginAsyncImpl(userLevel, password);
        }

        public override void Dispose()
        {
            // The logout subscription is released before the base cleanup.
            this._logoutSub.Dispose();
            base.Dispose();
        }
    }
}
