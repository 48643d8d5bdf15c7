/*
 * Monitors a device's status events through an event container and an observer, both built by
 * InitializeAsync. InitializeAsync first reads any status parameters whose values are not yet
 * initialized. It then picks the container variant from a data definition version check, and
 * caches the selected triggers of "PZD_81" as DeviceStatusEvents. StartAsync and StopAsync switch
 * process-data monitoring of "PZD_81" through the observer, plus "PZD_94" and "PZD_100" when their
 * flags are set. The flag setters also switch their own data while the service is started.
 * InitializeAsync must run before StartAsync or GetAllEvents, because both use the objects it
 * creates.
 */
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Services.DeviceStatus;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.DeviceStatus
{
    public class RenlanixDeviceStatusService : IDeviceStatusService
    {
        /// <summary>
        /// Kept as text and parsed once in the constructor into a ushort, so the version check
        /// compares two parsed numbers.
        /// </summary>
        private const string MIN_REQUIRED_DATADEFINITION_VERSION = "1.56";
        private readonly IActuatorService _deviceService;
        private readonly DataDefinitionServiceRenlanix _dataDefinitionService;
        /// <summary>
        /// Backing fields of the two flags; their setters also turn the matching process data on or
        /// off while started.
        /// </summary>
        private bool _isConfigurableEventsActivated;
        private bool _isSilFunctionActive;
        private readonly ushort _minRequiredDataDefinitionVersion;
        /// <summary>
        /// Written only through the IsStarted setter, which is what raises Started and Stopped.
        /// </summary>
        public bool IsRunning { get; private set; }
        public event EventHandler Started;
        public event EventHandler Stopped;
        private DeviceStatusEventContainer _deviceStatusEventContainer;
        private DeviceStatusObserver _deviceStatusObserver;
        public RenlanixDeviceStatusService(IActuatorService deviceService, DataDefinitionServiceRenlanix dataDefinitionService)
        {
            _deviceService = deviceService ?? throw new ArgumentNullException(nameof(deviceService));
            _dataDefinitionService = dataDefinitionService ?? throw new ArgumentNullException(nameof(dataDefinitionService));
            DeviceStatusEvents = new List<DeviceStatusEvent>();
            _minRequiredDataDefinitionVersion = VersionHelper.ParseVersion(MIN_REQUIRED_DATADEFINITION_VERSION);
        }

        public bool MonitorChildrenRecursive { get; set; }


        /// <summary>
        /// Returns false when no data definition version is loaded. Otherwise it is true only when
        /// the parsed loaded version is at least the parsed minimum.
        /// </summary>
        public bool IsConfigurableStatusServiceSupportedOnDevice()
        {
            var dataDefinitionVersion = _dataDefinitionService.LoadedVersion;

            if(string.IsNullOrEmpty(dataDefinitionVersion))
            {
                return false;
            }
            return VersionHelper.ParseVersion(dataDefinitionVersion) >= _minRequiredDataDefinitionVersion;
        }

        /// <summary>
        /// The setter ignores a repeated value, so Started or Stopped is raised once per real
        /// transition and never twice in a row.
        /// </summary>
        public bool IsStarted
        {
            get { return IsRunning; }
            private set {
                if (IsRunning == value) return;
                IsRunning = value;
                if (IsRunning) InvokeStarted();
                else InvokeStopped();
            }
        }
        
        /// <summary>
        /// Runs on the thread pool, so a Stopped handler raised here runs on that thread. It clears
        /// the observer and marks the service stopped without switching any process data off.
        /// Before InitializeAsync it does nothing.
        /// </summary>
        public async Task ClearAboListAsync()
        {
            await Task.Run(() =>
            {
                if (_deviceStatusObserver == null)
                {
                    return;
                }

                _deviceStatusObserver.Clear();
                IsStarted = false;
            });
        }

        /// <summary>
        /// Throws when already started. Status parameters missing from the repository are skipped,
        /// and only values not yet initialized are read from the device.
        /// </summary>
        public async Task InitializeAsync() 
        {
            if (IsStarted)
            {
                throw new InvalidOperationException("Status Service is already running...");
            }

            foreach (var statusParameter in DeviceStatusParameterMapping.StatusParameters)
            {
                var dataObj = _dataDefinitionService.DataObjectRepositoryRenlanix.Get(statusParameter);

                if (dataObj != null && !dataObj.ValueAbstract.Initialized)
                {
                    await dataObj.ReadValueAsync();
                }
            }

            // The version check decides which container the factory builds.
            _deviceStatusEventContainer = DeviceStatusEventContainerFactory.Create(_dataDefinitionService, IsConfigurableStatusServiceSupportedOnDevice());

            if (_deviceService != null)
            {
                _deviceStatusObserver = new DeviceStatusObserver(_deviceStatusEventContainer, _dataDefinitionService);
            }

            // Replaces the list given in the constructor with the PZD_81 triggers, or with an
            // empty collection when none are found.
            DeviceStatusEvents = GetTopEvents();
        }

        /// <summary>
        /// Gathers the data object ids of all events, keeps the ProcDat objects with those ids, and
        /// removes duplicate ids. For example, two events that share one id yield a single data
        /// object.
        /// </summary>
        public List<DataObject> GetAllEventDataObjects()
        {
            var allEventProcIds = GetAllEvents().Select(x => x.DataObjectId);
            return _dataDefinitionService.DataObjectRepositoryRenlanix.GetAll(DataObjectType.ProcDat).Where(x => allEventProcIds.Contains(x.ID)).DistinctBy(x=>x.ID).ToList();
        }

        /// <summary>
        /// The container is created only by InitializeAsync.
        /// </summary>
        public IList<DeviceStatusEvent> GetAllEvents()
        {
            return _deviceStatusEventContainer.GetAllEvents();
        }

        private IList<DeviceStatusEvent> GetTopEvents()
        {
            // Find can return null, which the null-conditional turns into an empty collection.
            var selectedTriggers = _deviceStatusEventContainer.Find("PZD_81");
            return selectedTriggers?.SelectedTriggers ?? new ObservableCollection<DeviceStatusEvent>();
        }

        /// <summary>
        /// Throws when already started. The recursive flag is copied into the observer before any
        /// monitoring starts. PZD_81 and its children come first, then the optional data. IsStarted
        /// is set last, so Started fires only after every subscription is in place.
        /// </summary>
        public async Task StartAsync()
        {
            if (_deviceService == null) return;
            if (IsStarted)
            {
                throw new InvalidOperationException("Device Status Service is already running!");
            }
            _deviceStatusObserver.MonitorChildrenRecursive = MonitorChildrenRecursive;
            await MonitorProcDataOn("PZD_81");
            if (MonitorChildrenRecursive)
            {
                await _deviceStatusObserver.MonitorChildrenOnRecursive("PZD_81");
            }

            if (IsConfigurableEventsActivated)
            {
                await MonitorProcDataOn("PZD_94");
            }

            if (IsSilFunctionActive)
            {
                await MonitorProcDataOn("PZD_100");
            }
            IsStarted = true;
        }

        /// <summary>
        /// Does nothing when not started. It turns off the same data StartAsync turned on, judged
        /// by the flags' current values.
        /// </summary>
        public async Task StopAsync()
        {
            if (_deviceService == null) return;
            if (!IsStarted) return;

            await MonitorProcDataOff("PZD_81");

            if (IsConfigurableEventsActivated)
            {
                await MonitorProcDataOff("PZD_94");
            }

            if (IsSilFunctionActive)
            {
                await MonitorProcDataOff("PZD_100");
            }
            IsStarted = false;
        }

        public IList<DeviceStatusEvent> DeviceStatusEvents { get; private set; }
    
        /// <summary>
        /// Returns silently before initialization, even for a null argument. The null check applies
        /// only once the observer exists.
        /// </summary>
        public async Task MonitorChildrenOnAsync(DeviceStatusEvent deviceStatusEvent)
        {
            if (_deviceStatusObserver == null) return;
            if (deviceStatusEvent == null) throw new ArgumentNullException(nameof(deviceStatusEvent));
            await _deviceStatusObserver.MonitorChildrenOn(deviceStatusEvent);
        }

        /// <summary>
        /// An id matching no event yields null, which makes the other overload throw
        /// ArgumentNullException.
        /// </summary>
        public async Task MonitorChildrenOnAsync(string deviceStatusEventId)
        {
            if (_deviceStatusObserver == null) return;
            if (deviceStatusEventId == null) throw new ArgumentNullException(nameof(deviceStatusEventId));
            var deviceStatusEvent = GetAllEvents().FirstOrDefault(x => x.Id == deviceStatusEventId);
            await MonitorChildrenOnAsync(deviceStatusEvent);
        }
    
        public async Task MonitorChildrenOffAsync(DeviceStatusEvent deviceStatusEvent)
        {
            if (_deviceStatusObserver == null) return;
            if (deviceStatusEvent == null) throw new ArgumentNullException(nameof(deviceStatusEvent));
            await _deviceStatusObserver.MonitorChildrenOff(deviceStatusEvent);
        }

        /// <summary>
        /// An id matching no event yields null here too, so the other overload throws
        /// ArgumentNullException.
        /// </summary>
        public async Task MonitorChildrenOffAsync(string deviceStatusEventId)
        {
            if (_deviceStatusObserver == null) return;
            if (deviceStatusEventId == null) throw new ArgumentNullException(nameof(deviceStatusEventId));
            var deviceStatusEvent = GetAllEvents().FirstOrDefault(x => x.Id == deviceStatusEventId);
            await MonitorChildrenOffAsync(deviceStatusEvent);
        }

        /// <summary>
        /// The value is always stored. The setter then starts the switch without waiting for it to
        /// finish.
        /// </summary>
        public bool IsSilFunctionActive
        {
            get { return _isSilFunctionActive; }
            set
            {
                _isSilFunctionActive = value;
                StartOrStopMonitorinOfSilStatus();
            }
        }

        /// <summary>
        /// Does nothing while stopped; StartAsync reads the flag when the service next starts.
        /// </summary>
        private async void StartOrStopMonitorinOfSilStatus()
        {
            if (IsSilFunctionActive && IsStarted)
            {
                await MonitorProcDataOn("PZD_100");
            }
            else if (!IsSilFunctionActive && IsStarted)
            {
                await MonitorProcDataOff("PZD_100");
            }
        }

        public bool IsConfigurableEventsActivated
        {
            get { return _isConfigurableEventsActivated; }
            set
            {
                _isConfigurableEventsActivated = value;
                StartOrStopMonitorinOfConfigEvent();
            }
        }

        /// <summary>
        /// Same logic as the SIL helper, applied to PZD_94.
        /// </summary>
        private async void StartOrStopMonitorinOfConfigEvent()
        {
            if (IsConfigurableEventsActivated && IsStarted)
            {
                 await MonitorProcDataOn("PZD_94");
            }
            else if (!IsConfigurableEventsActivated && IsStarted)
            {
                await MonitorProcDataOff("PZD_94");
            }
        }

        /// <summary>
        /// Before InitializeAsync there is no observer, and both helpers then do nothing.
        /// </summary>
        private async Task MonitorProcDataOff(string dataObjectId)
        {
            if (_deviceStatusObserver == null) return;
            await _deviceStatusObserver.MonitorProcDataOff(dataObjectId);
        }

        private async Task MonitorProcDataOn(string dataObjectId)
        {
            if (_deviceStatusObserver == null) return;
            await _deviceStatusObserver.MonitorProcDataOn(dataObjectId);
        }

        /// <summary>
        /// Virtual so derived classes can change how the events are raised.
        /// </summary>
        protected virtual void InvokeStarted()
        {
            Started?.Invoke(this, EventArgs.Empty);
        }
    
        protected virtual void InvokeStopped()
        {
            Stopped?.Invoke(this, EventArgs.Empty);
        }      
    }
}
