/*
 * Holds the capabilities shared by both Tigron variants and leaves end positions, drive commands,
 * unlock support and the sense-of-rotation flag to the subclasses.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.ActuatorInfoService;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features
{
    public abstract class ActuatorFeaturesTigronBase : ActuatorFeaturesRenlanix
    {
        public override bool CanChangeUserLevelPassword => true;
        public override bool SynchronizedDataObjectsSupported => true;
        public override bool CanSimulate => true;

        public override System.Version ParameterSubscriptionSupportedVersion => new System.Version(0, 0, 0); // ParameterSubscription not supported on Tigron Actuators


        /// <summary>
        /// Protected, so only variant subclasses can be built; the actuator info goes straight to
        /// the base.
        /// </summary>
        protected ActuatorFeaturesTigronBase(ActuatorInfoRenlanix actuatorInfo) : base(actuatorInfo)
        {
        }
    }
}
