/*
 * Builds the input side of the status interface from the facade's definitions. It registers ten
 * digital inputs, each with a function and an inversion parameter, and two analog inputs, each
 * with a function parameter.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.StatusInterface
{
    public class RenlanixStatusInterfaceInputs : RenlanixStatusInterfaceBase
    {
		#region Constructor
		
        public RenlanixStatusInterfaceInputs(RenlanixDataDefinitionFacade definitionFacade, DataDefinitionServiceRenlanix definitionService, IActuatorAuthorization authorization,
                                            ActuatorFeaturesRenlanix features)
            : base(definitionService, authorization)
        {
            // Any input whose menu item is null is skipped, so the digital list can hold fewer
            // than ten ports. The order of these calls fixes the order of the ports in the list.
            AddDigitalPort(definitionFacade.DIN1MenuItem, definitionFacade.DIN1FunctionPrm, definitionFacade.DIN1InvertedPrm, features);
            AddDigitalPort(definitionFacade.DIN2MenuItem, definitionFacade.DIN2FunctionPrm, definitionFacade.DIN2InvertedPrm, features);
            AddDigitalPort(definitionFacade.DIN3MenuItem, definitionFacade.DIN3FunctionPrm, definitionFacade.DIN3InvertedPrm, features);
            AddDigitalPort(definitionFacade.DIN4MenuItem, definitionFacade.DIN4FunctionPrm, definitionFacade.DIN4InvertedPrm, features);
            AddDigitalPort(definitionFacade.DIN5MenuItem, definitionFacade.DIN5FunctionPrm, definitionFacade.DIN5InvertedPrm, features);
            AddDigitalPort(definitionFacade.DIN6MenuItem, definitionFacade.DIN6FunctionPrm, definitionFacade.DIN6InvertedPrm, features);
            AddDigitalPort(definitionFacade.DIN7MenuItem, definitionFacade.DIN7FunctionPrm, definitionFacade.DIN7InvertedPrm, features);
            AddDigitalPort(definitionFacade.DIN8MenuItem, definitionFacade.DIN8FunctionPrm, definitionFacade.DIN8InvertedPrm, features);
            AddDigitalPort(definitionFacade.DIN9MenuItem, definitionFacade.DIN9FunctionPrm, definitionFacade.DIN9InvertedPrm, features);
            AddDigitalPort(definitionFacade.DIN10MenuItem, definitionFacade.DIN10FunctionPrm, definitionFacade.DIN10InvertedPrm, features);
            // Must come after the last AddDigitalPort call; ports added later would not appear in
            // DigitalDevicePortInfos.
            BuildDigitalPorts();

            // The analog ports take only the function parameter and no inversion setting.
            AddAnalogPort(definitionFacade.AIN1FunctionMenuItem, definitionFacade.AIN1FunctionPrm, features);
            AddAnalogPort(definitionFacade.AIN2FunctionMenuItem, definitionFacade.AIN2FunctionPrm, features);
            // Freezes the analog list. Once both Build calls have run, the base members that read
            // the port lists can be used.
            BuildAnalogPorts();
        }

        #endregion // Constructor
    }
}
