/*
 * Builds the end-position permission stream for this actuator type on top of the shared
 * ActuatorPosition logic, and passes its own stroke limit to the base constructor. There is no
 * firmware gate, so the checks always apply. A role rule and three device parameters are combined,
 * and the first failing condition decides the reported CanSetEndpoints value.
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
    public class ActuatorPositionP56Base : ActuatorPosition
    {
        /// <summary>
        /// With the unit of 0.001 mm, 64000 gives a 64 mm stroke limit.
        /// </summary>
        private const uint MaxStrokeTigronAc2 = 64000; // * 0,001 mm ; see IQT-33253

        public ActuatorPositionP56Base(RenlanixDataDefinitionFacade facade, IRenlanixActuatorService deviceService, DataDefinitionServiceRenlanix dataDefinitionService, ActuatorFeaturesRenlanix features)
            : base(
                facade: facade,
                deviceService: deviceService,
                features: features,
                maxStroke: MaxStrokeTigronAc2)
        {
            var checkRoleObs = dataDefinitionService.RuleRepository.Get("RULE_7").IsFulfilledObs.GetSubject(); //Check if Role is good.
            var invertedActuatorBugObs = features.CanSetEndpointsSenseOfRotationBugfix
                ? Observable.Return(true)
                : facade.ClosingRotationPrm.Value.ValueObs.GetSubject().Select(x => x.HasValue && x.Value == 0);
            // An absent activation or unlock parameter makes that condition fail. Once rotation
            // passes, such a device reports FalseInputSwitchNotActive or FalseLocked.
            var endPositionActiveObs = facade.SetEndPositionActivationPrm?.Value.ValueObs.GetSubject().Select(x => x.HasValue && x.Value == 1) ?? Observable.Return(false);
            var endPositionUnlockedObs = facade.SetEndPositionUnlockPrm?.Value.ValueObs.GetSubject().Select(x => x.HasValue && x.Value == 1) ?? Observable.Return(false);

            // CombineLatest emits only after all four sources have produced a value.
            // Replay(1).RefCount then shares one upstream subscription and gives each new
            // subscriber the latest result.
            CanSetEndPositions = checkRoleObs.CombineLatest(invertedActuatorBugObs, endPositionActiveObs, endPositionUnlockedObs, (userLevelOk, rotation, epActive, epUnlocked) =>
            {
                if (!rotation) return CanSetEndpoints.FalseWrongDirectionOfRotation;
                if (!epActive) return CanSetEndpoints.FalseInputSwitchNotActive;
                if (!epUnlocked) return CanSetEndpoints.FalseLocked;
                return userLevelOk ? CanSetEndpoints.True : CanSetEndpoints.FalseLowUserlevel;
            }).Replay(1).RefCount();
        }

        public override IObservable<CanSetEndpoints> CanSetEndPositions { get; }
        /// <summary>
        /// 0x1 &lt;&lt; 16 evaluates to 65536.
        /// </summary>
        protected override uint MwgResolution => 0x1 << 16;
    }
}
