/*
 * Supplies the end-position permission stream for this actuator type on top of the shared
 * ActuatorPosition logic, and passes its own stroke limit to the base constructor. The constructor
 * checks the firmware version once. Older firmware always reports CanSetEndpoints.True. Newer
 * firmware derives the value from a role rule and three device parameters, checked in a fixed
 * priority order.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Position
{
    public class ActuatorPositionP178 : ActuatorPosition
    {
        /// <summary>
        /// The constructor compares with &gt;=, so firmware exactly at this version already gets
        /// the parameter-based checks.
        /// </summary>
        private static readonly FirmwareVersion SetEndPositionVersion = new FirmwareVersion("01-01.02.02");
        private const uint MaxStrokeProfox = 16384249;

        public ActuatorPositionP178(RenlanixDataDefinitionFacade facade, IRenlanixActuatorService deviceService, DataDefinitionServiceRenlanix dataDefinitionService, ActuatorFeaturesRenlanix features)
            : base(
                facade: facade,
                deviceService: deviceService,
                features: features,
                maxStroke: MaxStrokeProfox) // MSB-value = 2^24 = 16777216 -> 16 777 216 * 0,001 mm => 16777,216 mm
        {
            if (features.FirmwareVersion >= SetEndPositionVersion)
            {
                var checkRoleObs = dataDefinitionService.RuleRepository.Get("RULE_7").IsFulfilledObs.GetSubject(); //Check if Role is good.
                // When the features report the sense-of-rotation fix, rotation never blocks.
                // Otherwise only a closing-rotation value of 0 passes, and a missing value counts
                // as failing.
                var invertedActuatorBugObs = features.CanSetEndpointsSenseOfRotationBugfix
                    ? Observable.Return(true)
                    : facade.ClosingRotationPrm.Value.ValueObs.GetSubject().Select(x => x.HasValue && x.Value == 0);
                // If the facade has no activation or unlock parameter, that condition counts as
                // met rather than blocking.
                var endPositionActiveObs = facade.SetEndPositionActivationPrm?.Value.ValueObs.GetSubject().Select(x => x.HasValue && x.Value == 1) ?? Observable.Return(true);
                var endPositionUnlockedObs = facade.SetEndPositionUnlockPrm?.Value.ValueObs.GetSubject().Select(x => x.HasValue && x.Value == 1) ?? Observable.Return(true);

                // The first failing check decides, so rotation true, active true and unlocked
                // false gives FalseLocked whatever the role. The role only matters once all three
                // pass. Replay(1).RefCount shares one subscription and hands late subscribers the
                // latest result.
                CanSetEndPositions = checkRoleObs.CombineLatest(invertedActuatorBugObs, endPositionActiveObs, endPositionUnlockedObs, (userLevelOk, rotation, epActive, epUnlocked) =>
                {
                    if (!rotation) return CanSetEndpoints.FalseWrongDirectionOfRotation;
                    if (!epActive) return CanSetEndpoints.FalseInputSwitchNotActive;
                    if (!epUnlocked) return CanSetEndpoints.FalseLocked;
                    return userLevelOk ? CanSetEndpoints.True : CanSetEndpoints.FalseLowUserlevel;
                }).Replay(1).RefCount();
            }
            else
            {
                CanSetEndPositions = Observable.Return(CanSetEndpoints.True);
            }
        }

        public override IObservable<CanSetEndpoints> CanSetEndPositions { get; }
        protected override uint MwgResolution => 0x1000000;
    }
}
