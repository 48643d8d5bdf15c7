using System;
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Fieldbus.Channels;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Fieldbus
{
    /// <summary>
    /// Fieldbus of a Renlanix actuator: its type, its two channels (built from the channel data
    /// objects on first use) and whether the bus runs redundant (set by each fieldbus).
    /// </summary>
    public abstract class AlriniaActuatorFieldbusBase : IActuatorFieldbus
    {
        private readonly Lazy<IFieldbusChannel> _channelA;
        private readonly Lazy<IFieldbusChannel> _channelB;

        protected AlriniaActuatorFieldbusBase(DataDefinitionServiceRenlanix dataDefinitionService, FieldbusType fieldbusType)
        {
            FieldbusType = fieldbusType;
            _channelA = new Lazy<IFieldbusChannel>(() =>
                RenlanixFieldbusChannelFactory.Create(fieldbusType, FieldbusChannelType.ChannelA, dataDefinitionService));
            _channelB = new Lazy<IFieldbusChannel>(() =>
                RenlanixFieldbusChannelFactory.Create(fieldbusType, FieldbusChannelType.ChannelB, dataDefinitionService));
        }

        public FieldbusType FieldbusType { get; }

        public IFieldbusChannel ChannelA => _channelA.Value;

        public IFieldbusChannel ChannelB => _channelB.Value;

        public IObservable<bool> IsRedundant { get; protected set; }
    }
}
