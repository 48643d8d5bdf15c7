/*
 * Builds the faceplate for P178 actuators. It sets fixed values for the unlock-code length, the
 * service and Alrinia passwords and the required user levels. The constructor creates the LED,
 * position and operation-mode helpers from the same facade, device service and feature set it
 * passes to the base class. Remote control is marked supported with no firmware check. The
 * comparative-profile-recording status is read from the facade when that value exists.
 */
using System;
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P178;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.OperationMode;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Position;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.OperationMode;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.Faceplate.Position;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P178;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate
{
    public class P178Faceplate : RenlanixFaceplate, IComparativeProfileRecording
    {
        public ActuatorFeaturesP178 Features { get; }



        public override byte UnlockFunctionCodeLength => 6;
        public override int ServicePassword => 393700;
        public override int AlriniaPassword => 115900;

        /// <summary>
        /// Casts the base facade back to the P178 type; the constructor hands a
        /// DataDefinitionFacadeP178 to the base, so the cast matches that argument.
        /// </summary>
        private DataDefinitionFacadeP178 ProfoxFacade => (DataDefinitionFacadeP178) DataDefinitionFacade;


        public override int RequiredUserLevel => 2;
        public override int SetEndPositionsRequiredUserLevel => 4;

        public override Logic.Base.Faceplate.Led.IActuatorLeds ActuatorLEDs { get; }

        public override IActuatorPosition Position { get; }

        public override IActuatorOperationMode OperationMode { get; }

        /// <summary>
        /// If the facade has no ComparativeProfileRecordingActivePzd, the null-conditional yields
        /// null and subscribers get one false value, after which the sequence completes.
        /// </summary>
        public override IObservable<bool?> IsComparativeProfileRecordingActive =>
            DataDefinitionFacade.ComparativeProfileRecordingActivePzd?.Value.ValueObs.GetSubject(nameof(IsComparativeProfileRecordingActive)) ??
            Observable.Return((bool?) false);

        public P178Faceplate(IRenlanixActuatorService deviceService,
            DataDefinitionFacadeP178 facade,
            DataDefinitionServiceRenlanix dataDefinitionService,
            ActuatorFeaturesP178 features)
            : base(deviceService, facade, features)
        {
            Features = features;
            ActuatorLEDs = new P178Leds();
            // Unlike P56, this is not compared with any firmware version.
            State = RemoteControlState.Supported;

            // Position gets the data definition service as well, while OperationMode needs only
            // the facade and features.
            Position = new ActuatorPositionP178(facade, deviceService, dataDefinitionService, features);
            OperationMode = new OperationModeP178(facade, features);
        }
    }
}
