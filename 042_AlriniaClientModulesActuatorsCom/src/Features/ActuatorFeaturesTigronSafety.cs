/*
 * Fixes every capability flag of the Safety variant as a constant. This includes the
 * sense-of-rotation end-position flag, which stays false whatever the actuator reports, unlike the
 * Standard variant, which asks SupportsFeature.
 */
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.ActuatorInfoService;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features
{
    public class ActuatorFeaturesTigronSafety : ActuatorFeaturesTigronBase
    {
        public override bool CanSetEndPositions => true;
        public override bool IsSlowDriveCommandSupported => false;
        public override bool IsManualPulseDriveModeSupported => false;
        public override bool IsDriveCommandSelfHoldingSupported => true;
        public override bool IsUnlockFunctionSupported => true;
        public override bool CanSetEndpointsSenseOfRotationBugfix => false;

        public ActuatorFeaturesTigronSafety(ActuatorInfoRenlanix actuatorInfo) : base(actuatorInfo)
        {
        }
    }
}
