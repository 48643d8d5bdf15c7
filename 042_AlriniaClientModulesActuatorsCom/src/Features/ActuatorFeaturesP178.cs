/*
 * Feature flags for the P178 family. Most flags are constant, while the sense-of-rotation, slow
 * drive and unlock flags are set once in the constructor by comparing the device firmware version
 * with fixed minimum versions.
 */
using System;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features
{
    public class ActuatorFeaturesP178 : ActuatorFeaturesRenlanix
    {
        private static readonly FirmwareVersion _canSetEndpointsSenseOfRotationBugfixVersion =
            new FirmwareVersion("01-01.03.00-82300");

        private static readonly FirmwareVersion _isSlowDriveCommandSupportedVersion =
            new FirmwareVersion("01-01.02.00-69248");

        /// <summary>
        /// Built from four numbers rather than from a string, unlike the two minimums above.
        /// </summary>
        private static readonly FirmwareVersion _isUnlockFunctionSupportedVersion =
            new FirmwareVersion(1, 1, 3, 0);

        /// <summary>
        /// The base class compares this with the embedded firmware version, not with the
        /// FirmwareVersion parsed in this class.
        /// </summary>
        private static readonly Version _parameterSubscriptionSupportedVersion = new Version(1, 1, 3);

        public override bool CanChangeUserLevelPassword => true;

        public override bool SynchronizedDataObjectsSupported => true;

        public override bool CanSetEndPositions => true;

        public override bool CanSetEndpointsSenseOfRotationBugfix { get; }

        public override bool CanSimulate => true;

        public override bool IsSlowDriveCommandSupported { get; }

        public override bool IsUnlockFunctionSupported { get; }

        public override bool IsManualPulseDriveModeSupported => true;

        public override bool IsDriveCommandSelfHoldingSupported => false;

        public override Version ParameterSubscriptionSupportedVersion => _parameterSubscriptionSupportedVersion;

        public ActuatorFeaturesP178(ActuatorInfo actuatorInfo)
            : base(actuatorInfo)
        {
            // Parses the info's firmware string again instead of using the base class's
            // FirmwareVersion; both come from the same string.
            var firmwareVersion = new FirmwareVersion(actuatorInfo.FirmwareVersion);
            // Each flag is a get-only property set only here, so a different firmware version
            // needs a new features object.
            CanSetEndpointsSenseOfRotationBugfix =
                firmwareVersion.IsGreaterOrEqual(_canSetEndpointsSenseOfRotationBugfixVersion);

            IsSlowDriveCommandSupported = firmwareVersion.IsGreaterOrEqual(_isSlowDriveCommandSupportedVersion);

            IsUnlockFunctionSupported = firmwareVersion.IsGreaterOrEqual(_isUnlockFunctionSupportedVersion);
        }
    }
}
