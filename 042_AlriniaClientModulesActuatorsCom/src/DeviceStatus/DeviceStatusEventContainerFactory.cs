/*
 * Builds a DeviceStatusEventContainer filled with linked DeviceStatusEvent entries from a
 * DataDefinitionServiceRenlanix. When status is configurable, each mapped bitstring parameter is
 * parsed into child events under the event mapped from that parameter, and children that are group
 * signals are expanded from their own parameters. Otherwise the Namur group event trigger list is
 * walked and linked through its group signal ids. Before an event is built for a parameter or a
 * Namur trigger, the container is searched by Id, so an existing one is reused instead of
 * duplicated.
 */
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Services.DeviceStatus;
using System;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Namur;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus
{
    public class DeviceStatusEventContainerFactory
    {
        /// <summary>
        /// Throws ArgumentNullException for a null service; statusConfigurable alone chooses which
        /// of the two sources fills the new container.
        /// </summary>
        public static DeviceStatusEventContainer Create(DataDefinitionServiceRenlanix dataDefinitionService, bool statusConfigurable)
        {
            if (dataDefinitionService == null)
            {
                throw new ArgumentNullException(nameof(dataDefinitionService));
            }
            return statusConfigurable ? CreateContainer(dataDefinitionService) : CreateNotConfigurable(dataDefinitionService);
        }

        private static DeviceStatusEventContainer CreateContainer(DataDefinitionServiceRenlanix dataDefinitionService)
        {
            var container = new DeviceStatusEventContainer();
            // Each mapping pairs a parameter Id (Key) with a process data Id (Value). A parameter
            // is used only when its bitstring value is non-null and the mapped process data object
            // exists, so other entries simply add nothing.
            foreach (var mapping in DeviceStatusParameterMapping.ParameterProcDataMapping)
            {
                var parameterDataElement = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBitstring>(mapping.Key);
                var value = parameterDataElement?.Value.Value;
                if (value != null && dataDefinitionService.DataObjectRepositoryRenlanix.Exists(mapping.Value))
                {
                    CreateDeviceStatusEvent(container, parameterDataElement.Value, dataDefinitionService);
                }
            }

            return container;
        }

        private static DeviceStatusEventContainer CreateNotConfigurable(DataDefinitionServiceRenlanix dataDefinitionService)
        {
            var container = new DeviceStatusEventContainer();
            // Triggers already reached as a group signal of an earlier trigger are found in the
            // container and returned unchanged.
            var events = dataDefinitionService.NamurRepository.GroupEvtTriggerList;
            foreach (var @event in events)
            {
                CreateDeviceStatusEvent(container, @event, dataDefinitionService);
            }

            return container;
        }

        /// <summary>
        /// The new event is added to the container before its group signals are followed, so a
        /// signal chain that leads back to this Id finds it through Find and the recursion stops
        /// instead of looping.
        /// </summary>
        private static DeviceStatusEvent CreateDeviceStatusEvent(DeviceStatusEventContainer container, GroupEventTrigger get,
            DataDefinitionServiceRenlanix dataDefinitionService)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            if (get == null)
            {
                throw new ArgumentNullException(nameof(get));
            }

            var deviceStatusEvent = container.Find(get.Id);
            if (deviceStatusEvent != null)
            {
                return deviceStatusEvent;
            }

            deviceStatusEvent = new DeviceStatusEvent(dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(get.Id), get.Inversion)
            {
                //Need to be selected in order to work
                IsTriggerSelected = true
            };
            container.Add(deviceStatusEvent);
            if (get.GroupSignals == null || get.GroupSignals.Count < 1)
            {
                return deviceStatusEvent;
            }

            // Group signal ids are translated to data object Ids and resolved against this same
            // trigger list; a signal with no matching trigger, or one equal to the dummy Id when
            // upper-cased, is skipped.
            var procDataElements = dataDefinitionService.NamurRepository.GroupEvtTriggerList;
            
            foreach (var groupSignalId in get.GroupSignals)
            {
                var procDataId = dataDefinitionService.NamurRepository.GetDataObjectId(groupSignalId);

                var procDataElement = procDataElements.FirstOrDefault(x => x.Id == procDataId);
                if (procDataElement == null || procDataId.ToUpper() == DeviceStatusEventDataUpdater.DummyProcDataId)
                {
                    continue;
                }

                // The signal's event is fetched or built recursively, and then the current event
                // is added as one of that event's triggers.
                var trigger = CreateDeviceStatusEvent(container, procDataElement, dataDefinitionService);
                trigger.AddTrigger(deviceStatusEvent);
            }

            return deviceStatusEvent;
        }

        /// <summary>
        /// Only the event mapped from the parameter's Id is looked up; every parsed item becomes a
        /// new child event on each call.
        /// </summary>
        private static void CreateDeviceStatusEvent(DeviceStatusEventContainer container,
            DataObjectValueBitstring parameterDataElement, DataDefinitionServiceRenlanix dataDefinitionService)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            if (parameterDataElement == null)
            {
                throw new ArgumentNullException(nameof(parameterDataElement));
            }

            if (dataDefinitionService == null)
            {
                throw new ArgumentNullException(nameof(dataDefinitionService));
            }

            var eventId = DeviceStatusEventDataUpdater.GetEventId(parameterDataElement.ID);

            var eventEvent = container.Find(eventId);
            if (eventEvent == null)
            {
                var eventProcData = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(eventId);
                // On this path only the event with Id PZD_81 is created inverted.
                var isInverted = eventId == "PZD_81";
                eventEvent = new DeviceStatusEvent(eventProcData, isInverted)
                {
                    IsTriggerSelected = true
                };

                container.Add(eventEvent);
            }

            var triggersFromParameter =
                DeviceStatusEventDataUpdater.ParseParameterValue(parameterDataElement, dataDefinitionService);

            // Items arrive in selectable-list order with their selection flag, so unselected items
            // become children with IsTriggerSelected false unless the check below skips them.
            foreach ((DataObjectRenlanix triggerDataObject, bool isSelected) in triggersFromParameter)
            {
                if (triggerDataObject == null || triggerDataObject.ID.ToUpper() == DeviceStatusEventDataUpdater.DummyProcDataId)
                {
                    continue;
                }

                var procData = new DeviceStatusEvent(eventEvent.Id, triggerDataObject, parent: eventEvent)
                {
                    IsTriggerSelected = isSelected
                };

                // A child that is itself a status process data object is expanded from its own
                // parameter before it joins the container, so its subtree is complete by then.
                if (IsGroupSignal(triggerDataObject))
                {
                    AddTriggers(procData, procData.Id, dataDefinitionService, container);    
                }

                container.Add(procData);
                eventEvent.AddTrigger(procData);
            }
        }

        /// <summary>
        /// Expands a group signal event from the parameter mapped to its DataObjectId, attaching
        /// each parsed item as a child built with parentId; returns without change when no such
        /// parameter exists.
        /// </summary>
        private static void AddTriggers(DeviceStatusEvent statusProcData, string parentId, DataDefinitionServiceRenlanix dataDefinitionService, DeviceStatusEventContainer container)
        {
            if (statusProcData == null)
            {
                throw new ArgumentNullException(nameof(statusProcData));
            }

            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            var correspondingParameterId = GetCorrespondingParameterId(statusProcData.DataObjectId);
            var parameterDataElement = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBitstring>(correspondingParameterId);
            if (parameterDataElement == null)
            {
                return;
            }

            var triggersFromParameter =
                DeviceStatusEventDataUpdater.ParseParameterValue(parameterDataElement.Value, dataDefinitionService);

            foreach ((DataObjectRenlanix triggerDataObject, bool isSelected) in triggersFromParameter)
            {
                if (triggerDataObject == null || triggerDataObject.ID.ToUpper() == DeviceStatusEventDataUpdater.DummyProcDataId)
                {
                    continue;
                }

                var procData = new DeviceStatusEvent(parentId, triggerDataObject, parent: statusProcData)
                {
                    IsTriggerSelected = isSelected
                };

                // A group already in the parent chain is not expanded again, which stops cycles.
                if (IsGroupSignal(triggerDataObject) && !parentId.Split('-').Contains(triggerDataObject.ID))
                {
                    AddTriggers(procData, procData.Id, dataDefinitionService, container);
                }

                // Each child is added only after its own subtree, so deeper items enter the
                // container first.
                container.Add(procData);
                statusProcData.AddTrigger(procData);
            }
        }

        /// <summary>
        /// Reverse lookup: returns the Key of the last entry whose Value equals objectId, or an
        /// empty string when none matches.
        /// </summary>
        private static string GetCorrespondingParameterId(string objectId)
        {
            var correspondingParameterId = string.Empty;
            foreach (var mapping in DeviceStatusParameterMapping.ParameterProcDataMapping)
            {
                if (mapping.Value == objectId)
                {
                    correspondingParameterId = mapping.Key;
                }
            }

            return correspondingParameterId;
        }

        /// <summary>
        /// A null object is not a group signal; otherwise membership in
        /// DeviceStatusParameterMapping.StatusProcData decides.
        /// </summary>
        private static bool IsGroupSignal(DataObjectRenlanix procDataElement)
        {
            if (procDataElement == null)
            {
                return false;
            }
            return DeviceStatusParameterMapping.StatusProcData.Contains(procDataElement.ID);
        }
    }
}
