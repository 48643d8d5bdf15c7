/*
 * Feature flags for the P173 family. A shared base fixes the flags common to both variants, and
 * two subclasses set the drive and end-position flags. The standard variant checks firmware for
 * the sense-of-rotation flag, and the safety variant fixes it to false.
 */
using System;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.P173;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.ActuatorInfoService;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features
{
    public abstract class ActuatorFeaturesP173Base : ActuatorFeaturesRenlanix
    {
        protected ActuatorFeaturesP173Base(ActuatorInfo actuatorInfo)
            : base(actuatorInfo)
        {
        }

        public override bool CanChangeUserLevelPassword => true;

        public override bool SynchronizedDataObjectsSupported => true;

        public override bool CanSimulate => true;

        /// <summary>
        /// Version 0.0.0 is the lowest version, so the base class's comparison reports parameter
        /// subscription as supported for any embedded firmware version.
        /// </summary>
        public override Version ParameterSubscriptionSupportedVersion => new Version(0, 0, 0);
    }

    public class ActuatorFeaturesP173 : ActuatorFeaturesP173Base
    {
        public ActuatorFeaturesP173(ActuatorInfo actuatorInfo)
            : base(actuatorInfo)
        {
            // Computed once from the firmware version parsed in the base constructor. It is true
            // when that version compares greater than or equal to the minimum in
            // P173CanSetEndpositionsFeature.
            CanSetEndpointsSenseOfRotationBugfix =
                P173CanSetEndpositionsFeature.Validate(FirmwareVersion);
        }

        public override bool CanSetEndPositions => true;

        public override bool IsSlowDriveCommandSupported => false;

        public override bool IsManualPulseDriveModeSupported => false;

        public override bool IsDriveCommandSelfHoldingSupported => true;

        public override bool IsUnlockFunctionSupported => true;

        public override bool CanSetEndpointsSenseOfRotationBugfix { get; }
    }

    public class ActuatorFeaturesP173S : ActuatorFeaturesP173Base
    {
        public ActuatorFeaturesP173S(ActuatorInfo actuatorInfo)
            : base(actuatorInfo)
        {
        }

        public override bool CanSetEndPositions => true;

        public override bool IsSlowDriveCommandSupported => false;

        public override bool IsManualPulseDriveModeSupported => false;

        public override bool IsDriveCommandSelfHoldingSupported => true;

        public override bool IsUnlockFunctionSupported => true;

        /// <summary>
        /// Fixed to false for the safety variant, whatever the firmware version.
        /// </summary>
        public override bool CanSetEndpointsSenseOfRotationBugfix => false;
    }
}
