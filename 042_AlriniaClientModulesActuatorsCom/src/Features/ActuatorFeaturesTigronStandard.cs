/*
 * Gives the Standard Tigron variant the same constant flags as the Safety variant, except that the
 * sense-of-rotation end-position flag is read from the actuator's feature list.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Enums;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services.ActuatorInfoService;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features
{
    public class ActuatorFeaturesTigronStandard : ActuatorFeaturesTigronBase
    {
        public override bool CanSetEndPositions => true;
        public override bool IsSlowDriveCommandSupported => false;
        public override bool IsManualPulseDriveModeSupported => false;
        public override bool IsDriveCommandSelfHoldingSupported => true;
        public override bool IsUnlockFunctionSupported => true;
        public override bool CanSetEndpointsSenseOfRotationBugfix { get; }

        public ActuatorFeaturesTigronStandard(ActuatorInfoRenlanix actuatorInfo) : base(actuatorInfo)
        {
            // Evaluated once at construction, and the result stays in the get-only property.
            CanSetEndpointsSenseOfRotationBugfix = SupportsFeature(FeatureType.SetEndpositionActuatorCounterClockwise);
        }
    }
}
