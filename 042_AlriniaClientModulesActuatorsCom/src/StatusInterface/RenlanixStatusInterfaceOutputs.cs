/*
 * Builds the output side of the status interface from the facade's definitions, mirroring the
 * input side with the output entries. It registers twelve digital outputs, each with a function
 * and an inversion parameter, and two analog outputs, each with a function parameter.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.UserManagement;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.StatusInterface
{
    public class RenlanixStatusInterfaceOutputs : RenlanixStatusInterfaceBase
    {
		#region Constructor
		
        public RenlanixStatusInterfaceOutputs(RenlanixDataDefinitionFacade definitionFacade, DataDefinitionServiceRenlanix definitionService,IActuatorAuthorization authorization,
                                             ActuatorFeaturesRenlanix features) 
            : base(definitionService, authorization)
        {
            // Outputs whose menu item is null are left out by the base class, so the list may be
            // shorter than twelve. The remaining ports keep the order of these calls.
            AddDigitalPort(definitionFacade.DOUT1MenuItem, definitionFacade.DOUT1FunctionPrm, definitionFacade.DOUT1InvertedPrm, features);
            AddDigitalPort(definitionFacade.DOUT2MenuItem, definitionFacade.DOUT2FunctionPrm, definitionFacade.DOUT2InvertedPrm, features);
            AddDigitalPort(definitionFacade.DOUT3MenuItem, definitionFacade.DOUT3FunctionPrm, definitionFacade.DOUT3InvertedPrm, features);
            AddDigitalPort(definitionFacade.DOUT4MenuItem, definitionFacade.DOUT4FunctionPrm, definitionFacade.DOUT4InvertedPrm, features);
            AddDigitalPort(definitionFacade.DOUT5MenuItem, definitionFacade.DOUT5FunctionPrm, definitionFacade.DOUT5InvertedPrm, features);
            AddDigitalPort(definitionFacade.DOUT6MenuItem, definitionFacade.DOUT6FunctionPrm, definitionFacade.DOUT6InvertedPrm, features);
            AddDigitalPort(definitionFacade.DOUT7MenuItem, definitionFacade.DOUT7FunctionPrm, definitionFacade.DOUT7InvertedPrm, features);
            AddDigitalPort(definitionFacade.DOUT8MenuItem, definitionFacade.DOUT8FunctionPrm, definitionFacade.DOUT8InvertedPrm, features);
            AddDigitalPort(definitionFacade.DOUT9MenuItem, definitionFacade.DOUT9FunctionPrm, definitionFacade.DOUT9InvertedPrm, features);
            AddDigitalPort(definitionFacade.DOUT10MenuItem, definitionFacade.DOUT10FunctionPrm, definitionFacade.DOUT10InvertedPrm, features);
            AddDigitalPort(definitionFacade.DOUT11MenuItem, definitionFacade.DOUT11FunctionPrm, definitionFacade.DOUT11InvertedPrm, features);
            AddDigitalPort(definitionFacade.DOUT12MenuItem, definitionFacade.DOUT12FunctionPrm, definitionFacade.DOUT12InvertedPrm, features);
            // Freezes the digital outputs. Because it resets the builder, it has to follow every
            // AddDigitalPort call and run only once.
            BuildDigitalPorts();

            // The analog builder is separate from the digital one, so registering analog outputs
            // after the digital build leaves the digital list unchanged.
            AddAnalogPort(definitionFacade.AOUT1FunctionMenuItem, definitionFacade.AOUT1FunctionPrm, features);
            AddAnalogPort(definitionFacade.AOUT2FunctionMenuItem, definitionFacade.AOUT2FunctionPrm, features);
            // After this call both port lists are set, which SimulationActive, Initialized and the
            // other list-based members of the base class rely on.
            BuildAnalogPorts();
        }

        #endregion Constructor
    }
}
