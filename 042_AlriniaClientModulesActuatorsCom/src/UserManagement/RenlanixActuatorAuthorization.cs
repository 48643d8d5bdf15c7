/*
 * Handles login, logout, password change and user-level tracking for the actuator by sending
 * user-level requests through the communication manager and copying the device's answers into the
 * shared user info manager. The constructor sets up a subscription that turns each error-free
 * user-level response into an update of the user info manager on the main thread. It then starts
 * one asynchronous query for the current level, so the state fills in without a caller asking.
 * Both login overloads pass through LoginAsyncImpl, which subclasses may override to add checks
 * before the shared request is sent.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.DataObjects;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Requests;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using ReactiveUI;
using JetBrains.Annotations;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.UserManagement
{
    public abstract class RenlanixActuatorAuthorization : ActuatorAuthorizationBase
    {
        /// <summary>
        /// Sends every user-level request and is also the source of the responses watched by the
        /// subscription held in _sub.
        /// </summary>
        private readonly IRenlanixCommunicationManager _communicationManager;
        /// <summary>
        /// Subscription to user-level responses; released in Dispose.
        /// </summary>
        private readonly IDisposable _sub;

        /// <summary>
        /// Gets the facade which provides access to the actuator data objects.
        /// </summary>
        protected RenlanixDataDefinitionFacade Facade { get; }

        /// <summary>
        /// Gets a value indicating whether the password of the current user level can be changed.
        /// </summary>
        public override bool CanChangeUserLevelPassword { get; }

        /// <summary>
        /// Gets a value indicating whether the user can log out.
        /// </summary>
        public override bool CanLogout => CurrentUserLevel.Level > (byte)AumatiocUserLevel.User;

        /// <summary>
        /// Initializes a new instance of the <see cref="RenlanixActuatorAuthorization"/> class.
        /// </summary>
        /// <param name="communicationManager">The communication manager used for communicating with the actuator.</param>
        /// <param name="userInfoManager">The <see cref="IUserInfoManager"/> to use.</param>
        /// <param name="facade">The data definition facade to use.</param>
        /// <param name="features">The specific features of the actuator.</param>
        /// <exception cref="ArgumentNullException"><paramref name="communicationManager"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="userInfoManager"/> is <see langword="null"/>.</exception>
        protected RenlanixActuatorAuthorization(
            IRenlanixCommunicationManager communicationManager,
            [NotNull] IUserInfoManager userInfoManager,
            [NotNull] RenlanixDataDefinitionFacade facade,
            [NotNull] ActuatorFeaturesRenlanix features)
            : base(userInfoManager)
        {
            _communicationManager = communicationManager ?? throw new ArgumentNullException(nameof(communicationManager));
            // The features argument is checked for null here and read only once, to set
            // CanChangeUserLevelPassword.
            var actuatorFeatures = features ?? throw new ArgumentNullException(nameof(features));
            this.Facade = facade ?? throw new ArgumentNullException(nameof(facade));
            // The view model exposes this pre-check service through its LoginPreCheckService
            // property.
            this.LoginPreCheckService = new LoginPreCheckService(facade);

            // Starts with levels 5 and 6 excluded, so AvailableUserLevels holds only levels up to
            // TechnicalSupport until a caller widens them.
            this.UpdateAvailableUserLevels(false, false);

            this.CanChangeUserLevelPassword = actuatorFeatures.CanChangeUserLevelPassword;

            // Every response passing through the manager is seen here, not only answers to this
            // class's requests. Responses with errors and other response types are dropped, and
            // the reported level is looked up in the user info manager before UpdateUserLevel is
            // called with its Level. The observer runs on the main thread scheduler.
            _sub = _communicationManager.ResponseReceived
                .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Where(x => x.HasError == false && x is ResponseUserLevel)
                .Select(x => (ResponseUserLevel)x)
                .Select(x => userInfoManager.Find(x.UserLevel))
                .Subscribe(x => userInfoManager.UpdateUserLevel(x.Level));

            // Fire-and-forget query of the current level. The subscription above is already in
            // place when this request goes out, so its answer is applied there.
            Observable.FromAsync(this.UpdateCurrentUserLevelAsync)
                .ObserveOn(MainThreadHelper.MainThreadScheduler)
                .Subscribe();
        }

        public override async Task<bool> ChangePasswordAsync(byte userLevelToBeChanged, string currentUserLevelPassword, string newPassword)
        {
            // Throws before any request is sent when the features report no support for password
            // changes.
            if (CanChangeUserLevelPassword == false)
            {
                throw new InvalidOperationException("change user level password is not supported in this firmware version!");
            }

            var response = await _communicationManager.ChangeUserLevelPasswordAsync(
                new RequestChangeUserLevelPassword(
                    userLevelToBeChanged,
                    currentUserLevelPassword,
                    newPassword));

            // True only for a non-null, error-free response, so a missing response gives false.
            return response?.HasError == false;
        }

        /// <summary>
        /// Updates the available user levels.
        /// </summary>
        /// <param name="isLevel5">A value indicating whether level 5 is available.</param>
        /// <param name="isLevel6">A value indicating whether level 6 is available.</param>
        public void UpdateAvailableUserLevels(bool isLevel5, bool isLevel6)
        {
            // Example: isLevel6 true gives Administrator whatever isLevel5 is; isLevel5 alone
            // gives ServiceAdministrator; neither gives TechnicalSupport.
            var maxLevel = isLevel6
                ? (byte)AumatiocUserLevel.Administrator
                : isLevel5
                    ? (byte)AumatiocUserLevel.ServiceAdministrator
                    : (byte)AumatiocUserLevel.TechnicalSupport;
            // Replaces the list with a new one filtered from the user info manager in its original
            // order, dropping every level above maxLevel.
            this.AvailableUserLevels = new List<UserLevel>(
                this.UserInfoManager.AvailableUserLevels.Where(x => x.Level <= maxLevel));
        }

        /// <summary>
        /// Rejects a null password before any request is sent; the level is taken from user, and
        /// the work passes to LoginAsyncImpl.
        /// </summary>
        public override Task<LoginResult> LoginAsync(UserLevel user, string password)
        {
            if (password == null)
            {
                throw new ArgumentNullException(nameof(password));
            }

            return this.LoginAsyncImpl(user.Level, password);
        }

        /// <summary>
        /// Same path as the UserLevel overload, taking the raw level number directly.
        /// </summary>
        public override Task<LoginResult> LoginAsync(byte level, string password)
        {
            if (password == null)
            {
                throw new ArgumentNullException(nameof(password));
            }

            return this.LoginAsyncImpl(level, password);
        }

        public override async Task<bool> LogoutAsync()
        {
            var response = await _communicationManager.ResetUserLevelAsync(new RequestResetUserLevel());
            // True only for a non-null, error-free reset response.
            return response?.HasError == false;
        }

        public override async Task<bool> UpdateCurrentUserLevelAsync()
        {
            // The result only reports whether the request succeeded. The level itself is applied
            // by the constructor's subscription when a ResponseUserLevel arrives.
            var response = await _communicationManager.SendAsync(new RequestGetUserLevel());
            return response?.HasError == false;
        }

        public override void Dispose()
        {
            // Base cleanup runs first, then the response subscription is released.
            base.Dispose();
            _sub?.Dispose();
        }

        /// <inheritdoc cref="LoginAsync(byte,string)" />
        protected virtual async Task<LoginResult> LoginAsyncImpl(byte userLevel, string password)
        {
            var response = await _communicationManager.SetUserLevelAsync(new RequestSetUserLevel(userLevel, password));

            // Maps the outcome: no response gives UnknownError, a response with an error is
            // reported as FailedIncorrectPassword, and anything else gives Success.
            return response == null
                ? new LoginResult(LoginResultType.UnknownError)
                : response.HasError
                    ? new LoginResult(LoginResultType.FailedIncorrectPassword)
                    : new LoginResult(LoginResultType.Success);
        }
    }
}
