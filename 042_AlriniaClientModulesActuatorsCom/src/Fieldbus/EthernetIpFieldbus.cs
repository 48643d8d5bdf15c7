/*
 * Sets up an EtherNet/IP fieldbus on the shared base with the given data definition service. Its
 * redundancy stream emits false once and completes, so this bus always reports itself as not
 * redundant.
 */
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Fieldbus
{
    public class EthernetIpFieldbus : AlriniaActuatorFieldbusBase
    {
        public EthernetIpFieldbus(DataDefinitionServiceRenlanix dataDefinitionService
            ) : base(dataDefinitionService,
            FieldbusType.EtherNetIP
        )
        {
            IsRedundant = Observable.Return(false);
        }
    }
}
