/*
 * Builds a DeviceStatusEventContainer of DeviceStatusEvent objects that link status process data
 * to the signals that trigger them. Create picks one of two sources. When the status is
 * configurable, each bitstring parameter in DeviceStatusParameterMapping is parsed into its
 * signals, and signals that are themselves status process data are expanded through their own
 * parameters. Otherwise the tree is built recursively from the Namur repository's group event
 * triggers. Both paths check the shared container with Find before creating a status event, so a
 * repeated status id reuses the existing event, and DeviceStatusEventDataUpdater supplies the id
 * mapping and bitstring parsing.
 */
using System;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Namur;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Services.DeviceStatus
{
    /// <summary>
    /// Has only static members and keeps no state between calls, so each Create call fills a new
    /// container.
    /// </summary>
    public class DeviceStatusEventContainerFactory
    {
        /// <summary>
        /// Throws ArgumentNullException for a null service; statusConfigurable picks the
        /// parameter-driven build or the Namur-trigger-driven build.
        /// </summary>
        public static DeviceStatusEventContainer Create(
            DataDefinitionServiceRenlanix dataDefinitionService,
            bool statusConfigurable)
        {
            if (dataDefinitionService == null)
            {
                throw new ArgumentNullException(nameof(dataDefinitionService));
            }

            return statusConfigurable
                       ? CreateContainer(dataDefinitionService)
                       : CreateNotConfigurable(dataDefinitionService);
        }

        private static DeviceStatusEventContainer CreateContainer(DataDefinitionServiceRenlanix dataDefinitionService)
        {
            var container = new DeviceStatusEventContainer();
            // Each mapping pair links a parameter id (Key) to the id of its status process data
            // object (Value).
            foreach (var map in DeviceStatusParameterMapping.ParameterProcDataMapping)
            {
                var dataObjectParameter = dataDefinitionService.DataObjectRepositoryRenlanix
                                                               .GetRenlanix<DataObjectValueBitstring>(map.Key);

                var value = dataObjectParameter?.Value.Value;
                // A pair is skipped when the parameter is absent or has no value, or when its
                // status process data object is not in the repository.
                if (value == null || !dataDefinitionService.DataObjectRepositoryRenlanix.Exists(map.Value))
                {
                    continue;
                }

                CreateDeviceStatusEvent(container, dataObjectParameter.Value, dataDefinitionService);
            }

            return container;
        }

        private static DeviceStatusEventContainer CreateNotConfigurable(
            DataDefinitionServiceRenlanix dataDefinitionService)
        {
            var container = new DeviceStatusEventContainer();
            // Every group event trigger is visited; a trigger already built as the child of an
            // earlier one is returned from the container, not rebuilt.
            foreach (var @get in dataDefinitionService.NamurRepository.GroupEvtTriggerList)
            {
                CreateDeviceStatusEvent(container, @get, dataDefinitionService);
            }

            return container;
        }

        /// <summary>
        /// Builds the event for one trigger, then depth first the events for the triggers named in
        /// its group signals, and returns the event for the given trigger.
        /// </summary>
        private static DeviceStatusEvent CreateDeviceStatusEvent(
            DeviceStatusEventContainer container, GroupEventTrigger get,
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

            // Returning the existing event keeps one event per trigger id and ends the recursion
            // when group signals lead back to a trigger already built.
            var statusProcData = container.Find(get.Id);
            if (statusProcData != null)
            {
                return statusProcData;
            }

            statusProcData = new DeviceStatusEvent(
                                                   dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(get.Id),
                                                   get.Inversion)
                             {
                                 IsActiveTrigger = true
                             };
            // The event is added before the recursion below, so a trigger whose group signals
            // reach it again finds its own event through Find.
            container.Add(statusProcData);

            if (get.GroupSignals == null || get.GroupSignals.Count < 1)
            {
                return statusProcData;
            }

            var groupTriggers = dataDefinitionService.NamurRepository.GroupEvtTriggerList;
            foreach (var groupSignal in get.GroupSignals)
            {
                // Each group signal is resolved to a data object id and matched against the
                // trigger list; a signal with no matching trigger, or one that resolves to the
                // dummy id in any letter case, is skipped.
                var procDataId = dataDefinitionService.NamurRepository.GetDataObjectId(groupSignal);
                var childProcData =
                    groupTriggers.FirstOrDefault(x => x.Id == procDataId);

                if (childProcData == null || procDataId.ToUpper() == DeviceStatusEventDataUpdater.DummyProcDataId)
                {
                    continue;
                }

                var childEvent = CreateDeviceStatusEvent(container, childProcData, dataDefinitionService);
                // The current event is registered as a trigger of the child event, not the child
                // as a trigger of the current one.
                childEvent.AddTrigger(statusProcData);
            }

            return statusProcData;
        }

        /// <summary>
        /// Builds or reuses the status event for one configurable bitstring parameter and adds one
        /// owner event per usable signal in that parameter.
        /// </summary>
        private static void CreateDeviceStatusEvent(
            DeviceStatusEventContainer container,
            DataObjectValueBitstring parameterDataElement,
            DataDefinitionServiceRenlanix dataDefinitionService)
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

            // GetEventId looks the parameter id up in the same mapping; an unmapped parameter
            // gives null.
            var procDataId = DeviceStatusEventDataUpdater.GetEventId(parameterDataElement.ID);
            var statusProcData = container.Find(procDataId);
            if (statusProcData == null)
            {
                var procDataElement = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(procDataId);
                // Only the event for PZD_81 is created inverted; every other status event uses
                // false.
                var inverted = procDataId == "PZD_81";
                statusProcData = new DeviceStatusEvent(procDataElement, inverted)
                                 {
                                     IsActiveTrigger = true
                                 };

                container.Add(statusProcData);
            }

            // Each pair holds a signal data object and whether its item is selected in the
            // bitstring.
            var data = DeviceStatusEventDataUpdater.ParseParameterValue(parameterDataElement, dataDefinitionService);
            foreach (var (signalProcDataElement, isTrigger) in data)
            {
                if (signalProcDataElement == null ||
                    signalProcDataElement.ID.ToUpper() == DeviceStatusEventDataUpdater.DummyProcDataId)
                {
                    continue;
                }

                // Owner events take the status event's Id as parent, are never inverted, and are
                // active triggers only for selected items.
                var owner = new DeviceStatusEvent(statusProcData.Id, signalProcDataElement, false)
                            {
                                IsActiveTrigger = isTrigger
                            };

                // A signal that is itself status process data is expanded with the signals of its
                // own parameter, with the owner's Id as parent for the next level.
                if (IsGroupSignal(signalProcDataElement))
                {
                    AddTriggers(owner, owner.Id, dataDefinitionService, container);
                }

                // The owner is added and linked only after any nested expansion has filled its
                // triggers.
                container.Add(owner);
                statusProcData.AddTrigger(owner);
            }
        }

        /// <summary>
        /// Recursive counterpart for group signals: finds the parameter mapped to the group's data
        /// object and adds that parameter's signals as triggers of statusProcData, each parented to
        /// parentId.
        /// </summary>
        private static void AddTriggers([NotNull] DeviceStatusEvent statusProcData, string parentId,
                                        DataDefinitionServiceRenlanix dataDefinitionService,
                                        [NotNull] DeviceStatusEventContainer container)
        {
            if (statusProcData == null)
            {
                throw new ArgumentNullException(nameof(statusProcData));
            }

            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            // A group with no parameter mapped to its data object, or whose parameter lookup
            // yields no value, gets no triggers.
            var parameterId = GetCorrespondingParameterId(statusProcData.DataObjectId);
            var groupSignalParameter = dataDefinitionService.DataObjectRepositoryRenlanix
                                                            .GetRenlanix<DataObjectValueBitstring>(parameterId)
                                                            ?.Value;
            if (groupSignalParameter == null)
            {
                return;
            }

            var data = DeviceStatusEventDataUpdater.ParseParameterValue(groupSignalParameter, dataDefinitionService);
            foreach (var (signalProcDataElement, isTrigger) in data)
            {
                if (signalProcDataElement == null ||
                    signalProcDataElement.ID.ToUpper() == DeviceStatusEventDataUpdater.DummyProcDataId)
                {
                    continue;
                }

                var owner = new DeviceStatusEvent(parentId, signalProcDataElement, false)
                            {
                                IsActiveTrigger = isTrigger
                            };

                // A group already in the parent chain is not expanded again, which stops cycles.
                if (IsGroupSignal(signalProcDataElement) && !parentId.Split('-').Contains(signalProcDataElement.ID))
                {
                    // The owner's Id becomes the next parentId; the cycle check splits parentId on
                    // '-' and compares each piece with the signal ID.
                    AddTriggers(owner, owner.Id, dataDefinitionService, container);
                }

                container.Add(owner);
                statusProcData.AddTrigger(owner);
            }
        }

        /// <summary>
        /// Reverse lookup in ParameterProcDataMapping: the loop does not stop at a match, so the
        /// last key whose value equals objectId is returned, or string.Empty when none does.
        /// </summary>
        private static string GetCorrespondingParameterId(string objectId)
        {
            var parameterId = string.Empty;
            foreach (var pair in DeviceStatusParameterMapping.ParameterProcDataMapping)
            {
                if (pair.Value == objectId)
                {
                    parameterId = pair.Key;
                }
            }

            return parameterId;
        }

        /// <summary>
        /// False for null; otherwise true only when the element's ID is listed in StatusProcData,
        /// which makes the caller expand it as a group.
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
