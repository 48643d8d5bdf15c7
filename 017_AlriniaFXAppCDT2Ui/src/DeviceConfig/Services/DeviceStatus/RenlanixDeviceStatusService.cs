/*
 * Builds the status event tree of one device, chooses the top events to show, and keeps a list of
 * the data objects whose monitoring was switched on. InitializeAsync builds the tree on a worker
 * thread and subscribes to the status configuration parameters, which raise
 * SignalConfigParameterChanged. StartAsync switches on monitoring for the fixed root events, and
 * StopAsync switches off every object it tracked. Tree nodes call MonitorChildrenOnAsync and
 * MonitorChildrenOffAsync on expand and collapse, so those nodes share the same tracking list.
 * When there is no device service, the start and stop calls only flip IsStarted, and every
 * monitoring helper returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Client.Modules.Logger.Common.Logic;
using MoreLinq;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Services.DeviceStatus;

/// <summary>
/// Builds the status event tree for an RENLANIX device and tracks which process data objects are
/// currently monitored on the device.
/// </summary>
public class RenlanixDeviceStatusService
{
    private const string DigitalOutput1Id = "PRM_1012";
    private const string SilVersionId = "PRM_4437";

    private const string MinRequiredFirmwareVersion = "1.56";

    /// <summary>
    /// Parsed once so it can be compared numerically with the device's loaded version.
    /// </summary>
    private readonly ushort _minRequiredFirmwareVersion;
    private readonly RenlanixService _deviceService;

    private DeviceStatusEventContainer _deviceStatusEventContainer;
    private CompositeDisposable _compositeDisposable;
    /// <summary>
    /// Holds every object whose monitoring write succeeded. Duplicates are allowed, so an object
    /// added twice needs two removals.
    /// </summary>
    private readonly List<DataObjectRenlanix> _currentMonitoredDataObjects = new();
    private readonly List<DataObjectRenlanix> _allSignalConfigParameters = new();
    private bool _isStarted;
    public event EventHandler SignalConfigParameterChanged;

    public DataDefinitionServiceRenlanix DataDefinitionService { get; }
    public IList<DeviceStatusEvent> DeviceStatusEvents { get; private set; }

    public bool IsStarted
    {
        get => _isStarted;
        private set
        {
            if (_isStarted.Equals(value))
            {
                return;
            }
            _isStarted = value;
        }
    }
    private bool IsSilFunctionActive { get; }
    private bool IsConfigurableEventsActivated { get; }
    
    public RenlanixDeviceStatusService(RenlanixService deviceService, DataDefinitionServiceRenlanix dataDefinitionService)
    {
        _deviceService = deviceService;
        DataDefinitionService = dataDefinitionService ?? throw new ArgumentNullException(nameof(dataDefinitionService));
        DeviceStatusEvents = new List<DeviceStatusEvent>();
        
        _minRequiredFirmwareVersion = VersionHelper.ParseVersion(MinRequiredFirmwareVersion);

        // A parameter that is missing from the repository counts as false. Both flags are read
        // only once, in the constructor.
        IsSilFunctionActive = DataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(SilVersionId)?.Value.Value ?? false;
        IsConfigurableEventsActivated = DataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(DigitalOutput1Id)?.Value.Value ?? false;
    }

    public async Task InitializeAsync()
    {
        // Fails once StartAsync has completed, so initialization has to run before start.
        if (IsStarted)
        {
            throw new InvalidOperationException("Status Service is already running...");
        }
        
        await Task.Run(() =>
        {
            // The container factory is told whether the firmware supports configurable status
            // events.
            _deviceStatusEventContainer = DeviceStatusEventContainerFactory.Create(DataDefinitionService, IsConfigurableStatusServiceSupportedOnDevice());
            DeviceStatusEvents = GetTopEvents();
        });

        // Status parameters that the repository does not know are skipped.
        DeviceStatusParameterMapping.StatusParameters.ForEach(x =>
        {
            var item = DataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(x);
            if (item != null)
            {
                _allSignalConfigParameters.Add(item);
            }
        });
        RegisterSignalConfigParametersValueChanged();
    }

    public void Uninitialize()
    {
        UnregisterSignalConfigParametersValueChanged();
    }

    public async Task StartAsync()
    {
        if (_deviceService == null)
        {
            IsStarted = true;
            return;
        }
        if (IsStarted)
        {
            throw new InvalidOperationException("Device Status Service is already running!");
        }
        
        // The root event is always monitored. PZD_94 and PZD_100 follow only when their flags are
        // set, and the boolean results of these writes are not checked.
        await MonitorProcDataOn("PZD_81");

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

    public async Task StopAsync()
    {
        if (_deviceService == null)
        {
            IsStarted = false;
            return;
        }

        if (!IsStarted)
        {
            return;
        }
        // Passes the tracking list itself. MonitorProcDataOff then skips the removal step because
        // the list is the same reference, and the Clear below empties the list instead.
        await MonitorProcDataOff(_currentMonitoredDataObjects);
        _currentMonitoredDataObjects.Clear();
        IsStarted = false;
    }

    public async Task<bool> MonitorChildrenOnAsync(DeviceStatusEvent deviceStatusEvent)
    {
        // Only the data objects of active triggers are sent, which matches the child nodes built
        // by ActuatorStatusItem.
        return await MonitorProcDataOn(deviceStatusEvent.Triggers.Select(x => x.DataObject).ToList());
    }

    public async Task<bool> MonitorChildrenOffAsync(DeviceStatusEvent deviceStatusEvent)
    {
        return await MonitorProcDataOff(deviceStatusEvent.Triggers.Select(x => x.DataObject).ToList());
    }

    private void RegisterSignalConfigParametersValueChanged()
    {
        // Disposing the earlier subscriptions first keeps a second call from adding duplicate
        // handlers.
        _compositeDisposable?.Dispose();
        _compositeDisposable = new CompositeDisposable();
        
        _allSignalConfigParameters?.ForEach(x =>
        {
            x.ValueAbstract.ValueObs.GetSubject().Subscribe(_ =>
            {
                OnSignalConfigParameterChanged();
            }).DisposeWith(_compositeDisposable);
        });
    }
    
    private void UnregisterSignalConfigParametersValueChanged()
    {
        _compositeDisposable?.Dispose();
    }
    
    private void OnSignalConfigParameterChanged()
    {
        SignalConfigParameterChanged?.Invoke(this, EventArgs.Empty);
    }

    private bool IsConfigurableStatusServiceSupportedOnDevice()
    {
        var loadedVersion = DataDefinitionService.LoadedVersion;
        // An unknown version counts as unsupported.
        if (string.IsNullOrEmpty(loadedVersion))
        {
            return false;
        }
        var currentFirmwareVersion = VersionHelper.ParseVersion(loadedVersion);
        // For example, a loaded version of "1.56" or higher passes the check.
        return _minRequiredFirmwareVersion <= currentFirmwareVersion;
    }

    private IList<DeviceStatusEvent> GetTopEvents()
    {
        // The top events are the active triggers of PZD_81, followed by PZD_100 when the SIL flag
        // is set and PZD_94 when configurable events are active. Without PZD_81 the list is empty.
        var renlanixStatusEvent = _deviceStatusEventContainer.Find("PZD_81");
        if (renlanixStatusEvent == null)
        {
            return new List<DeviceStatusEvent>();
        }
        
        var topEvents = new List<DeviceStatusEvent>(renlanixStatusEvent.Triggers);

        if (IsSilFunctionActive)
        {
            topEvents.Add(_deviceStatusEventContainer.Find("PZD_100"));
        }

        if (IsConfigurableEventsActivated)
        {
            topEvents.Add(_deviceStatusEventContainer.Find("PZD_94"));
        }

        return topEvents;
    }

    private async Task<bool> MonitorProcDataOff(IList<DataObjectRenlanix> dataObjects)
    {
        if (_deviceService == null)
        {
            return false;
        }
        var response = await _deviceService.WriteMonitoringsAsync(dataObjects, enable: false);
        if (response.Error)
        {
            return false;
        }

        // Reference equality. When the caller passes the tracking list itself, removing while
        // iterating that same list would throw.
        if (!Equals(dataObjects, _currentMonitoredDataObjects))
        {
            dataObjects.ForEach(x => _currentMonitoredDataObjects.Remove(x));
        }
        return true;
    }

    private async Task<bool> MonitorProcDataOn(IList<DataObjectRenlanix> dataObjects)
    {
        if (_deviceService == null)
        {
            return false;
        }
        var response = await _deviceService.WriteMonitoringsAsync(dataObjects, enable: true);
        if (response.Error)
        {
            return false;
        }

        // Added without a duplicate check, so expanding a node again adds the same objects again.
        dataObjects.ForEach(x => _currentMonitoredDataObjects.Add(x));
        return true;
    }

    private async Task<bool> MonitorProcDataOff(string dataObjectId)
    {
        if (_deviceService == null)
        {
            return false;
        }
        var response = await _deviceService.WriteMonitoringAsync(dataObjectId, enable: false);
        if (response.Error)
        {
            return false;
        }

        // The object is looked up again by id, and List.Remove removes only the first matching
        // entry.
        _currentMonitoredDataObjects.Remove(DataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(dataObjectId));
        return true;
    }

    private async Task<bool> MonitorProcDataOn(string dataObjectId)
    {
        if (_deviceService == null)
        {
            return false;
        }
        var response = await _deviceService.WriteMonitoringAsync(dataObjectId, enable: true);
        if (response.Error)
        {
            return false;
        }

        // GetRenlanix can return null, which would add a null entry to the tracking list.
        _currentMonitoredDataObjects.Add(DataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(dataObjectId));
        return true;
    }
}
