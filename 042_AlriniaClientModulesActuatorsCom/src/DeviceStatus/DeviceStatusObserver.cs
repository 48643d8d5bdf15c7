/*
 * Tracks which device status events are monitored and starts or stops monitoring on their data
 * objects. MonitorProcDataOn and MonitorProcDataOff add or remove an Id in _monitoredProcData,
 * attach or detach the PropertyChanged handler and call StartMonitoringAsync or
 * StopMonitoringAsync with this observer as subscriber. Events whose DataObjectId begins with the
 * dummy Id are not started here. When the PZD_81 event turns Active and MonitorChildrenRecursive
 * is false, the handler starts monitoring its selected triggers; the MonitorChildren methods walk
 * the trigger tree on request.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus
{
    internal class DeviceStatusObserver
    {
        private readonly DeviceStatusEventContainer _deviceStatusEventContainer;
        private readonly DataDefinitionServiceRenlanix _dataDefinitionService;
        /// <summary>
        /// When true, State changes no longer start child monitoring from the handler.
        /// </summary>
        public bool MonitorChildrenRecursive { get; set; }

        /// <summary>
        /// Ids added by MonitorProcDataOn and not yet removed; the register and unregister guards
        /// also consult this list.
        /// </summary>
        private readonly IList<string> _monitoredProcData = new List<string>();

        public DeviceStatusObserver(DeviceStatusEventContainer deviceStatusEventContainer,
            DataDefinitionServiceRenlanix dataDefinitionService)
        {
            _deviceStatusEventContainer = deviceStatusEventContainer ?? throw new System.ArgumentNullException(nameof(deviceStatusEventContainer));
            _dataDefinitionService = dataDefinitionService;
        }

        /// <summary>
        /// The list is emptied only after ResetDataObjects, which walks it to find the events to
        /// unregister.
        /// </summary>
        public void Clear()
        {
            ResetDataObjects();
            _monitoredProcData?.Clear();
        }

        private void ResetDataObjects()
        {
            foreach (var dataObjectId in _monitoredProcData)
            {
                var statusProcData = _deviceStatusEventContainer.Find(dataObjectId);
                UnregisterStatusProcData(statusProcData);
            }

            _deviceStatusEventContainer.Reset();
        }

        private static bool IsDummyProcData(DeviceStatusEvent statProcData)
        {
            // A prefix test, so any DataObjectId starting with the dummy Id counts as dummy.
            return statProcData.DataObjectId.StartsWith(DeviceStatusEventDataUpdater.DummyProcDataId);
        }

        public async Task MonitorProcDataOff(string statusProcData)
        {
            if (!_monitoredProcData.Contains(statusProcData))
            {
                return;
            }

            // The Id leaves the list before unregistering, because the unregister guard returns
            // early for a DataObjectId that is still listed.
            _monitoredProcData.Remove(statusProcData);
            var deviceStatusEvent = _deviceStatusEventContainer.Find(statusProcData);
            // MonitorProcDataOn never starts a dummy event, so no stop call is made for one.
            if (IsDummyProcData(deviceStatusEvent))
            {
                return;
            }

            UnregisterStatusProcData(deviceStatusEvent);
            await deviceStatusEvent.DataObject.StopMonitoringAsync(this);
        }

        public async Task MonitorProcDataOn(string statusProcData)
        {
            if (_monitoredProcData.Contains(statusProcData))
            {
                return;
            }

            var deviceStatusEvent = _deviceStatusEventContainer.Find(statusProcData);
            if (deviceStatusEvent == null)
            {
                // An unknown Id is an error here, whereas MonitorChildrenOnRecursive returns
                // silently for one.
                throw new System.ArgumentException($"Process Data {statusProcData} not found: DeviceIdent: {_dataDefinitionService.ProductType} FW: {_dataDefinitionService.LoadedVersion}");
            }

            if (IsDummyProcData(deviceStatusEvent))
            {
                return;
            }
            // The handler is registered before the Id is listed, as the register guard skips
            // listed Ids. The Id is added before the await, so a second concurrent call for the
            // same Id returns early.
            RegisterStatusProcData(deviceStatusEvent);
            _monitoredProcData.Add(statusProcData);
            await deviceStatusEvent.DataObject.StartMonitoringAsync(this);
        }

        /// <summary>
        /// Being async void, the handler hands control back to the raiser at its first await and
        /// cannot be awaited by it. Only a State change that leaves the PZD_81 event Active, with
        /// recursive mode off, leads to MonitorChildrenOn.
        /// </summary>
        private async void DeviceStatusEventOnPropertyChanged(object sender, PropertyChangedEventArgs evtArgs)
        {
            if (evtArgs.PropertyName != nameof(DeviceStatusEvent.State))
            {
                return;
            }

            if (MonitorChildrenRecursive)
            {
                return;
            }

            if (!(sender is DeviceStatusEvent statusProcData))
            {
                return;
            }

            if (statusProcData.State == DeviceStatusEventState.Active && statusProcData.DataObjectId == "PZD_81")
            {
                await MonitorChildrenOn(statusProcData);
            }
        }

        private void RegisterStatusProcData(DeviceStatusEvent deviceStatusEvent)
        {
            if (deviceStatusEvent == null)
            {
                return;
            }

            if (deviceStatusEvent.DataObjectId != null && _monitoredProcData.Contains(deviceStatusEvent.DataObjectId))
            {
                return;
            }

            // Removing before adding keeps at most one subscription of this handler, however often
            // registration runs.
            deviceStatusEvent.PropertyChanged -= DeviceStatusEventOnPropertyChanged;
            deviceStatusEvent.PropertyChanged += DeviceStatusEventOnPropertyChanged;
        }

        private void UnregisterStatusProcData(DeviceStatusEvent deviceStatusEvent)
        {
            if (deviceStatusEvent == null)
            {
                return;
            }

            if (deviceStatusEvent.DataObjectId != null && _monitoredProcData.Contains(deviceStatusEvent.DataObjectId))
            {
                return;
            }

            deviceStatusEvent.PropertyChanged -= DeviceStatusEventOnPropertyChanged;
        }

        /// <summary>
        /// Depth first: a selected trigger's descendants are turned off before the trigger itself,
        /// and Ids that were never listed return early in MonitorProcDataOff.
        /// </summary>
        public async Task MonitorChildrenOff(DeviceStatusEvent statusProcData)
        {
            foreach (var trigger in statusProcData.SelectedTriggers)
            {
                await MonitorChildrenOff(trigger);
                await MonitorProcDataOff(trigger.Id);
            }
        }

        /// <summary>
        /// Only the direct triggers are turned on, and of those only ones with IsTriggerSelected
        /// set.
        /// </summary>
        public async Task MonitorChildrenOn(DeviceStatusEvent statusProcData)
        {
            foreach (var trigger in statusProcData.SelectedTriggers)
            {
                if (!trigger.IsTriggerSelected)
                {
                    continue;
                }
                await MonitorProcDataOn(trigger.Id);
            }
        }

        /// <summary>
        /// Descends the whole tree, deepest triggers first, looking up each child by its
        /// DataObjectId but monitoring it by its Id; an Id not in the container ends that branch
        /// without error.
        /// </summary>
        public async Task MonitorChildrenOnRecursive(string statusProcDataId)
        {
            var statusProcData = _deviceStatusEventContainer.Find(statusProcDataId);
            if (statusProcData == null)
            {
                return;
            }
            
            foreach (var trigger in statusProcData.SelectedTriggers)
            {
                if (!trigger.IsTriggerSelected)
                {
                    continue;
                }

                await MonitorChildrenOnRecursive(trigger.DataObjectId);
                await MonitorProcDataOn(trigger.Id);

            }
        }
    }
}
