/*
 * Authorization for P178 actuators that adds no behaviour of its own. Its constructor only narrows
 * the features type to ActuatorFeaturesP178 and passes every argument to
 * RenlanixActuatorAuthorization, which checks them and starts user-level tracking.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P178;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using JetBrains.Annotations;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.UserManagement
{
    public class RenlanixActuatorAuthorizationP178 : RenlanixActuatorAuthorization
    {
        /// <summary>
        /// A null communicationManager, facade or features is rejected by the base constructor with
        /// ArgumentNullException.
        /// </summary>
        public RenlanixActuatorAuthorizationP178(
            [NotNull] IRenlanixCommunicationManager communicationManager,
            [NotNull] IUserInfoManager userInfoManager,
            [NotNull] RenlanixDataDefinitionFacade facade,
            [NotNull] ActuatorFeaturesP178 features)
            : base(communicationManager, userInfoManager, facade, features)
        {
        }
    }
}
