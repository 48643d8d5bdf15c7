/*
 * Records process data values that a connected device pushes unrequested while logging is active,
 * and tracks the time span covered by the recording. A start call marks the chosen data objects as
 * monitored on the device and fixes MinDate. Each pushed value is moved onto the dispatcher of the
 * constructing thread, checked, stored on its data object and, if the user setting asks for it,
 * written as a semicolon-separated line to the log file. A repeating timer moves MaxDate forward
 * to the current time so listeners can extend their time axis. Logging ends through an explicit
 * stop or when the device reports it is no longer connected; either way monitoring is switched off
 * for every subscribed object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Threading;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Journal;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using Device=Alrinia.FX.App.CDT2.Ui.Device;
using PreciseDateTime = Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper.PreciseDateTime;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Logger
{
    public class LoggerService : ILoggerService
    {
        public const int Timeout = 5000;
        private readonly ILogFileService _logFileService;
        private readonly CDT2Settings _settings;
        private readonly JournalViewModel _journalViewModel;
        private readonly Timer _timer;
        /// <summary>
        /// Start and end of the logged span; both stay null until logging starts or after
        /// ResetMinMaxDate.
        /// </summary>
        private DateTime? _minDate;
        private DateTime? _maxDate;
        /// <summary>
        /// Dispatcher of the thread that built the service; timer ticks and device callbacks arrive
        /// on other threads and are marshalled here before touching data objects or dates.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        public const int DefaultInterval = 500;
        /// <summary>
        /// Data objects currently monitored; a pushed value whose data object ID matches none of
        /// these is dropped.
        /// </summary>
        private readonly List<UiDataObject> _subscribedDataObjects;
        private PhysicalDeviceViewModel _physicalDeviceViewModel;

        public event EventHandler MinDateChanged;
        public event EventHandler MaxDateChanged;
        public event EventHandler LoggingStarted;
        public event EventHandler LoggingStopped;
        public event EventHandler LoggingInterrupted;

        public LoggerService(
            ILogFileService logFileService,
            CDT2Settings settings,
            JournalViewModel journalViewModel
        )
        {
            // Must run on the UI thread for later BeginInvoke calls to reach the UI.
            _dispatcher = Dispatcher.CurrentDispatcher;

            _logFileService = logFileService;
            _settings = settings;
            _journalViewModel = journalViewModel;

            _subscribedDataObjects = new List<UiDataObject>();

            // AutoReset keeps the timer ticking every interval until it is stopped, 500 ms unless
            // SetTimerInterval changes it.
            _timer = new Timer
            {
                Interval = DefaultInterval, AutoReset = true
            };
            _timer.Elapsed += TimerOnElapsed;
        }

        public PhysicalDeviceViewModel PhysicalDeviceViewModel
        {
            get { return _physicalDeviceViewModel; }
            set
            {
                // Reassigning the same device would otherwise detach and reattach, which is
                // harmless, but skipping also avoids needless churn; a different device always
                // gets its handlers moved.
                if (ReferenceEquals(_physicalDeviceViewModel, value))
                {
                    return;
                }

                // Handlers follow the device: detached from the old one, attached to the new one.
                DetachDevice();
                _physicalDeviceViewModel = value;
                if (_physicalDeviceViewModel != null)
                {
                    _physicalDeviceViewModel.PropertyChanged += PhysicalDeviceViewModelOnPropertyChanged;
                    // The protocol handler is attached to the service present at assignment time;
                    // a device without a service only gets the connection watch.
                    if (_physicalDeviceViewModel.RenlanixService != null)
                    {
                        _physicalDeviceViewModel.RenlanixService.UnrequestedProtocolReceived += RenlanixServiceOnUnrequestedProtocolReceived;
                    }
                }
            }
        }

        /// <summary>
        /// Removes both handlers from the current device; with no device assigned there is nothing
        /// to undo.
        /// </summary>
        private void DetachDevice()
        {
            if (_physicalDeviceViewModel == null)
            {
                return;
            }

            _physicalDeviceViewModel.PropertyChanged -= PhysicalDeviceViewModelOnPropertyChanged;
            if (_physicalDeviceViewModel.RenlanixService != null)
            {
                _physicalDeviceViewModel.RenlanixService.UnrequestedProtocolReceived -= RenlanixServiceOnUnrequestedProtocolReceived;
            }
        }

        /// <summary>
        /// Stops the timer and detaches from the device at once, without waiting for monitoring to
        /// be switched off.
        /// </summary>
        public void Dispose()
        {
            _timer.Elapsed -= TimerOnElapsed;
            _timer.Stop();
            _timer.Dispose();
            DetachDevice();
            _subscribedDataObjects.Clear();
        }

        /// <summary>
        /// Event of an new protocol that was not requested.
        /// </summary>
        private void RenlanixServiceOnUnrequestedProtocolReceived(object sender, ServiceEventArgs e)
        {
            // skip if logging is not active
            if (!IsLoggingActive)
            {
                return;
            }

            // skip if error
            if (e.Error)
            {
                return;
            }

            // An event without an error flag is expected to carry a protocol, so a missing one is
            // treated as an invalid state and thrown on the raising thread.
            if (e.Protocol == null)
            {
                throw new InvalidOperationException("e.Protocol is null");
            }

            // skip if no data object
            if (e.Protocol.DataObject == null)
            {
                return;
            }
            
            // Queued rather than invoked synchronously so the device thread is not blocked; the
            // lambda reads e.Protocol later, on the dispatcher thread.
            _dispatcher.BeginInvoke(
                new Action(
                    () => AddDataPoint(
                        e.Protocol.ResponseTime,
                        e.Protocol.DataObject.ID,
                        e.Protocol.ResponseValue,
                        e.Protocol.ResponseStatus
                    )
                )
            );
        }

        /// <summary>
        /// Declared async void because it is an event handler, so an exception from
        /// StopLoggingAsync is not returned to whoever raised PropertyChanged.
        /// </summary>
        private async void PhysicalDeviceViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(nameof(_physicalDeviceViewModel.IsConnected)) == false)
            {
                return;
            }

            if (!IsLoggingActive)
            {
                return;
            }

            // Only a change to disconnected ends the recording; reconnecting while logging does
            // nothing here.
            if (_physicalDeviceViewModel.IsConnected)
            {
                return;
            }

            await StopLoggingAsync();
            InvokeLoggingInterrupted();
        }

        /// <summary>
        /// Add a new data point..
        /// </summary>
        private void AddDataPoint(DateTime timeStamp, string objectId, string value, byte? responseStatus = null)
        {
            // SingleOrDefault throws if two subscribed objects share the same ID, and returns null
            // for values of objects that are not subscribed.
            var dataObject = _subscribedDataObjects.SingleOrDefault(s => s.DataObject.ID == objectId);

            if (dataObject == null)
            {
                return;
            }

            bool? status = null;
            byte? detailedStatus = null;
            // Only IODIN and IODOUT objects carry a bus status byte; every other type is marked
            // with status true and no detailed status, whatever responseStatus holds.
            if (dataObject.DataObjectType == DataObjectType.IODIN || dataObject.DataObjectType == DataObjectType.IODOUT)
            {
                if (responseStatus.HasValue)
                {
                    // Status is true when the top bit is set: 0x85 (133) gives true, 0x7F (127)
                    // gives false; the raw byte is kept as detailed status.
                    status = responseStatus > 127;
                    detailedStatus = responseStatus;
                }
            }
            else
            {
                status = true;
            }

            // break if logging is no longer active
            if (IsLoggingStopping || !IsLoggingActive)
            {
                return;
            }

            // Cheeck the value
            dataObject.DataObject.ValueAbstract.CheckValueString(value, out var valueIsValid, out var isValid);
            // A value string that cannot be read at all is reported as an error and discarded,
            // while a readable but invalid value is only warned about below and still stored.
            if (!valueIsValid)
            {
                _journalViewModel.Items.AddError(SoftwareTexts.T_LoggerService_PdmInvalidValueReceived + " " + dataObject.DataObject.ID + ": " + value);
                return;
            }

            var dataPoint = new DataPoint(dataObject.DataObject)
            {
                Status = status,
                Timestamp = timeStamp,
                DetailedStatus = detailedStatus,
                ValueString = value,
                IsValidValue = isValid
            };

            if (!dataPoint.IsValidValue)
            {
                _journalViewModel.Items.AddWarning(SoftwareTexts.T_LoggerService_PdmInvalidValueReceived + " " + dataObject.DataObject.ID + ": " + value);
            }

            // break if logging is no longer running
            if (IsLoggingStopping || !IsLoggingActive)
            {
                return;
            }

            dataObject.AddDataPoint(dataPoint);

            // Create Log file if setting is set
            if (_settings.UserSettings.ProcessDataMonitorCreateAutoLogFile)
            {
                // The log line uses an identifier built from type and ID rather than the raw ID.
                var identifier = DataObjectHelper.Create(dataObject.DataObjectType, dataObject.DataObjectId).Identifier;
                var logString = GetDataPointLog(identifier, dataPoint);
                _logFileService.Log(logString);
            }
        }

        /// <summary>
        /// Stops the timer around the change and restarts it only if it was running, so calling
        /// this while idle does not start ticking.
        /// </summary>
        public void SetTimerInterval(int intervalInMs)
        {
            bool wasRunning = false;
            
            if (_timer.Enabled)
            {
                _timer.Stop();
                wasRunning = true;
            }
            
            _timer.Interval = intervalInMs;
            
            if (wasRunning)
            {
                _timer.Start();
            }
        }

        public int GetTimerInterval()
        {
            // Interval is a double; values set through SetTimerInterval are whole numbers, so the
            // conversion returns them unchanged.
            return Convert.ToInt32(_timer.Interval);
        }
        
        
        /// <summary>
        /// Runs on a thread-pool thread; MaxDate is set on the dispatcher so MaxDateChanged fires
        /// there.
        /// </summary>
        private void TimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            _dispatcher.BeginInvoke(
                new Action(
                    () =>
                    {
                        MaxDate = PreciseDateTime.Now;
                    }
                )
            );
        }

        /// <summary>
        /// Builds one log line: identifier; local timestamp with milliseconds; Unix time in ms;
        /// value; validity; status; status byte in hex; with a trailing semicolon. For a detailed
        /// status of 133 the last two fields are True and 0x85; for non-IO objects the hex field is
        /// empty and status is True.
        /// </summary>
        public static string GetDataPointLog(string dataObjectIdentifier, DataPoint dataPoint)
        {
            var dataBus = string.Empty;
            var dataBusHex = string.Empty;

            if (dataPoint.Status.HasValue)
            {
                dataBus = dataPoint.Status.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (dataPoint.DetailedStatus.HasValue)
            {
                dataBusHex = string.Format("0x{0:X2}", dataPoint.DetailedStatus.Value);
            }

            var isValid = dataPoint.IsValidValue.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // Casting to DateTimeOffset treats a Local or Unspecified timestamp as local time, so
            // the Unix milliseconds depend on the machine time zone for such values.
            return
                $"{dataObjectIdentifier};{dataPoint.Timestamp:yyyy-MM-dd HH:mm:ss.fff};{((DateTimeOffset)dataPoint.Timestamp).ToUnixTimeMilliseconds()};{dataPoint.ValueString};{isValid};{dataBus};{dataBusHex};";
        }
        
        /// <summary>
        /// Same line layout as GetDataPointLog, but with the value as shown in the UI instead of
        /// the raw value string.
        /// </summary>
        public static string GetUiDataPointLog(string dataObjectIdentifier, DataPoint dataPoint)
        {
            var dataBus = string.Empty;
            var dataBusHex = string.Empty;

            if (dataPoint.Status.HasValue)
            {
                dataBus = dataPoint.Status.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            if (dataPoint.DetailedStatus.HasValue)
            {
                dataBusHex = string.Format("0x{0:X2}", dataPoint.DetailedStatus.Value);
            }

            var isValid = dataPoint.IsValidValue.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return
                $"{dataObjectIdentifier};{dataPoint.Timestamp:yyyy-MM-dd HH:mm:ss.fff};{((DateTimeOffset)dataPoint.Timestamp).ToUnixTimeMilliseconds()};{dataPoint.UiValueString};{isValid};{dataBus};{dataBusHex};";
        }

        #region MinMaxDate

        /// <summary>
        /// Minimum date
        /// </summary>
        public DateTime? MinDate
        {
            get { return _minDate; }
            private set
            {
                // The event fires on every assignment, even when the value is unchanged.
                _minDate = value;

                // raise event of change
                InvokeMinDateChanged();
            }
        }

        /// <summary>
        /// Maximum date
        /// </summary>			
        public DateTime? MaxDate
        {
            get { return _maxDate; }
            private set
            {
                _maxDate = value;

                // raise event of change
                InvokeMaxDateChanged();
            }
        }

        /// <summary>
        /// Resets the minimum and maximum date of the logging.
        /// </summary>
        public void ResetMinMaxDate()
        {
            // Raises one MinDateChanged and one MaxDateChanged.
            MinDate = null;
            MaxDate = null;
        }

        #endregion

        #region StartStopLogging

        public bool IsLoggingStarting { get; private set; }
        public bool IsLoggingStopping { get; private set; }

        /// <summary>
        /// The list must be non-null and non-empty and logging must not be running; each case
        /// throws before any state is changed.
        /// </summary>
        public async Task StartLoggingAsync(IList<UiDataObject> dataObjects, string serialNo, string orderNo)
        {
            if (dataObjects == null)
            {
                throw new ArgumentNullException("dataObjects");
            }
            else if (IsLoggingActive)
            {
                throw new InvalidOperationException("Logging already active");
            }
            else if (dataObjects.Any() == false)
            {
                throw new InvalidOperationException("No Dataobjects given");
            }

            // Both flags go up before the first await so a second start call or a pushed value
            // sees logging as active straight away.
            IsLoggingStarting = true;
            IsLoggingActive = true;

            // clear subscribed objects
            _subscribedDataObjects.Clear();

            // set new minDate and maxDate
            var now = PreciseDateTime.Now;
            // Min and max start equal, so the span is empty until the first timer tick moves
            // MaxDate.
            MinDate = now;
            MaxDate = now;

            try
            {
                // start timer
                _timer.Start();

                // start logging (if needed)
                if (_settings.UserSettings.ProcessDataMonitorCreateAutoLogFile)
                {
                    await _logFileService.StartLoggingAsync(serialNo, orderNo, dataObjects);
                }

                // add subscribed objects
                _subscribedDataObjects.AddRange(dataObjects);

                // Every object receives the same start time, and subscriptions are made one after
                // another; a failing subscription ends the loop and the rest are not subscribed.
                foreach (var dataObject in dataObjects)
                {
                    dataObject.MinDate = MinDate.Value;

                    // start new subscription
                    await SubscribeDataObjectAsync(dataObject);
                }
            }
            catch
            {
                // Stopping the timer and clearing both flags lets a later StartLoggingAsync pass
                // its active check before the exception is rethrown to the caller.
                _timer.Stop();
                IsLoggingStarting = false;
                IsLoggingActive = false;
                throw;
            }

            IsLoggingStarting = false;

            // Raised only after every object has been subscribed.
            InvokeLoggingStarted();
        }

        /// <summary>
        /// Adds an object to a running or idle recording; an object already in the list is ignored,
        /// so calling twice subscribes only once.
        /// </summary>
        public async Task Add(UiDataObject dataObject)
        {
            if (_subscribedDataObjects.Contains(dataObject))
            {
                return;
            }

            // MinDate has a value once any logging has started and until ResetMinMaxDate, so an
            // added object shares the recording's start time.
            if (MinDate.HasValue)
            {
                // Use the min date for all new data objects
                dataObject.MinDate = MinDate.Value;
            }

            // add to subscribed data objects
            _subscribedDataObjects.Add(dataObject);

            // start new subscription
            await SubscribeDataObjectAsync(dataObject);
        }

        /// <summary>
        /// Unsubscribes on the device before removing from the list; objects not in the list are
        /// ignored.
        /// </summary>
        public async Task Remove(UiDataObject dataObject)
        {
            if (_subscribedDataObjects.Contains(dataObject) == false)
            {
                return;
            }

            await UnsubscribeDataObjectAsync(dataObject);

            // remove from subscribed data objects
            _subscribedDataObjects.Remove(dataObject);
        }

        /// <summary>
        /// Switches monitoring on for one object; it expects a device with a service to be
        /// assigned.
        /// </summary>
        private async Task SubscribeDataObjectAsync(UiDataObject dataObject)
        {
            await _physicalDeviceViewModel.RenlanixService.WriteMonitoringAsync(
                dataObject.DataObjectId,
                dataObject.DataObjectType,
                true
            );
        }

        public async Task StopLoggingAsync()
        {
            // Set first so AddDataPoint drops values arriving while the awaits below are still
            // running.
            IsLoggingStopping = true;

            // unsubscribe from data objects
            await StopDataObjectsMonitoring();

            // stop logging
            if (_settings.UserSettings.ProcessDataMonitorCreateAutoLogFile)
            {
                await _logFileService.StopLoggingAsync();
            }

            // stop timer
            _timer.Stop();

            // set max date;
            MaxDate = PreciseDateTime.Now;

            // Active is cleared only at the very end, so StartLoggingAsync keeps rejecting a new
            // start until the stop has completed.
            IsLoggingStopping = false;
            IsLoggingActive = false;

            InvokeLoggingStopped();
        }

        private async Task StopDataObjectsMonitoring()
        {
            // A copy is iterated because Remove takes each object out of the list being walked.
            var dataObjects = _subscribedDataObjects.ToList();
            foreach (var dataObject in dataObjects)
            {
                await Remove(dataObject);
            }
        }

        private async Task UnsubscribeDataObjectAsync(UiDataObject dataObject)
        {
            if (dataObject == null)
            {
                throw new ArgumentNullException("dataObject");
            }

            // make sure that there is an active write service
            if (_physicalDeviceViewModel.RenlanixService != null)
            {
                await _physicalDeviceViewModel.RenlanixService.WriteMonitoringAsync(dataObject.DataObjectId,
                    dataObject.DataObjectType,
                    false);
            }
        }
        
        public void ResetLogging()
        {
        }
        
        public bool IsLoggingActive { get; private set; }
        
        protected virtual void InvokeLoggingStarted()
        {
            LoggingStarted?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void InvokeLoggingStopped()
        {
            LoggingStopped?.Invoke(this, EventArgs.Empty);
        }
        
        protected virtual void InvokeMinDateChanged()
        {
            MinDateChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void InvokeMaxDateChanged()
        {
            MaxDateChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void InvokeLoggingInterrupted()
        {
            LoggingInterrupted?.Invoke(this, EventArgs.Empty);
        }
        
        #endregion
    }

    /// <summary>
    /// Adds a Timeout value to the exception event arguments.
    /// </summary>
    public class TimeoutEventArgs : ExceptionEventArgs, ITimeoutEventArgs
    {
        public int Timeout { get; set; }
    }
}
