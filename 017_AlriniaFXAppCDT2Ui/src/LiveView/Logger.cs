/*
 * Records a live session of a device's position and torque readings and tracks its torque warning
 * and error flags. A session begins with StartAbo, which turns on device monitoring for a fixed
 * set of parameters and process data. Unrequested protocols from the service then flow through
 * DataObjectChanged into two UiDataObject series, four flags and the parameter event. A one-second
 * timer moves MaxDate forward on the dispatcher thread while MinDate marks the start. StopAbo, a
 * lost connection or Dispose ends the session, and IsLoggingActive gates every incoming
 * notification.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Threading;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using DataObjectHelper = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper;

namespace Alrinia.FX.App.CDT2.Ui.LiveView
{
    /// <summary>
    /// Construct this on the UI thread, because the dispatcher captured in the constructor is the
    /// one that every timer tick and connection change is marshalled to.
    /// </summary>
    public class Logger : ILogger
    {
        private readonly RenlanixDeviceInfoService _renlanixDeviceInfoService;
        private readonly global::Alrinia.Common.Service.Renlanix.RenlanixService _renlanixService;
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// Set at each StartAbo; in this class it only feeds MinDate.
        /// </summary>
        private DateTime _timeBase;
        private Stopwatch _stopwatch;
        private readonly Timer _timer;
        /// <summary>
        /// Wire strings for flags: a HasMwg read equal to FalseValue counts as false, and a torque
        /// flag counts as true only when its value equals TrueValue exactly.
        /// </summary>
        private const string FalseValue = "0";
        private const string TrueValue = "1";
        private DateTime? _minDate;
        private DateTime? _maxDate;
        private bool _hasMwg;
        /// <summary>
        /// Raised for every unrequested protocol whose data object is of parameter type, with the
        /// service's own event args passed through unchanged.
        /// </summary>
        public event EventHandler<ServiceEventArgs> ParameterChanged;
        public event EventHandler TorqueWarningOpenChanged;
        public event EventHandler TorqueWarningCloseChanged;
        public event EventHandler TorqueErrorCloseChanged;
        public event EventHandler TorqueErrorOpenChanged;
        public event EventHandler HasMwgChanged;
        public event EventHandler MinDateChanged;
        public event EventHandler MaxDateChanged;
        public event EventHandler LoggingStarted;
        public event EventHandler LoggingStopped;
        public event EventHandler LoggingInterrupted;

        public Logger(RenlanixDeviceInfoService renlanixDeviceInfoService,
            global::Alrinia.Common.Service.Renlanix.RenlanixService renlanixService)
        {
            _renlanixDeviceInfoService = renlanixDeviceInfoService;
            _renlanixService = renlanixService;
            // The thread running the constructor owns this dispatcher, so later BeginInvoke calls
            // queue work back onto that thread.
            _dispatcher = Dispatcher.CurrentDispatcher;
            _stopwatch = new Stopwatch();
            // Moves MaxDate forward once a second while a session runs.
            _timer = new Timer(1000);
            // System.Timers.Timer raises Elapsed on a pool thread, which is why TimerOnElapsed
            // hops to the dispatcher before touching MaxDate.
            _timer.Elapsed += TimerOnElapsed;
            // Without a service no notifications are received, and LoadProcData falls back to the
            // definition repository.
            if (_renlanixService != null)
            {
                _renlanixService.UnrequestedProtocolReceived += RenlanixServiceOnUnrequestedProtocolReceived;
                _renlanixService.ConnectionChanged += RenlanixServiceOnConnectionChanged;
            }
            // Runs here so both data objects exist before any notification can reach
            // DataObjectChanged.
            LoadProcData();
        }

        /// <summary>
        /// Stops the timer and releases the service handlers and the data objects.
        /// </summary>
        public void Dispose()
        {
            // Cleared first so that a notification still arriving during teardown is ignored
            // rather than written into a data object about to be disposed.
            IsLoggingActive = false;
            // Monitoring on the device is not switched off here; only StopAbo writes it back to
            // false.
            _timer.Stop();
            _timer.Elapsed -= TimerOnElapsed;
            _timer.Dispose();
            if (_renlanixService != null)
            {
                _renlanixService.UnrequestedProtocolReceived -= RenlanixServiceOnUnrequestedProtocolReceived;
                _renlanixService.ConnectionChanged -= RenlanixServiceOnConnectionChanged;
            }
            ActualPositionDataObject?.Dispose();
            TorqueDataObject?.Dispose();
        }


        private void RenlanixServiceOnUnrequestedProtocolReceived(object sender, ServiceEventArgs e)
        {
            // Between sessions the service may still deliver protocols; they are dropped here and
            // never stored.
            if (!IsLoggingActive)
            {
                return;
            }
            DataObjectChanged(e);
        }
        
        private void RenlanixServiceOnConnectionChanged(object sender, ServiceStateEventArgs e)
        {
            if (!IsLoggingActive)
            {
                return;
            }

            // Only a change to a state other than Connected ends the session; a later reconnect
            // does not restart it.
            if (e.NewState == ServiceState.Connected)
            {
                return;
            }
            
            // Queued to the dispatcher, so IsLoggingActive stays true until the UI thread runs
            // this and protocols may still be stored meanwhile. Only the timer is stopped:
            // monitoring stays on, the stopwatch keeps running and LoggingInterrupted is raised
            // instead of LoggingStopped.
            _dispatcher.BeginInvoke(new Action(() =>
            {
                _timer.Stop();
                IsLoggingActive = false;
                InvokeLoggingInterrupted();
            }));
        }
        
        private void TimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            _dispatcher.BeginInvoke(new Action(() =>
            {
                // Each tick raises MaxDateChanged, so subscribers see the end of the range grow by
                // about one second per tick.
                MaxDate = DateTime.Now;

            }));
        }


        public DateTime? MinDate
        {
            get => _minDate;
            // Each set raises MinDateChanged, even when the value is the same.
            private set
            {
                _minDate = value;
                InvokeMinDateChanged();
            }
        }
        public DateTime? MaxDate
        {
            get => _maxDate;
            private set
            {
                _maxDate = value;
                InvokeMaxDateChanged();
            }
        }

        /// <summary>
        /// Routes one protocol by data object ID: samples are appended to the position or torque
        /// series, and flag protocols update one of the four torque booleans and raise that flag's
        /// event.
        /// </summary>
        private void DataObjectChanged(ServiceEventArgs e)
        {
            if (!IsLoggingActive)
            {
                return;
            }

            // This check is separate from the ID chain below, so the parameter event fires for any
            // parameter-type object whatever else happens to it.
            if (DataObjectHelper.GetDataObjectType(e.Protocol.DataObject.ID) == DataObjectType.PARAMETER)
            {
                InvokeParameterChanged(e);
            }
            if (e.Protocol.DataObject.ID == DataObjectHelper.GetIdentifier(ProcDataId.ACTUAL_POSITION))
            {
                // A failed check drops the sample. A sample that checks but is invalid is still
                // stored, with IsValidValue false, so gaps in validity remain in the series.
                e.Protocol.DataObject.ValueAbstract.CheckValueString(e.Protocol.ResponseValue, out var isCheckSuccessful,
                    out var isValidValue);
                if (!isCheckSuccessful)
                {
                    return;
                }
                // Timestamp comes from the protocol's response time, not from the local clock, so
                // points keep the order in which the device answered.
                ActualPositionDataObject.AddDataPoint(
                    new DataPoint(e.Protocol.DataObject)
                    {
                        Timestamp = e.Protocol.ResponseTime, ValueString = e.Protocol.ResponseValue,
                        IsValidValue = isValidValue
                    });
            }
                else if (e.Protocol.DataObject.ID == DataObjectHelper.GetIdentifier(ProcDataId.ACTUAL_TORQUE))
                {
                    e.Protocol.DataObject.ValueAbstract.CheckValueString(e.Protocol.ResponseValue, out var isCheckSuccessful,
                        out var isValidValue);
                    if (!isCheckSuccessful)
                    {
                        return;
                    }
                    TorqueDataObject.AddDataPoint(
                        new DataPoint(e.Protocol.DataObject)
                        {
                            Timestamp = e.Protocol.ResponseTime, ValueString = e.Protocol.ResponseValue,
                            IsValidValue = isValidValue
                        });
                }
            else if (e.Protocol.DataObject.ID == DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_WARNING_OPEN))
                {
                    e.Protocol.DataObject.ValueAbstract.CheckValueString(e.Protocol.ResponseValue,
                        out var isCheckSuccessful, out _);
                    if (!isCheckSuccessful)
                    {
                        return;
                    }
                    // The flag is read back from the data object after the check rather than from
                    // ResponseValue; any string other than TrueValue, for example "2" or an empty
                    // value, gives false. The event fires on every update, changed or not.
                    TorqueWarningOpen = e.Protocol.DataObject.ValueAbstract.GetValueAsString() == TrueValue;
                    InvokeTorqWarningOpenChanged();
                }
            else if (e.Protocol.DataObject.ID == DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_WARNING_CLOSE))
                {
                    e.Protocol.DataObject.ValueAbstract.CheckValueString(e.Protocol.ResponseValue,
                        out var isCheckSuccessful, out _);
                    if (!isCheckSuccessful)
                    {
                        return;
                    }
                    TorqueWarningClose = e.Protocol.DataObject.ValueAbstract.GetValueAsString() == TrueValue;
                    InvokeTorqWarningCloseChanged();
                }
            else if(e.Protocol.DataObject.ID == DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_ERROR_OPEN))
                {
                    e.Protocol.DataObject.ValueAbstract.CheckValueString(e.Protocol.ResponseValue,
                        out var isCheckSuccessful, out _);
                    if (!isCheckSuccessful)
                    {
                        return;
                    }
                    TorqueErrorOpen= e.Protocol.DataObject.ValueAbstract.GetValueAsString() == TrueValue;
                    InvokeTorqErrorOpenChanged();
                }
            else if (e.Protocol.DataObject.ID == DataObjectHelper.GetIdentifier(ProcDataId.TORQUE_ERROR_CLOSE))
            {
                e.Protocol.DataObject.ValueAbstract.CheckValueString(e.Protocol.ResponseValue,
                    out var isCheckSuccessful, out _);
                if (!isCheckSuccessful)
                {
                    return;
                }
                TorqueErrorClose= e.Protocol.DataObject.ValueAbstract.GetValueAsString() == TrueValue;
                InvokeTorqErrorCloseChanged();
            }
        }
        
        /// <summary>
        /// With a live service the series wrap the service's own data objects; otherwise they wrap
        /// definitions from the repository, so both properties are set in either case.
        /// </summary>
        private void LoadProcData()
        {
            if (_renlanixService != null)
            {
                ActualPositionDataObject = new UiDataObject(
                    _renlanixService.GetDataObject(DataObjectHelper.GetIdentifier(ProcDataId.ACTUAL_POSITION)),
                    _renlanixDeviceInfoService.DefinitionService.AlternativeTextType);
                TorqueDataObject = new UiDataObject(
                  _renlanixService.GetDataObject(DataObjectHelper.GetIdentifier(ProcDataId.ACTUAL_TORQUE)),
                  _renlanixDeviceInfoService.DefinitionService.AlternativeTextType);
            }
            else
            {
                ActualPositionDataObject = new UiDataObject(
                    _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(
                        DataObjectHelper.GetIdentifier(ProcDataId.ACTUAL_POSITION)),
                    _renlanixDeviceInfoService.DefinitionService.AlternativeTextType);
                TorqueDataObject = new UiDataObject(
                    _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(
                        DataObjectHelper.GetIdentifier(ProcDataId.ACTUAL_TORQUE)),
                    _renlanixDeviceInfoService.DefinitionService.AlternativeTextType);
            }
        }
        
        public async Task StartAbo()
        {          
            // Set before the monitoring writes so that notifications produced while they are in
            // progress are already stored.
            IsLoggingActive = true;
            _timeBase = DateTime.Now;
            // The start time is the lower bound of the recorded range; MaxDate then follows the
            // timer from here on.
            MinDate = _timeBase;
            // These six parameter subscriptions reach subscribers only through ParameterChanged;
            // none of them is stored in a series.
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.ACTUAL_POSITION_VALUE, DataObjectType.PARAMETER,
                true);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.DIRECTED_COMMAND_WISH_STATE,
                DataObjectType.PARAMETER, true);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.SWITCHING_LIMITS_ACTUAL,
                DataObjectType.PARAMETER, true);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.OPERATING_STATUS, DataObjectType.PARAMETER,
                true);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.COMMAND_AND_OPERATING_STATUS,
                DataObjectType.PARAMETER, true);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.DETAILED_SWITCH_STATUS_1,
                DataObjectType.PARAMETER, true);

            // The six process data subscriptions feed the two series and the four torque flags in
            // DataObjectChanged. Each write is awaited in turn; if one throws, the task faults
            // with IsLoggingActive already true and the timer not yet started.
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.ACTUAL_POSITION, DataObjectType.ProcData,
                true);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.ACTUAL_TORQUE, DataObjectType.ProcData, true);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.TORQUE_WARNING_OPEN, DataObjectType.ProcData,
                true);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.TORQUE_WARNING_CLOSE, DataObjectType.ProcData,
                true);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.TORQUE_ERROR_OPEN, DataObjectType.ProcData,
                true);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.TORQUE_ERROR_CLOSE, DataObjectType.ProcData,
                true);

            // HasMwg is read from the device only when the service knows the parameter; otherwise
            // it is false. Any value but FalseValue counts as true, so "1" and "2" both set it.
            if (_renlanixService.GetDataObject(DataObjectHelper.GetIdentifier(ParameterId.MIN_MAX_OUT_OF_FORCE_RANGE)) != null)
            {
                HasMwg = (await _renlanixService.ReadDataObjectAsync((int)ParameterId.MIN_MAX_OUT_OF_FORCE_RANGE,
                    DataObjectType.PARAMETER)).Value != FalseValue;
            }
            else
            {
                HasMwg = false;
            }

            // The stopwatch is replaced, not restarted, so every session starts counting from
            // zero.
            _stopwatch = Stopwatch.StartNew();
            // The timer and LoggingStarted come last, after all subscriptions and the HasMwg read
            // have completed.
            _timer.Start();
            InvokeLoggingStarted();
        }

        public async Task StopAbo()
        {   
            // Cleared before the unsubscribe writes, so protocols that arrive while monitoring is
            // being switched off are already ignored.
            IsLoggingActive = false;
            
            // Switches off the same twelve subscriptions, in the same order, that StartAbo turned
            // on.
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.ACTUAL_POSITION_VALUE, DataObjectType.PARAMETER,
                false);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.DIRECTED_COMMAND_WISH_STATE,
                DataObjectType.PARAMETER, false);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.SWITCHING_LIMITS_ACTUAL,
                DataObjectType.PARAMETER, false);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.OPERATING_STATUS, DataObjectType.PARAMETER,
                false);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.COMMAND_AND_OPERATING_STATUS,
                DataObjectType.PARAMETER, false);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.DETAILED_SWITCH_STATUS_1,
                DataObjectType.PARAMETER, false);

            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.ACTUAL_POSITION, DataObjectType.ProcData,
                false);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.ACTUAL_TORQUE, DataObjectType.ProcData, false);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.TORQUE_WARNING_OPEN, DataObjectType.ProcData,
                false);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.TORQUE_WARNING_CLOSE, DataObjectType.ProcData,
                false);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.TORQUE_ERROR_OPEN, DataObjectType.ProcData,
                false);
            await _renlanixService.WriteMonitoringAsync((int)ProcDataId.TORQUE_ERROR_CLOSE, DataObjectType.ProcData,
                false);

            _stopwatch.Stop();
            _timer.Stop();
            // Pins the end of the range to the stop time, because the timer no longer advances it.
            MaxDate = DateTime.Now;
            InvokeLoggingStopped();
        }
        protected virtual void InvokeTorqWarningOpenChanged()
        {
            TorqueWarningOpenChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void InvokeTorqWarningCloseChanged()
        {
            TorqueWarningCloseChanged?.Invoke(this, EventArgs.Empty);
        }
        protected virtual void InvokeTorqErrorCloseChanged()
        {
            TorqueErrorCloseChanged?.Invoke(this,EventArgs.Empty);
        }
        protected virtual void InvokeTorqErrorOpenChanged()
        {
            TorqueErrorOpenChanged?.Invoke(this,EventArgs.Empty);
        }
        protected virtual void InvokeHasMwgChanged()
        {
            HasMwgChanged?.Invoke(this,EventArgs.Empty);
        }

        protected virtual void InvokeMinDateChanged()
        {
            MinDateChanged?.Invoke(this, EventArgs.Empty);
        }
        
        protected virtual void InvokeMaxDateChanged()
        {
            MaxDateChanged?.Invoke(this, EventArgs.Empty);
        }
        
        public bool TorqueWarningOpen { get;  private set; }
        public bool TorqueWarningClose { get;  private set; }
        public bool TorqueErrorClose { get;  private set; }
        public bool TorqueErrorOpen { get;  private set; }

        /// <summary>
        /// Setting it always raises HasMwgChanged, even when the value is the same, and StartAbo
        /// sets it once in every session.
        /// </summary>
        public bool HasMwg
        {
            get => _hasMwg;
            private set
            {
                _hasMwg = value;
                InvokeHasMwgChanged();
            }
        }

        public UiDataObject ActualPositionDataObject { get; private set; }
        public UiDataObject TorqueDataObject { get; private set; }

        /// <summary>
        /// Only StartAbo sets this to true. StopAbo, Dispose and a lost connection clear it, and
        /// both notification paths check it before storing anything.
        /// </summary>
        public bool IsLoggingActive { get; private set; }
        protected virtual void InvokeLoggingStarted()
        {
            LoggingStarted?.Invoke(this,EventArgs.Empty);
        }
        
        protected virtual void InvokeLoggingStopped()
        {
            LoggingStopped?.Invoke(this,EventArgs.Empty);
        }
        protected virtual void InvokeLoggingInterrupted()
        {
            LoggingInterrupted?.Invoke(this,EventArgs.Empty);
        }
        
        protected virtual void InvokeParameterChanged(ServiceEventArgs e)
        {
            ParameterChanged?.Invoke(this,e);
        }

    }
}
