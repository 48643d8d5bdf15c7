/*
 * Reports this actuator family's capabilities by overriding the flags of ActuatorFeaturesRenlanix.
 * Four flags are set once in the constructor from SupportsFeature lookups on the actuator info
 * handed to the base. All the others are constants. Parameter subscription is tied to version
 * 4.0.1.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Enums;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.ActuatorInfoService;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features
{
    public class ActuatorFeaturesAC2 : ActuatorFeaturesRenlanix
    {
        /// <summary>
        /// Static, so one Version object is shared by every instance instead of being built on each
        /// property read.
        /// </summary>
        private static readonly System.Version _parameterSubscriptionSupportedVersion = new System.Version(4, 0, 1);
        public override bool CanChangeUserLevelPassword { get; }
        public override bool SynchronizedDataObjectsSupported { get; }
        public override bool CanSetEndpointsSenseOfRotationBugfix { get; }
        public override bool CanSimulate { get; }
        public override bool CanSetEndPositions => true;
        public override System.Version ParameterSubscriptionSupportedVersion => _parameterSubscriptionSupportedVersion;
        public override bool IsSlowDriveCommandSupported => false;
        public override bool IsManualPulseDriveModeSupported => false;
        public override bool IsDriveCommandSelfHoldingSupported => true;
        public override bool IsUnlockFunctionSupported => true;

        public ActuatorFeaturesAC2(ActuatorInfoRenlanix actuatorInfo) : base(actuatorInfo)
        {
            CanChangeUserLevelPassword = SupportsFeature(FeatureType.ChangePasswordViaServiceInterface);
            SynchronizedDataObjectsSupported =
                SupportsFeature(FeatureType.CalmedTorqueProcessDataForRemoteControl);

            CanSimulate = SupportsFeature(FeatureType.Simulation);
            // The sense-of-rotation flag comes from the counter-clockwise end-position feature
            // entry, not from a firmware version comparison.
            CanSetEndpointsSenseOfRotationBugfix = SupportsFeature(FeatureType.SetEndpositionActuatorCounterClockwise);
        }
    }
}
