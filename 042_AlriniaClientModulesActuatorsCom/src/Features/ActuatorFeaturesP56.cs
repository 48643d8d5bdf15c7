/*
 * Feature flags for the P56 family. Four flags are decided once in the constructor by the P56
 * version checks, and the rest are constant.
 */
using System;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.P56;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features
{
    public class ActuatorFeaturesP56 : ActuatorFeaturesRenlanix
    {
        /// <summary>
        /// Same value as the minimum in P56ParameterMonitoringFeature; the base class compares it
        /// with the embedded firmware version.
        /// </summary>
        private static readonly Version _parameterSubscriptionSupportedVersion = new Version(4, 0, 1);

        public ActuatorFeaturesP56(ActuatorInfo actuatorInfo)
            : base(actuatorInfo)
        {
            // Each check compares the base class's parsed FirmwareVersion with its own minimum,
            // for example 06.00.00 for changing the user level password.
            CanChangeUserLevelPassword = P56ChangePasswordFeature.Validate(FirmwareVersion);
            SynchronizedDataObjectsSupported = P56SynchronizedDataObjectsFeature.Validate(FirmwareVersion);
            CanSimulate = P56CanSimulateFeature.Validate(FirmwareVersion);
            CanSetEndpointsSenseOfRotationBugfix = P56CanSetEndpositionsFeature.Validate(FirmwareVersion);
        }

        /// <summary>
        /// These are get-only, so the values computed in the constructor never change.
        /// </summary>
        public override bool CanChangeUserLevelPassword { get; }
        public override bool SynchronizedDataObjectsSupported { get; }
        public override bool CanSetEndpointsSenseOfRotationBugfix { get; }
        public override bool CanSimulate { get; }

        public override bool CanSetEndPositions => true;
        public override Version ParameterSubscriptionSupportedVersion => _parameterSubscriptionSupportedVersion;

        public override bool IsSlowDriveCommandSupported => false;

        public override bool IsManualPulseDriveModeSupported => false;

        public override bool IsDriveCommandSelfHoldingSupported => true;

        public override bool IsUnlockFunctionSupported => true;
    }
}
