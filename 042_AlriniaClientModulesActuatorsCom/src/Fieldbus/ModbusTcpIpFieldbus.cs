/*
 * Sets up a Modbus TCP/IP fieldbus on the shared base with the given data definition service. Its
 * redundancy stream emits false once and completes, so this bus always reports itself as not
 * redundant.
 */
using System.Reactive.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Fieldbus
{
    public class ModbusTcpIpFieldbus : AlriniaActuatorFieldbusBase
    {
        public ModbusTcpIpFieldbus(DataDefinitionServiceRenlanix dataDefinitionService
            ) : base(dataDefinitionService,
            FieldbusType.ModbusTCPIP
        )
        {
            IsRedundant = Observable.Return(false);
        }
    }
}
