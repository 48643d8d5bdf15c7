/*
 * Sets up the shared actuator fieldbus base for PROFINET and reports this fieldbus as redundant.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Fieldbus.Channels;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using System.Reactive.Linq;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Fieldbus
{
    public class ProfinetFieldbus : AlriniaActuatorFieldbusBase
    {
        public ProfinetFieldbus(DataDefinitionServiceRenlanix dataDefinitionService) : base(dataDefinitionService, FieldbusType.PROFINET)
        {
            // Observable.Return emits a single true and then completes, so subscribers always see
            // redundancy as on.
            IsRedundant = Observable.Return(true);
        }
    }
}
