using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base
{
  /// <summary>
  /// Represents the base class for fieldbus adapters.
  /// </summary>
  public abstract class AdapterBase : IAdapter
  {

    #region Properties

    /// <summary>
    /// Gets or sets the timeout value for device discovery in milliseconds.
    /// </summary>
    /// <remarks>
    /// The default value is 2000 milliseconds.
    /// </remarks>
    public int DiscoveryTimeout { get; set; } = 2000;

    /// <summary>
    /// Gets or sets a value indicating whether to enable the last operation mode after discovery.
    /// </summary>
    /// <value>
    /// <c>true</c> if the last operation mode is enabled after discovery; otherwise, <c>false</c>.
    /// </value>
    public bool EnableAfterDiscoveryLastOperationMode { get; set; } = true;

    /// <summary>
    /// Gets the list of discovered device addresses.
    /// </summary>
    public List<string> DiscoveryAddresses { get; protected set; } = new List<string>();

    /// <summary>
    /// Gets or sets the unique identifier of the adapter.
    /// </summary>
    public int Id { get; internal set; }

    /// <summary>
    /// Gets or sets the fieldbus for the adapter.
    /// </summary>
    public IFieldbus Fieldbus { get; set; }

    /// <summary>
    /// Gets or sets the name of the adapter.
    /// </summary>
    public string Name
    {
      get { return _name; }
      set
      {
        _name = value;
        if (Settings != null)
        {
          // Settings must be assigned before Name for the prefix to be applied; setting Name first
          // leaves Settings untouched.
          Settings.NamedPrefix = value + "_";
          Settings.UseNamedPrefix = true;
        }
      }
    }

    /// <summary>
    /// Gets or sets the description of the adapter.
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Gets or sets the list of discovered devices.
    /// </summary>
    public List<IDevice> Devices { get; protected set; }

    /// <summary>
    /// Gets a value indicating whether the adapter is currently discovering devices.
    /// </summary>
    public bool IsDiscovering { get; protected set; }

    /// <summary>
    /// Gets or sets a value indicating whether the adapter is available.
    /// </summary>
    public bool IsAvailable { get; set; }

    /// <summary>
    /// Gets a value indicating whether the adapter is valid.
    /// </summary>
    public virtual bool IsValid { get { return IsAvailable; } }

    /// <summary>
    /// Gets or sets a value indicating whether to enable discovery stop by the first discovered device.
    /// </summary>
    public bool EnableDiscoveryStopByFirstDevice { get; set; }

    /// <summary>
    /// Gets or sets the adapter settings.
    /// </summary>
    public AdapterSettings Settings { get; set; }

    /// <summary>
    /// Gets or sets the discovery exception, if any.
    /// </summary>
    public FieldbusException DiscoveryException { get; protected set; }

    /// <summary>
    /// True once stopped by this adapter or once the caller's or internal token is cancelled.
    /// </summary>
    protected bool DiscoveryIsCanceled { get { return IsDiscoveryStopped || DiscoveryCancellationToken.IsCancellationRequested; } }

    /// <summary>
    /// Gets or sets the dictionary of active results.
    /// </summary>
    protected ConcurrentDictionary<string, Result> ActiveResults { get; set; } = new ConcurrentDictionary<string, Result>();
    #endregion

    #region Properties (internal)
    /// <summary>
    /// Event raised when a device is discovered during the discovery process.
    /// </summary>
    public event EventHandler<FieldbusMessageEventArgs> DiscoveryDeviceEvent;

    /// <summary>
    /// Event raised when the device discovery process is finished.
    /// </summary>
    public event EventHandler<FieldbusErrorEventArgs> DiscoveryFinishedEvent;

    /// <summary>
    /// Event can be subscribed to be notified when a transmission is finished.
    /// </summary>
    public event EventHandler TransmissionFinishedEvent;
    #endregion

    #region Fields
    private string _name;
    /// <summary>
    /// Set only when the background discovery task has fully finished, including the optional
    /// reading afterwards.
    /// </summary>
    internal ManualResetEvent DiscoveryFinishedResetEvent = new ManualResetEvent(false);

    /// <summary>
    /// Indicates whether the discovery has been stopped.
    /// </summary>
    protected bool IsDiscoveryStopped;

    /// <summary>
    /// The token associated with the discovery process.
    /// </summary>
    protected CancellationToken DiscoveryCancellationToken;

    /// <summary>
    /// Defines the maximum number of devices to be discovered.
    /// </summary>
    protected int MaxDiscoveredDevices;
    #endregion

    #region Init
    /// <summary>
    /// Shared across all adapters without locking, so each instance normally gets the next number.
    /// </summary>
    private static int _idCounter;
    private object _devicesLock = new object();

    protected CancellationTokenSource _discoveryCancellationSource;
    private bool _avoidReadingDeviceAfterDiscovery;

    /// <summary>
    /// Initializes a new instance of the <see cref="AdapterBase"/> class.
    /// </summary>
    public AdapterBase()
    {
      Init();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AdapterBase"/> class.
    /// </summary>
    /// <param name="parent">The parent fieldbus.</param>
    public AdapterBase(IFieldbus parent)
    {
      Fieldbus = parent;
      Init();
    }

    private void Init()
    {
      // handle
      Id = ++_idCounter;

      // collection of all devices
      Devices = new List<IDevice>();
      IsAvailable = true;
    }
    #endregion

    #region Device Discovery

    /// <summary>
    /// Discovers devices asynchronously.
    /// </summary>
    /// <param name="freeRun">Indicates whether to continue discovering devices indefinitely.</param>
    /// <param name="token">The cancellation token.</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    public virtual async Task<Result> DiscoverDevicesAsync(bool freeRun = false, CancellationToken? token = null)
    {
      // Polls until the background discovery finishes or reports an error, turning the outcome
      // into a Result.
      return await ExecuteAsync.Call(Fieldbus, () =>
      {
        var result = new Result(Fieldbus);

        FieldbusException ex = null;

        try
        {
          // discovery could be running, but no completion were not catched
          DiscoveryException = null;

          if (!StartDeviceDiscovery(freeRun, token))
            throw new FieldbusException(ErrorId.FuncError, "Starting Device Discovery not possible");

          // Blocks the worker thread in 200 ms steps; with freeRun this waits until discovery is
          // stopped or cancelled.
          while (DiscoveryException == null && IsDiscovering)
            System.Threading.Thread.Sleep(200); //locked until discovery has finished

          ex = DiscoveryException;
        }
        catch (FieldbusException ex1)
        {
          ex = ex1;
        }
        catch (Exception ex1)
        {
          ex = new FieldbusException(ex1);
        }

        result.AddError(ex);

        return result;
      });
    }

    /// <summary>
    /// Start the process of discovering devices.
    /// </summary>
    /// <param name="freeRun">Determines if the discovery should continue indefinitely.</param>
    /// <param name="token">Cancellation token to stop the discovery process.</param>
    /// <returns>True if the discovery process started successfully, false otherwise.</returns>
    public virtual bool StartDeviceDiscovery(bool freeRun = false, CancellationToken? token = null)
    {
      // Returns true without starting anything if discovery is already running, so callers cannot
      // start a second loop.
      if (!IsValid)
        return false;
      if (IsDiscovering)
        return true;

      IsDiscovering = true;
      IsDiscoveryStopped = false;
      _avoidReadingDeviceAfterDiscovery = false;
      _isSecondPartStarted = false;
      DiscoveryFinishedResetEvent.Reset();

      // A caller token is used as is; otherwise an internal source is made so StopDeviceDiscovery
      // can cancel it.
      if (token is not null && token != CancellationToken.None)
        DiscoveryCancellationToken = token.Value;
      else
      {
        _discoveryCancellationSource = new CancellationTokenSource();
        DiscoveryCancellationToken = _discoveryCancellationSource.Token;
      }

      Task.Run(async () =>
      {
        FieldbusException ex = null;
        int cntFreeRun = 0;

        try
        {
          DebugWriteLine("Discovering startet " + (freeRun ? "endless (free-run)" : string.Format("for max. {0} milliseconds.", DiscoveryTimeout)) + " ...");
          DebugWriteLine(string.Format("Discovering number of Addresses: {0}", DiscoveryAddresses.Count));

          // The loop body always ends with break, so it runs at most one pass; repetition comes
          // from the enumerator in free-run mode.
          while (!IsDiscoveryStopped && !DiscoveryCancellationToken.IsCancellationRequested)
          {
            // Flags are reset on a copy so devices not reported again in this pass can be marked
            // as lost.
            var olddevs = GetDevices();
            var oldDevsCopy = olddevs.ToList();
            foreach (var device in oldDevsCopy)
            {
              var dev = (DeviceBase)device;
              dev.IsFoundByDiscovery = false;
              dev.IsNewDiscovered = false;
            }

            foreach (IDevice foundDevice in InternDiscoverDevices(freeRun))
            {
              // A null item marks the end of a discovery cycle: devices not seen are flagged
              // undiscovered, and flags are reset for the next cycle.
              if (foundDevice == null)
              {
                if (freeRun)
                  DebugWriteLine(string.Format("Discovery free-run count = {0}", ++cntFreeRun));

                foreach (var device in oldDevsCopy)
                  if (!((DeviceBase)device).IsFoundByDiscovery)
                  {
                    ((DeviceBase)device).IsDiscovered = false;
                    InvokeDiscoveryDeviceEvent(device, cntFreeRun);
                  }

                olddevs = GetDevices();
                oldDevsCopy = olddevs.ToList();
                foreach (var device in oldDevsCopy)
                {
                  var dev = (DeviceBase)device;
                  dev.IsFoundByDiscovery = false;
                  dev.IsNewDiscovered = false;
                }

                InvokeDiscoveryDeviceEvent(null, cntFreeRun); //new cycle

                // Cancellation during this delay throws TaskCanceledException, which ends
                // discovery without an error.
                await Task.Delay(500, DiscoveryCancellationToken);
              }
              else
              {
                // patch for IsDiscovered property!
                var device = GetDevice(foundDevice.Address);
                if (device == null)
                {
                  device = foundDevice;
                  ((DeviceBase)device).IsNewDiscovered = true;

                  // A new device is added to the list only if the adapter marked it as found.
                  if (((DeviceBase)device).IsFoundByDiscovery)
                    AddDevice(device);
                }
                else
                  ((DeviceBase)device).IsFoundByDiscovery = ((DeviceBase)foundDevice).IsFoundByDiscovery;

                ((DeviceBase)device).IsDiscovered = ((DeviceBase)foundDevice).IsFoundByDiscovery;

                InvokeDiscoveryDeviceEvent(device, cntFreeRun);
              }
            }

            break;
          }
        }
        catch (TaskCanceledException)
        {
          DebugWriteLine("Discovery canceled by application");
        }
        catch (FieldbusException fieldbusException)
        {
          DebugWriteLine("Exception: " + fieldbusException.Message);

          ex = fieldbusException;
        }
        catch (Exception exception)
        {
          DebugWriteLine("Exception: " + exception.Message);

          ex = new FieldbusException(exception, ErrorId.FuncError, exception.Message);
        }

        // From here a stop request cancels only the per-device reading that follows, not a running
        // discovery.
        _isSecondPartStarted = true;
        _isSecondPartCanceled = false;

        if (ex == null)
        {
          // Reading after discovery is skipped on any error and when a stop asked to avoid it.
          if (Fieldbus.EnableAutoGetDeviceDescription || Fieldbus.EnableAutoReadDeviceValues)
          {
            if (!_avoidReadingDeviceAfterDiscovery)
            {
              if (Fieldbus.EnableAutoReadDeviceValues)
                DebugWriteLine("Reading Device Values after Discovery for every device");
              if (Fieldbus.EnableAutoGetDeviceDescription)
                DebugWriteLine("Get DeviceDescriptions after Discovery for every device");

              var olddevs = Devices.ToList();
              cntFreeRun = 0;
              foreach (var device in olddevs)
              {
                if (device.IsDiscovered)
                {
                  if (_isSecondPartCanceled) break;
                  InvokeDiscoveryDeviceEvent(device, ++cntFreeRun, string.Format("  (Init: {0})", cntFreeRun));
                  try
                  {
                    // Reading values takes priority; descriptions are fetched only when value
                    // reading is off or the address does not match.
                    if (Fieldbus.EnableAutoReadDeviceValues && !device.AddressDoesNotMatch)
                      await ((DeviceBase)device).InternReadDeviceValuesAsync(new Result(this));
                    else if (Fieldbus.EnableAutoGetDeviceDescription)
                    {
                      if (!device.AddressDoesNotMatch)
                        await ((DeviceBase)device).InternReadImportantDataObjects();
                      ((DeviceBase)device).GetDeviceDescription();
                    }
                  }
                  catch (Exception) { }
                }
              }
            }
          }
        }

        // DiscoveryException is set before IsDiscovering is cleared, so the polling loop sees the
        // final error.
        DiscoveryException = ex;
        IsDiscovering = false;
        InvokeDiscoveryFinished(ex);
      });

      return true;
    }

    private bool _isSecondPartStarted;
    private bool _isSecondPartCanceled;

    /// <summary>
    /// Discovers the available devices.
    /// </summary>
    /// <param name="freeRun">Indicates whether to continuously discover devices.</param>
    /// <returns>An enumerable collection of discovered devices.</returns>
    protected abstract IEnumerable<IDevice> InternDiscoverDevices(bool freeRun = false);

    /// <summary>
    /// Stop the current device discovery process.
    /// </summary>
    public virtual void StopDeviceDiscovery()
    {
      IsDiscoveryStopped = true;
      _discoveryCancellationSource?.Cancel();

      if (_isSecondPartStarted)
        _isSecondPartCanceled = true;
    }

    /// <summary>
    /// Waits up to 2 s for the background task to signal completion and only logs if it does not.
    /// </summary>
    internal void StopDeviceDiscovery(bool avoidReadingDeviceValues)
    {
      _avoidReadingDeviceAfterDiscovery = avoidReadingDeviceValues;
      StopDeviceDiscovery();

      if (!DiscoveryFinishedResetEvent.WaitOne(2000))
        Logger.WriteError(this, ErrorId.UnexpectedCase, "Discovery has not stopped in time");
    }

    #endregion

    #region Devices
    /// <summary>
    /// Clears the list of discovered devices.
    /// </summary>
    public virtual void ClearDevices()
    {
      lock (_devicesLock)
        Devices.Clear();
    }

    /// <summary>
    /// Returns all discovered devices.
    /// </summary>
    public virtual List<IDevice> GetDevices()
    {
      // Returns a copy taken under the lock, so callers can enumerate while discovery adds
      // devices.
      lock (_devicesLock)
        return Devices.GetRange(0, Devices.Count);
    }
    /// <summary>
    /// Retrieves a device by its address.
    /// </summary>
    /// <param name="address">The address of the device to retrieve.</param>
    /// <returns>The device with the specified address, or null if no device is found.</returns>
    public virtual IDevice GetDevice(string address)
    {
      lock (_devicesLock)
        return Devices.FirstOrDefault(x => x.Address.Equals(address));
    }

    protected virtual void AddDevice(IDevice device)
    {
      lock (_devicesLock)
        Devices.Add(device);
    }
    #endregion

    #region IDispose Members

    /// <summary>
    /// Disposes the base object.
    /// </summary>
    public virtual void Dispose()
    {
      // Enumerates Devices without the lock, so discovery must not be running during disposal.
      foreach (var dev in Devices)
        dev.Dispose();

      Devices.Clear();

      TransmissionFinishedEvent = null;

      // Wakes the request loop so it can re-check devices and stop.
      _ResultEvent.Set();

      DebugWriteLine("Adapter disposed: " + Name + ", " + Description);
    }

    #endregion

    #region Helper
    internal void DebugWriteLine(string msg, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMethod = "")
    {
      Logger.WriteInfo(Fieldbus, msg, callerPath, callerMethod);
    }

    #endregion

    #region Request Handle

    private object TaskLock = new object();
    private ManualResetEventSlim _ResultEvent = new ManualResetEventSlim(false);
    private bool _isTaskRunning;

    /// <summary>
    /// Handles the requests in the adapter.
    /// </summary>
    public void HandleRequests()
    {
      // Setting the event before the running check means a loop already running picks up the new
      // work.
      lock (TaskLock)
      {
        _ResultEvent.Set();

        if (_isTaskRunning)
          return;

        _isTaskRunning = true;
      }

      Logger.WriteInfo(Fieldbus, "Adapter-Result-Loop startet");

      Task.Run(() =>
      {
        var loopFlag = true;

        // The outer loop sleeps until signalled, then drains queues; it ends only when no device
        // is connected and no new signal arrived.
        while (loopFlag)
        {
          _ResultEvent.Wait();

          var loopFlag2 = true;

          // Reset happens before draining, so a signal raised during the drain triggers another
          // pass instead of being lost.
          _ResultEvent.Reset();

          while (loopFlag2)
          {
            loopFlag2 = false;
            loopFlag = false;

            foreach (IDevice dev in GetDevices())
            {
              if (dev is not DeviceBase device)
                continue;

              if (device.IsConnected)
              {
                loopFlag = true;

                //Request pending -> wait until we can send a new Request
                if (device.ActiveResult is not null)
                {
                  if (!device.ResultQueue.IsEmpty)
                    loopFlag2 = true; //request pending, but next exists, need to loop
                }
                else
                {
                  //Device not busy -> send
                  if (device.ResultQueue.TryDequeue(out Result result))
                    ExecuteRequest(result);

                  if (!device.ResultQueue.IsEmpty)
                    loopFlag2 = true; //request pending, but next exists, need to loop
                }
              }
            }
          }

          // The exit check and the flag clear share the lock with HandleRequests so a new request
          // cannot slip between them.
          lock (TaskLock)
          {
            if (!loopFlag && !_ResultEvent.IsSet)
            {
              _isTaskRunning = false;
              break;
            }
          }
        }

        Logger.WriteInfo(Fieldbus, "Adapter-Result-Loop stopped");
      });
    }

    /// <summary>
    /// Executes a request.
    /// </summary>
    /// <param name="result">The result object representing the request.</param>
    internal void ExecuteRequest(Result result)
    {
      // Cancelled requests and requests without a device are dropped without being finished.
      if (result.IsCanceled) return;
      if (!result.GetDevice(out var device)) return;          // Is ResultObj not bound to device?

      device.ActiveResult = result;
      result.IsActive = true;
      // TryAdd keeps the first entry if the address already has one.
      ActiveResults.TryAdd(device.Address, result);

      Task.Run(async () =>
      {
        result.GetDevice(out DeviceBase _);

        try
        {
          await result.RequestFunction(result);
        }
        catch (Exception ex)
        {
          result.AddError(ex);
        }
        FinishRequest(result);
      });
    }

    /// <summary>
    /// Finishes the execution of a task.
    /// </summary>
    /// <param name="result">The result of the task.</param>
    internal void FinishRequest(Result result)
    {
      // Clearing ActiveResult here lets the request loop send the next queued request for this
      // device.
      if (!result.GetDevice(out var device)) return;      // Is ResultObj not bound to device?

      ActiveResults.TryRemove(device.Address, out var _);

      device.ActiveResult = null;
      result.IsActive = false;
      result.EndTime = DateTime.Now;
      result.IsFinished = true;
      // The result is passed as the event sender.
      TransmissionFinishedEvent?.Invoke(result, EventArgs.Empty);
    }
    private void DemoWrite(Result result)
    {
      DemoRead(result);
    }

    private void DemoRead(Result result)
    {
      Task.Run(async () =>
      {
        for (int i = 0; i < 5; i++)
        {
          await Task.Delay(1000);
          Logger.WriteInfo(result.DeviceOrFieldbus, string.Format("Loop {0}: {1}", i, result.RequestData));
        }

        result.ResponseData = result.RequestData; //echo
        FinishRequest(result);
      });
    }

    #endregion

    #region Private Methods
    private void InvokeDiscoveryDeviceEvent(IDevice device, int value = 0, string message = "")
    {
      if (device != null)
        DebugWriteLine(string.Format("Discovery ({0}.): {1}, Addr = {2}, id = {3}, identified = {4}, new / discovered = {5} / {6}",
          value,
          device.Name, device.Address, device.IdentCode, device.IsIdentified, device.IsNewDiscovered, device.IsDiscovered));
      else
        DebugWriteLine(string.Format("Discovery ({0}.): ", value));

      DiscoveryDeviceEvent?.Invoke(this, new FieldbusMessageEventArgs(device, value, message));
    }

    private void InvokeDiscoveryFinished(FieldbusException ex = null)
    {
      DebugWriteLine("Discovering finished" + (ex == null ? "" : " with error"));
      // The wait handle is set before the event handlers run, so StopDeviceDiscovery can return
      // without waiting for them.
      DiscoveryFinishedResetEvent.Set();
      DiscoveryFinishedEvent?.Invoke(this, new FieldbusErrorEventArgs(ex));
    }
    #endregion
  }
}
