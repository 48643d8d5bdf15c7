/*
 * Tracks which process data objects are being monitored and by which callers, and starts or stops
 * device monitoring only when an object's first caller registers or its last one leaves. Each
 * monitored identifier has a total count in _monitoredProcData and a list of callers with
 * per-caller counts in _knownSourceList. Suspending stops device monitoring for every tracked
 * identifier but keeps the bookkeeping, and resuming restarts it from the same keys. Requests go
 * to the device service under the name "PZD_" followed by the identifier.
 */
namespace Alrinia.Common.Service.Renlanix.Monitoring
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading.Tasks;

  using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
  using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
  using Alrinia.Common.Service.Renlanix.Services.Device;

  /// <summary>Data object monitor service</summary>
  public class DataObjectMonitorService : IDataObjectMonitorService
  {
    /// <summary>
    /// Total registrations per identifier; a key exists only while at least one registration is
    /// active.
    /// </summary>
    private readonly IDictionary<uint, MonitoringInfo> _monitoredProcData = new Dictionary<uint, MonitoringInfo>();
    /// <summary>
    /// Callers per identifier. A list can outlive its counter entry, because RemoveAfterError
    /// removes only from _monitoredProcData.
    /// </summary>
    private readonly IDictionary<uint, ICollection<CallerInfo>> _knownSourceList = new Dictionary<uint, ICollection<CallerInfo>>();
    private readonly CallerInfoComparer _comparer = new CallerInfoComparer();

    /// <summary>Creates a new <see cref="DataObjectMonitorService"/> instance. <C>deviceService</C> shouldn't be null.</summary>
    /// <param name="deviceService"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public DataObjectMonitorService([NotNull] IDeviceService deviceService)
    {
      // The property stays settable, so MonitorDataOn still checks for null and then returns 0.
      if (deviceService == null)
        throw new ArgumentNullException(nameof(deviceService));

      DeviceService = deviceService;
    }

    /// <inheritdoc />
    public event EventHandler Suspending;

    /// <inheritdoc />
    public event EventHandler Resuming;

    /// <summary>Indicates if the monitoring service shoud freeze</summary>
    protected bool Suspended { get; set; }

    /// <inheritdoc />
    public IDeviceService DeviceService { get; set; }

    /// <summary>Throws <see cref="Resuming"/> event</summary>
    public void InvokeResuming()
    {
      Resuming?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Throws <see cref="Suspending"/> event</summary>
    public void InvokeSuspending()
    {
      Suspending?.Invoke(this, EventArgs.Empty);
    }

    /// <inheritdoc />
    public void Clear()
    {
      _monitoredProcData.Clear();
      _knownSourceList.Clear();
      // Lowers the flag without raising Resuming or contacting the device.
      Suspended = false;
    }

    /// <inheritdoc />
    public async void ResumeMonitoring()
    {
      if (Suspended == false)
         return;

      // Handlers run while Suspended is still true.
      InvokeResuming();

      Suspended = false;
      await StartMonitoring();
    }

    private async Task StartMonitoring()
    {
      // Copies the keys because an await can let another caller change the dictionary; the
      // ContainsKey check then skips identifiers removed meanwhile.
      var dataIds = _monitoredProcData.Keys.ToList();

      foreach (uint procDataId in dataIds)
        if (_monitoredProcData.ContainsKey(procDataId))
          await DeviceService.StartMonitoringAsync($"PZD_{procDataId}", DataObjectType.Parameter);
    }

    /// <inheritdoc />
    public void SuspendMonitoring()
    {
      if (Suspended == true)
         return;

      InvokeSuspending();

      Suspended = true;
      StopMonitoring();
    }

    private void StopMonitoring()
    {
      var dataIds = _monitoredProcData.Keys;

      // Stop requests are not awaited.
      foreach (uint procDataId in dataIds)
        DeviceService.StopMonitoringAsync($"PZD_{procDataId}", DataObjectType.Parameter);
    }

    /// <summary>Removes the monitored process data after an error.</summary>
    /// <param name="procDataId">The proc data identifier.</param>
    protected void RemoveAfterError(uint procDataId)
    {
      if (_monitoredProcData.Keys.Contains(procDataId) == false)
        return;

      // Callers stay in _knownSourceList, so the next MonitorDataOn for this identifier takes the
      // first-registration path, reuses that list and restarts monitoring with a count of 1.
      _monitoredProcData.Remove(procDataId);
    }

    /// <inheritdoc />
    public async Task<uint> MonitorDataOn(uint dataObjectId, object source, bool readIfAlreadyMonitored = true)
    {
      if (DeviceService == null)
        return 0;

      if (_monitoredProcData.Keys.Contains(dataObjectId))
      {
        var newCaller = new CallerInfo { Id = source, NumberOfCalls = 1 };
        var callerList = _knownSourceList[dataObjectId];

        if (callerList.Contains(newCaller, _comparer) == false)
        {
          callerList.Add(newCaller);
        }
        else
        {
          // Matches the caller by reference equality on Id, while Contains uses _comparer. If no
          // element matches, no per-caller count changes.
          var caller = callerList.SingleOrDefault(x => x.Id == source);
          if (caller != null)
             caller.NumberOfCalls += 1;
        }

        // Always read a data the first time a caller wants to monitor it.
        // This is to ensure that the caller receives a value even if the device isn't switched on
        if (readIfAlreadyMonitored && (Suspended == false))
          await DeviceService.ReadDataObjectAsync($"PZD_{dataObjectId}", DataObjectType.Parameter);

        // Returns the new total. For example, a second registration of id 7 raises the count from
        // 1 to 2 and returns 2.
        _monitoredProcData[dataObjectId].NumberOfMonitorings += 1;
      }
      else
      {
        // This list may already exist after RemoveAfterError. A caller found there keeps its old
        // NumberOfCalls.
        if (_knownSourceList.Keys.Contains(dataObjectId) == false)
        {
          _knownSourceList.Add(dataObjectId, new List<CallerInfo> { new CallerInfo { Id = source, NumberOfCalls = 1 } });
        }
        else
        {
          var newCaller = new CallerInfo { Id = source, NumberOfCalls = 1 };
          var callerList = _knownSourceList[dataObjectId];

          if (callerList.Contains(newCaller, _comparer) == false)
            callerList.Add(newCaller);
        }

        _monitoredProcData.Add(dataObjectId, new MonitoringInfo(1));

        // There shall be no monitoring starts when the monitoring service is suspended
        // The ResumeMonitoring() function will activate all needed monitorings when the service runs again
        if (Suspended == false)
        {
          await DeviceService.StartMonitoringAsync($"PZD_{dataObjectId}", DataObjectType.Parameter);
        }

        // A first registration returns the identifier itself, for example 7, instead of a count.
        return dataObjectId;
      }

      return _monitoredProcData[dataObjectId].NumberOfMonitorings;
    }

    /// <inheritdoc />
    public async Task<uint> MonitorDataOff(uint dataObjectId, object source)
    {
      if (_monitoredProcData.Keys.Contains(dataObjectId) == false)
        return 0;

      // With one registration left, any caller the comparer finds clears the whole caller list,
      // stops monitoring and removes the entry. The method then returns the identifier.
      if (_monitoredProcData[dataObjectId].NumberOfMonitorings == 1)
      {
        var newCaller = new CallerInfo { Id = source, NumberOfCalls = 1 };

        if (_knownSourceList[dataObjectId].Contains(newCaller, _comparer) == false)
          return 0;

        _knownSourceList[dataObjectId].Clear();

        // There shall be no monitoring stop when the monitoring service is suspended
        if (Suspended == false)
          await DeviceService.StopMonitoringAsync($"PZD_{dataObjectId}", DataObjectType.Parameter);

        _monitoredProcData.Remove(dataObjectId);
      }
      else if (_monitoredProcData[dataObjectId].NumberOfMonitorings > 1)
      {
        var newCaller = new CallerInfo { Id = source, NumberOfCalls = 1 };
        var callerList = _knownSourceList[dataObjectId];

        // Unknown callers change nothing and get 0.
        if (callerList.Contains(newCaller, _comparer) == false)
           return 0;

        var caller = callerList.SingleOrDefault(x => x.Id == source);

        // For example, a caller with two calls on id 7 (total 3) drops to one call, and the method
        // returns 2.
        if (caller != null && caller.NumberOfCalls > 1)
        {
          caller.NumberOfCalls -= 1;
        }
        else if (caller != null && caller.NumberOfCalls == 1)
        {
          callerList.Remove(caller);
        }

        _monitoredProcData[dataObjectId].NumberOfMonitorings -= 1;

        return _monitoredProcData[dataObjectId].NumberOfMonitorings;
      }

      // Also reached when the count is 0, which removes nothing.
      return dataObjectId;
    }

    /// <inheritdoc />
    public async Task<uint> MonitorDataOn(string dataObjectId, object source, bool readIfAlreadyMonitored = true)
    {
      const int length = 4; //PZD_ or PID_

      // Drops the four-character prefix, so "PZD_12" gives 12. Shorter input throws from Remove,
      // and non-numeric input throws from uint.Parse. The device request is always made under
      // "PZD_", whichever prefix came in.
      var id = uint.Parse(dataObjectId.Remove(0, length));

      return await MonitorDataOn(id, source, readIfAlreadyMonitored);
    }

    /// <inheritdoc />
    public async Task<uint> MonitorDataOff(string dataObjectId, object source)
    {
      const int length = 4; //PZD_ or PID_

      // Parsed the same way as in the MonitorDataOn overload, so "PID_5" unregisters identifier 5.
      var id = uint.Parse(dataObjectId.Remove(0, length));

      return await MonitorDataOff(id, source);
    }
  }
}
