/*
 * Describes the capabilities of the Profox family. Most flags are constants. Three are decided
 * once in the constructor by comparing the actuator's reported firmware version with fixed minimum
 * FirmwareVersion values through IsGreaterOrEqual, so a flag is true when the firmware is at or
 * above its threshold. The properties are get-only, so they keep the values computed at
 * construction.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.ActuatorInfoService;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features
{
    public class ActuatorFeaturesProfox : ActuatorFeaturesRenlanix
    {
        private static readonly System.Version _parameterSubscriptionSupportedVersion = new System.Version(1, 1, 3);

        /// <summary>
        /// Thresholds are given in two forms, a full version string or four numeric parts, and both
        /// are handled by FirmwareVersion.
        /// </summary>
        private static readonly FirmwareVersion _canSetEndpointsSenseOfRotationBugfixVersion =
            new FirmwareVersion("01-01.03.00-82300");

        private static readonly FirmwareVersion _isSlowDriveCommandSupportedVersion =
            new FirmwareVersion("01-01.02.00-69248");

        private static readonly FirmwareVersion _isUnlockFunctionSupportedVersion =
            new FirmwareVersion(1,1,3,0);

        public override bool CanChangeUserLevelPassword => true;
        public override bool SynchronizedDataObjectsSupported => true;
        public override bool CanSetEndPositions => true;
        public override bool CanSetEndpointsSenseOfRotationBugfix { get; }
        public override bool CanSimulate => true;
        public override bool IsSlowDriveCommandSupported { get; }
        public override bool IsUnlockFunctionSupported { get; }
        public override bool IsManualPulseDriveModeSupported => true;
        public override bool IsDriveCommandSelfHoldingSupported => false;

        public override System.Version ParameterSubscriptionSupportedVersion => _parameterSubscriptionSupportedVersion;

        public ActuatorFeaturesProfox(ActuatorInfoRenlanix actuatorInfo) : base(actuatorInfo)
        {
            // The reported version string is parsed once and reused for all three threshold
            // comparisons below.
            var fwVersion = new FirmwareVersion(actuatorInfo.FirmwareVersion);
            CanSetEndpointsSenseOfRotationBugfix = fwVersion.IsGreaterOrEqual(_canSetEndpointsSenseOfRotationBugfixVersion);
            IsSlowDriveCommandSupported = fwVersion.IsGreaterOrEqual(_isSlowDriveCommandSupportedVersion);
            IsUnlockFunctionSupported = fwVersion.IsGreaterOrEqual(_isUnlockFunctionSupportedVersion);
        }
    }
}
