/*
 * Builds the concrete P56 faceplate on top of the shared P56 base. It gates remote control on the
 * actuator's firmware version and supplies the P56 LEDs. It also shortens the unlock code and
 * passwords compared with P178.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.P56;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate.Led.P56;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Faceplate
{
    public class P56Faceplate : P56FaceplateBase
    {
        private readonly DataDefinitionFacadeP56 _facade;

        public P56Faceplate(
            DataDefinitionServiceRenlanix dataDefinitionService,
            IRenlanixActuatorService deviceService,
            DataDefinitionFacadeP56 facade, 
            ActuatorFeaturesRenlanix features)
            : base(dataDefinitionService, deviceService, facade, features)
        {
            _facade = facade;

            // Set before the comparison below, and left readable through the base class property
            // for callers.
            MinRequiredVersion = new FirmwareVersion("05.09.02-00000");

            var actual = features.FirmwareVersion;
            // The comparison is strict, so firmware reporting exactly 05.09.02-00000 is
            // Unsupported. Only a later version, such as 05.09.03, enables remote control.
            if (actual > MinRequiredVersion)
            {
                State = RemoteControlState.Supported;
            }
            else
            {
                State = RemoteControlState.Unsupported;
            }

            // Assigned here because the override below is get-only. Unlike P178 LEDs, P56 LEDs are
            // built from the facade, the data service and the features.
            ActuatorLEDs = new P56Leds(facade, dataDefinitionService, features);
        }

        /// <summary>
        /// Four digits here against six on P178; the service and Alrinia passwords shrink to match.
        /// </summary>
        public override byte UnlockFunctionCodeLength => 4;


        public override int ServicePassword => 3937;
        public override int AlriniaPassword => 1159;
        public override Logic.Base.Faceplate.Led.IActuatorLeds ActuatorLEDs { get; }
    }
}
