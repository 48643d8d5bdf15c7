using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.ActuatorInfoService;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features
{
    public abstract class ActuatorFeaturesTigronBase : ActuatorFeaturesRenlanix
    {
        public override bool CanChangeUserLevelPassword => true;
        public override bool SynchronizedDataObjectsSupported => true;
        public override bool CanSimulate => true;

        /// <summary>
        /// A 0.0.0 threshold marks parameter subscription as supported on every Tigron firmware,
        /// as the Tigron feature list (ActuatorFeatureServiceTigron) has it from 0.0.0.
        /// </summary>
        public override System.Version ParameterSubscriptionSupportedVersion => new System.Version(0, 0, 0); // ParameterSubscription supported on all Tigron Actuators


        protected ActuatorFeaturesTigronBase(ActuatorInfoRenlanix actuatorInfo) : base(actuatorInfo)
        {
        }
    }
}
