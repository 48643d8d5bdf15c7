/*
 * Supplies the P173 variant of the Renlanix faceplate on top of P56FaceplateBase. It fixes the
 * unlock function code length at 4 and both passwords at 0. It creates P173-specific LEDs and
 * reads comparative profile recording from the P173 facade.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P173;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Led;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P173;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using System;
using System.Reactive.Linq;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate
{
    public class P173Faceplate : P56FaceplateBase, IComparativeProfileRecording
    {
        public override IActuatorLeds ActuatorLEDs { get; }

        public override byte UnlockFunctionCodeLength => 4;

        public override int ServicePassword => 0;

        public override int AlriniaPassword => 0;

        /// <summary>
        /// Reads the flag through the P173-typed facade rather than the base facade. If the data
        /// object, its value or its stream is missing, it emits a single false so subscribers still
        /// get a value.
        /// </summary>
        public override IObservable<bool?> IsComparativeProfileRecordingActive => (DataDefinitionFacade as DataDefinitionFacadeP173).ComparativeProfileRecordingActivePzd?.Value?.ValueObs?.GetSubject("IsComparativeProfileRecordingActive") ?? Observable.Return<bool?>(false);

        public P173Faceplate(DataDefinitionServiceRenlanix dataDefinitionService, IRenlanixActuatorService deviceService, DataDefinitionFacadeP173 facade, ActuatorFeaturesRenlanix features)
            : base(dataDefinitionService, deviceService, facade, features)
        {
            // LEDs are created after the base constructor has run, from the same facade, service
            // and features passed to it.
            ActuatorLEDs = new P173Leds(facade, dataDefinitionService, features);
        }
    }
}
