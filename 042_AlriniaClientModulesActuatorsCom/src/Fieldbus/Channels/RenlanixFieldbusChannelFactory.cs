/*
 * Builds the three boolean status streams (bus active, data exchange, master active) for fieldbus
 * channel A or B from data objects in the Renlanix repository, and wraps them in a
 * FieldbusChannel. Create picks the path by fieldbus type: four types read the data-object streams
 * directly, PROFINET also ANDs some of them with a redundancy stream, and NONE yields no channel.
 * Every stream is turned from nullable bool into bool and shared through Replay(1).RefCount(), so
 * subscribers share one upstream subscription and late subscribers get the latest value.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using System;
using System.Reactive.Linq;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Fieldbus.Channels
{
    internal static class RenlanixFieldbusChannelFactory
    {
        /************ DO IDs ************/
        private const string Ch1BusActivePzdId = "PZD_613";
        private const string Ch1DataExPzdId = "PZD_657";
        private const string Ch1MasterActivePzdId = "PZD_604";
        private const string Ch2BusActivePzdId = "PZD_614";
        private const string Ch2DataExPzdId = "PZD_658";
        private const string Ch2MasterActivePzdId = "PZD_605";
        private const string ProfinetSystemRedundancy = "PRM_5583";


        /// <summary>
        /// Callers must handle a null result for FieldbusType.NONE, and any enum value not listed
        /// here throws ArgumentOutOfRangeException.
        /// </summary>
        public static IFieldbusChannel Create(FieldbusType fieldbusType, FieldbusChannelType channelType, DataDefinitionServiceRenlanix dataDefinitionService)
        {
            switch (fieldbusType)
            {
                case FieldbusType.NONE:
                    return null;
                case FieldbusType.MODBUS_RTU:
                case FieldbusType.MODBUS_TCP:
                case FieldbusType.POWERLINK:
                case FieldbusType.ETHERNET_IP:
                    return CreateFieldbusChannel(channelType, dataDefinitionService);
                case FieldbusType.PROFINET:
                    return CreateProfinetChannel(channelType, dataDefinitionService);
                default:
                    throw new ArgumentOutOfRangeException(nameof(fieldbusType), fieldbusType, null);
            }
        }

        private static IFieldbusChannel CreateProfinetChannel(FieldbusChannelType channelType, DataDefinitionServiceRenlanix dataDefinitionService)
        {
            // This is a constant true stream, so the AND applied to it passes each data-object
            // value through unchanged; it emits once and completes, and CombineLatest keeps that
            // last true.
            IObservable<bool> totalRedundancyMode = Observable.Return(true);
            switch (channelType)
            {
                case FieldbusChannelType.ChannelA:
                    return new FieldbusChannel(
                        GetDoStream(Ch1BusActivePzdId, dataDefinitionService),
                        GetDoStream(Ch1DataExPzdId, dataDefinitionService),
                        CreateProfinetSystemRedundantDependentStream(Ch1MasterActivePzdId, dataDefinitionService, totalRedundancyMode));
                // Unlike ChannelA, channel B sends data exchange as well as master active through
                // the redundancy AND.
                case FieldbusChannelType.ChannelB:
                    return new FieldbusChannel(
                        GetDoStream(Ch2BusActivePzdId, dataDefinitionService),
                        CreateProfinetSystemRedundantDependentStream(Ch2DataExPzdId, dataDefinitionService, totalRedundancyMode),
                        CreateProfinetSystemRedundantDependentStream(Ch2MasterActivePzdId, dataDefinitionService, totalRedundancyMode));
                default:
                    throw new ArgumentOutOfRangeException(nameof(channelType), channelType, null);
            }

        }

        /// <summary>
        /// CombineLatest emits nothing until both sources have emitted, then emits again on each
        /// new value from either; for example, master active false with redundancy true gives
        /// false.
        /// </summary>
        private static IObservable<bool> CreateProfinetSystemRedundantDependentStream(string doId, DataDefinitionServiceRenlanix dataDefinitionService, IObservable<bool> profinetSystemRedundancyObs)
        {
            return GetDoStream(doId, dataDefinitionService)
                .CombineLatest(profinetSystemRedundancyObs, (masterAct, profinetRed) =>
                {
                    return masterAct & profinetRed;
                })
                .Replay(1).RefCount();
        }

        private static IFieldbusChannel CreateFieldbusChannel(FieldbusChannelType type, DataDefinitionServiceRenlanix dataDefinitionService)
        {
            switch (type)
            {
                case FieldbusChannelType.ChannelA:
                    return new FieldbusChannel(
                        GetDoStream(Ch1BusActivePzdId, dataDefinitionService),
                        GetDoStream(Ch1DataExPzdId, dataDefinitionService),
                        GetDoStream(Ch1MasterActivePzdId, dataDefinitionService));
                case FieldbusChannelType.ChannelB:
                    return new FieldbusChannel(
                        GetDoStream(Ch2BusActivePzdId, dataDefinitionService),
                        GetDoStream(Ch2DataExPzdId, dataDefinitionService),
                        GetDoStream(Ch2MasterActivePzdId, dataDefinitionService));
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// Looks up the boolean data object by id, takes its value stream, and maps null to false
        /// through GetValueOrDefault, so an absent value reads as false rather than stopping the
        /// stream.
        /// </summary>
        private static IObservable<bool> GetDoStream(string doId, DataDefinitionServiceRenlanix dataDefinitionService)
        {
            return ((IObservable<bool?>)((DataObjectValue<bool?>)dataDefinitionService.DataObjectRepositoryRenlanix
                               .GetRenlanix<DataObjectValueBool>(doId).Value).ValueObs.GetSubject("GetDoStream"))
                           .Select(x => x.GetValueOrDefault())
                           .Replay(1).RefCount();
        }
    }

    /// <summary>
    /// Holds the three streams exactly as given, with no transformation or null checks.
    /// </summary>
    internal class FieldbusChannel : IFieldbusChannel
    {
        public FieldbusChannel(IObservable<bool> activeStream, IObservable<bool> dataExStream, IObservable<bool> masterActiveStream)
        {
            Active = activeStream;
            DataEx = dataExStream;
            MasterActive = masterActiveStream;
        }

        public IObservable<bool> Active { get; }

        public IObservable<bool> DataEx { get; }

        public IObservable<bool> MasterActive { get; }
    }
}
