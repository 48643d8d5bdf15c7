/*
 * Edits one motor direction's rotational speed profile as draggable chart points and runs a timed
 * test run on a connected device. Support points from DirectionSettings reach the chart through
 * the abstract hooks, and points dragged on the chart flow back through the DataSeriesChanged
 * handler into SetPointFromGraph. _blockChartUpdate and the detaching of that handler stop each
 * direction from echoing into the other. A control run takes control of the device, drives it to
 * the start end position, then records while it drives to the opposite end. The move is timed by a
 * stopwatch that the motor-runs signal starts and the end-position signal stops. Init must run
 * once after construction, before the chart or the commands are used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Media;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Models;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Services;
using Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Views;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using ReactiveUI.Fody.Helpers;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Drawing.Common;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.ViewModels
{
    /// <summary>
    /// Subclasses decide how support points become chart points. The base keeps the index mapping:
    /// data series index 0 and the last index are fixed begin and end points, and active support
    /// points fill indices 1 upward in list order.
    /// </summary>
    public abstract class DirectionViewModelBase : DisposableReactiveObject, IDisposable
    {
        protected readonly RotationalSpeedProfilesService _rotationalSpeedProfilesServiceService;
        /// <summary>
        /// Taken from the profiles service at construction and never reassigned. Null means no
        /// device, which IsConnectedToDevice tests and which gates every subscription and every
        /// monitoring call.
        /// </summary>
        protected readonly RenlanixService _renlanixService;

        /// <summary>
        /// Owner window for every message box shown by the commands and by TakeControl.
        /// </summary>
        private readonly Window _view;
        /// <summary>
        /// Set by Init so that it runs only once, and read by Dispose so that IsValidChanged is
        /// detached only if Init attached it.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// While true, the support point handlers ignore setting changes. It is set while
        /// CancelSettingsCmd resets the values and while a chart drag is written back into the
        /// settings, so neither produces a second, incremental chart edit.
        /// </summary>
        private bool _blockChartUpdate;

        /// <summary>
        /// Init adds the red device-value series first and the blue support-point series second.
        /// </summary>
        public ObservableCollection<IRenderableSeriesViewModel> RenderableSeriesChart { get; }
        public AnnotationCollection AnnotationsChart { get; }
        /// <summary>
        /// Null until Init assigns it, so RedrawChart, the commands and the support point handlers
        /// all depend on Init having run.
        /// </summary>
        public DirectionSettings DirectionSettings { get; private set; }

        /// <summary>
        /// Each data object below is null when the data definition service or its repository is
        /// null, because the lookups use null-conditional access.
        /// </summary>
        protected Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix<DataObjectValueScaled> PositionPzd { get; }
        protected Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix<DataObjectValueScaled> RotationalSpeedPzd { get; }
        protected Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix<DataObjectValueEnum> ServiceModeDo { get; }
        protected Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix<DataObjectValueEnum> SwitchPositionDo { get; }
        protected Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix<DataObjectValueBool> EndPositionOpen { get; }
        protected Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix<DataObjectValueBool> EndPositionClose { get; }
        protected Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix<DataObjectValueBool> MotorRunsOpen { get; }
        protected Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix<DataObjectValueBool> MotorRunsClose { get; }

        /// <summary>
        /// Set only by CheckAndSetOperatingTime, when a reached end position matches the full range
        /// type the device reports.
        /// </summary>
        [Reactive]
        public TimeSpan? OperatingTime { get; private set; }
        /// <summary>
        /// True only while more than one support point is active; recomputed by
        /// CheckCanDeactivateSupportPoint.
        /// </summary>
        [Reactive]
        public bool CanDeactivateSupportPoint { get; set; }
        [Reactive]
        public RotationalInputType RotationalInputType { get; set; }
        [Reactive]
        public string AxisTitleX { get; set; }
        [Reactive]
        public string AxisTitleY { get; set; }
        [Reactive]
        public SciChart.Data.Model.DoubleRange VisibleRangeX { get; set; }
        [Reactive]
        public SciChart.Data.Model.DoubleRange VisibleRangeY { get; set; }
        /// <summary>
        /// True from the start of StartControlRun until its finally block resets it; ControlRunCmd
        /// uses it to choose between starting and stopping.
        /// </summary>
        [Reactive]
        public bool ControlRunOnGoing { get; set; }
        /// <summary>
        /// True only after the start end position has been reached, and cleared in the finally
        /// block. It gates both the stopwatch restarts and the operating time stop.
        /// </summary>
        [Reactive]
        public bool RecordStarted { get; set; }
        /// <summary>
        /// Written by CheckCanTakeControl and read as the can-execute condition of ControlRunCmd.
        /// </summary>
        [Reactive]
        public bool CanTakeControl { get; set; }

        /// <summary>
        /// Tests only that a device service exists, not that it is currently connected;
        /// CheckCanTakeControl checks the live IsConnected state.
        /// </summary>
        public bool IsConnectedToDevice => _renlanixService != null;

        /// <summary>
        /// Takes the device service and data definition from the profiles service. The device data
        /// objects (position, speed, switch, service mode, end positions, motor runs) are looked
        /// up in its data definition; their value changes are followed only while a device is
        /// connected, and so is the connection state.
        /// </summary>
        protected DirectionViewModelBase(RotationalSpeedProfilesService rotationalSpeedProfilesServiceService, Window view)
        {
            _rotationalSpeedProfilesServiceService = rotationalSpeedProfilesServiceService;
            _renlanixService = rotationalSpeedProfilesServiceService.RenlanixService;
            _view = view;

            RenderableSeriesChart = new ObservableCollection<IRenderableSeriesViewModel>();
            AnnotationsChart = new AnnotationCollection();
            // DataSeries holds the begin point, the active support points and the end point.
            // DataSeriesDeviceValues holds the values recorded from the device during a run.
            DataSeries = new XyDataSeries<double, double>();
            DataSeriesDeviceValues = new XyDataSeries<double, double>();
            _operatingTimeStopwatch = new Stopwatch();

            // A missing data definition service or repository leaves every data object below null
            // instead of throwing.
            var repository = rotationalSpeedProfilesServiceService.DataDefinitionServiceRenlanix?.DataObjectRepositoryRenlanix;
            PositionPzd = repository?.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ProcDataId.PZD_2_Position));
            RotationalSpeedPzd = repository?.GetRenlanix<DataObjectValueScaled>(DataObjectHelper.GetIdentifier(ProcDataId.PzdSarvNumberOfRevolutions));
            ServiceModeDo = repository?.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ParameterId.PRM_2175_AllowedSwitchPositionsForServiceOperationMode));
            SwitchPositionDo = repository?.GetRenlanix<DataObjectValueEnum>(DataObjectHelper.GetIdentifier(ProcDataId.PZD_112_ControlSwitchPosition));
            EndPositionOpen = repository?.GetRenlanix<DataObjectValueBool>(DataObjectHelper.GetIdentifier(ProcDataId.PZD_258_EndPositionOpenReached));
            EndPositionClose = repository?.GetRenlanix<DataObjectValueBool>(DataObjectHelper.GetIdentifier(ProcDataId.PZD_259_EndPositionCloseReached));
            MotorRunsOpen = repository?.GetRenlanix<DataObjectValueBool>(DataObjectHelper.GetIdentifier(ProcDataId.OutputMotorRunsCW));
            MotorRunsClose = repository?.GetRenlanix<DataObjectValueBool>(DataObjectHelper.GetIdentifier(ProcDataId.OutputMotorRunsCCW));

            // Without a device there are no value subscriptions and no connection handler, so
            // CanTakeControl never becomes true.
            if (IsConnectedToDevice)
            {
                // Each subscription is added to CompositeDisposable, so its lifetime follows this
                // view model's disposables.
                PositionPzd?.Value.ValueObs.GetSubject().Subscribe(OnPositionPzdValueChanged).DisposeWith(CompositeDisposable);
                RotationalSpeedPzd?.Value.ValueObs.GetSubject().Subscribe(OnRotationalSpeedPzdValueChanged).DisposeWith(CompositeDisposable);
                ServiceModeDo?.Value.ValueObs.GetSubject().Subscribe(OnServiceModeValueChanged).DisposeWith(CompositeDisposable);
                SwitchPositionDo?.Value.ValueObs.GetSubject().Subscribe(OnSwitchPositionValueChanged).DisposeWith(CompositeDisposable);
                EndPositionOpen?.Value.ValueObs.GetSubject().Subscribe(OnEndPositionOpenValueChanged).DisposeWith(CompositeDisposable);
                EndPositionClose?.Value.ValueObs.GetSubject().Subscribe(OnEndPositionCloseValueChanged).DisposeWith(CompositeDisposable);
                MotorRunsOpen?.Value.ValueObs.GetSubject().Subscribe(OnMotorRunsOpenValueChanged).DisposeWith(CompositeDisposable);
                MotorRunsClose?.Value.ValueObs.GetSubject().Subscribe(OnMotorRunsCloseValueChanged).DisposeWith(CompositeDisposable);

                // A connection change recomputes CanTakeControl and stops an ongoing run when
                // control is no longer allowed.
                _renlanixService.ConnectionChanged += RenlanixServiceConnectionChanged;
            }
        }

        private RelayCommand _cancelSettingsCmd;
        /// <summary>
        /// The reset runs with the support point handlers blocked, so each restored value does not
        /// trigger its own chart update; one RedrawChart then rebuilds the series. The command is
        /// enabled only while the settings report changes.
        /// </summary>
        public RelayCommand CancelSettingsCmd => _cancelSettingsCmd ?? (_cancelSettingsCmd = _cancelSettingsCmd = new RelayCommand(() =>
        {
            _blockChartUpdate = true;
            DirectionSettings.ResetValues();
            RedrawChart();
            _blockChartUpdate = false;
        }, () => DirectionSettings.SettingsChanged));

        private RelayCommand _controlRunCmd;
        /// <summary>
        /// These flags are written by device value handlers and read by polling loops that run on
        /// thread-pool threads inside Task.Run, hence volatile.
        /// </summary>
        private volatile bool _endPositionOpenReached;
        private volatile bool _endPositionCloseReached;
        private volatile bool _cancelControlRunRequested;

        /// <summary>
        /// The command toggles. During a run it requests a stop. Otherwise it offers to save
        /// changed settings, asks for confirmation, and then starts a run.
        /// </summary>
        public RelayCommand ControlRunCmd => _controlRunCmd ?? (_controlRunCmd = new RelayCommand(async () =>
        {
            // A press after a stop has already been requested is ignored while the run winds down
            // in its finally block.
            if (ControlRunOnGoing && _cancelControlRunRequested)
            {
                return;
            }

            if (ControlRunOnGoing)
            {
                StopControlRun();
            }
            else
            {
                // Yes writes the settings before the run, No runs without saving, and Cancel
                // aborts before anything reaches the device.
                if (_rotationalSpeedProfilesServiceService.Settings.SettingsChanged)
                {
                    var res = MessageBoxEx.Show(_view, SoftwareTexts.T_RotationalSpeedProfiles_DoYouWantToSaveSettings, SoftwareTexts.T_AccountEditWindow_SaveChanges, MessageBoxButton.YesNoCancel);

                    if (res == MessageBoxResult.Cancel)
                    {
                        return;
                    }

                    if (res == MessageBoxResult.Yes)
                    {
                        await _rotationalSpeedProfilesServiceService.Settings.WriteSettings();
                    }
                }

                // The warning defaults to No, and any answer other than Yes aborts the run.
                if (MessageBoxEx.Show(_view, SoftwareTexts.T_RotationalSpeedProfiles_DirectionViewModelBase_WarningText, SoftwareTexts.T_Warning, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No) != MessageBoxResult.Yes)
                {
                    return;
                }

                // StartControlRun's task is not awaited here, so the command handler returns while
                // the run goes on.
                StartControlRun();
            }
        }, () => CanTakeControl));

        protected readonly XyDataSeries<double, double> DataSeries;
        protected readonly XyDataSeries<double, double> DataSeriesDeviceValues;

        /// <summary>
        /// Restarted when the motor starts moving during recording, and stopped when an end
        /// position is reached.
        /// </summary>
        private readonly Stopwatch _operatingTimeStopwatch;

        /// <summary>
        /// Detaches the settings and connection handlers, and stops only the monitoring that Init
        /// started. The stop tasks are discarded rather than awaited.
        /// </summary>
        public virtual void Dispose()
        {
            if (_initialized)
            {
                DirectionSettings.IsValidChanged -= DirectionSettingsOnIsValidChanged;
            }

            if (IsConnectedToDevice)
            {
                _renlanixService.ConnectionChanged -= RenlanixServiceConnectionChanged;
                _ = PositionPzd.StopMonitoringAsync(this);
                _ = SwitchPositionDo.StopMonitoringAsync(this);
                _ = ServiceModeDo.StopMonitoringAsync(this);
            }
        }

        /// <summary>
        /// Only the first call has any effect. It subscribes to every support point's active flag,
        /// value and position, lets the subclass prepare with the first point, draws the chart,
        /// adds both series and starts device monitoring. SupportPoints must not be empty, because
        /// First throws on an empty list.
        /// </summary>
        public async Task Init(RotationalInputType inputType, DirectionSettings directionSettings)
        {
            if (_initialized)
            {
                return;
            }

            // Set before the first await, so a second call made while this one is still awaiting
            // returns at once.
            _initialized = true;

            DirectionSettings = directionSettings;
            DirectionSettings.IsValidChanged += DirectionSettingsOnIsValidChanged;
            RotationalInputType = inputType;

            foreach (var sp in directionSettings.SupportPoints)
            {
                // Each support point setting is routed to the handler for its kind, and the
                // handler finds the matching point by the sender object.
                sp.IsActive.ValueSettingEnum.ValueObs.GetSubject("Init").Subscribe(_ =>
                {
                    IsActiveChanged(sp.IsActive.ValueSettingEnum);
                }).DisposeWith(CompositeDisposable);

                sp.Value.ValueSettingScaled.ValueObs.GetSubject("Init").Subscribe(_ =>
                {
                    ValueChanged(sp.Value.ValueSettingScaled);
                }).DisposeWith(CompositeDisposable);

                sp.Position.ValueSettingScaled.ValueObs.GetSubject("Init").Subscribe(_ =>
                {
                    PositionChanged(sp.Position.ValueSettingScaled);
                }).DisposeWith(CompositeDisposable);
            }

            // InitImpl runs before the first RedrawChart, so FillDataSeries can rely on whatever
            // InitImpl prepares.
            InitImpl(DirectionSettings.SupportPoints.First());

            RedrawChart();

            // Allows points to be appended whose X values are not in ascending order.
            DataSeriesDeviceValues.AcceptsUnsortedData = true;
            RenderableSeriesChart.Add(new LineRenderableSeriesViewModel()
            {
                DataSeries = DataSeriesDeviceValues,
                PointMarker = null,
                Stroke = Colors.Red
            });

            RenderableSeriesChart.Add(new LineRenderableSeriesViewModel()
            {
                DataSeries = DataSeries,
                Stroke = Colors.Blue,
                PointMarker = new SciChart.Charting.Visuals.PointMarkers.EllipsePointMarker
                {
                    Width = 10,
                    Height = 10,
                    StrokeThickness = 1,
                    Fill = Colors.Azure
                },
                StyleKey = "PropertyStyles"
            });

            // The active count is evaluated only once the settings are assigned; after this,
            // IsActiveChanged keeps it up to date.
            CheckCanDeactivateSupportPoint();

            // subscribe to PZD value changed events only when device is connected
            // get all required data object
            if (IsConnectedToDevice)
            {
                // when a new move command takes place, we can obtain the operating time for one direction, due the fact
                // that the all motor run signals are cleared (motorRunsOpen is false and motorRunsClose is false)
                await PositionPzd.StartMonitoringAsync(this);
                // Switch position and service mode are monitored so that their handlers can
                // recompute CanTakeControl.
                await SwitchPositionDo.StartMonitoringAsync(this);
                await ServiceModeDo.StartMonitoringAsync(this);
            }
        }

        /// <summary>
        /// Called on every position PZD change, and intended as the point where a subclass reacts
        /// to device position values; the base does nothing.
        /// </summary>
        protected virtual void PositionDeviceValueChanged()
        {
        }

        /// <summary>
        /// Called on every rotational speed PZD change; monitoring of that value starts only when
        /// recording begins.
        /// </summary>
        protected virtual void SpeedDeviceValueChanged()
        {
        }

        /// <summary>
        /// Rebuilds DataSeries from the active support points. The change handler is detached
        /// first, so clearing and refilling do not feed back into SetPointFromGraph. When the
        /// settings are invalid, the series stays empty and the handler stays detached.
        /// </summary>
        protected void RedrawChart()
        {
            DisableDataSeriesUpdateEvent();
            // No change event is raised for the clear.
            DataSeries.Clear(generateEvent: false);

            if (DirectionSettings.IsValid == false)
            {
                return;
            }

            var activePoints = DirectionSettings.SupportPoints.Where(x => x.IsActive.ValueSettingEnum.ValueBool).ToList();
            FillDataSeries(activePoints);
            EnableDataSeriesUpdateEvent();
        }

        /// <summary>
        /// Sequence: reset flags, clear the device values, take control, start end-position and
        /// motor-runs monitoring, move to the start end position, set RecordStarted, then move to
        /// the opposite end. Release and stop always follow in finally.
        /// </summary>
        protected virtual async Task StartControlRun()
        {
            // set flags
            _cancelControlRunRequested = false;
            // Set before the first await, so a ControlRunCmd press in the meantime goes to the
            // stop path.
            ControlRunOnGoing = true;

            try
            {
                // clear previous control runs (reset sci-chart)
                DataSeriesDeviceValues.Clear(generateEvent: false);

                // NOTE: Should not be wrapped in a task since the device is single thread and it is work on a queue!
                if (await TakeControl() == false || _cancelControlRunRequested)
                {
                    return;
                }

                // The monitoring setup, the moves and the polling run on a thread-pool thread.
                await Task.Run(async () =>
                {
                    // subscribe to endposition
                    await EndPositionOpen.StartMonitoringAsync(this);
                    await EndPositionClose.StartMonitoringAsync(this);
                    await MotorRunsOpen.StartMonitoringAsync(this);
                    await MotorRunsClose.StartMonitoringAsync(this);

                    // A stop requested while monitoring was being set up ends the run before any
                    // move command is sent.
                    if (_cancelControlRunRequested)
                    {
                        return;
                    }

                    // start test run depending on the direction 
                    if (DirectionSettings.MotorDirection == MotorDirection.Open)
                    {
                        // we need to move to the end position first to take same time measurement
                        if (await MoveToEndPositionOpen() == false)
                        {
                            return;
                        }

                        Log.Debug($"Record started");
                        RecordStarted = true;

                        await RotationalSpeedPzd.StartMonitoringAsync(this);
                        // The result of the recording move is not checked; the finally block runs
                        // in either case.
                        await MoveToEndPositionClose();
                    }
                    else if (DirectionSettings.MotorDirection == MotorDirection.Close)
                    {
                        // we need to move to the end position first to take same time measurement
                        if (await MoveToEndPositionClose() == false)
                        {
                            return;
                        }

                        Log.Debug($"Record started");
                        RecordStarted = true;

                        await RotationalSpeedPzd.StartMonitoringAsync(this);
                        await MoveToEndPositionOpen();
                    }
                });
            }
            finally
            {
                await ReleaseControl();
                // Called while ControlRunOnGoing is still true, because StopControlRun acts only
                // under that condition. Resetting the flags first would skip the monitoring stop.
                await StopControlRun();

                // reset flags
                ControlRunOnGoing = false;
                RecordStarted = false;
            }
        }

        /// <summary>
        /// Sets the cancel flag that the polling loop checks every 100 ms, which then sends a move
        /// stop. It then stops all run-time monitoring, but not the three objects Init monitors.
        /// </summary>
        private async Task StopControlRun()
        {
            if (ControlRunOnGoing)
            {
                _cancelControlRunRequested = true;
                await EndPositionClose.StopMonitoringAsync(this);
                await EndPositionOpen.StopMonitoringAsync(this);
                await RotationalSpeedPzd.StopMonitoringAsync(this);
                await MotorRunsClose.StopMonitoringAsync(this);
                await MotorRunsOpen.StopMonitoringAsync(this);
            }
        }

        /// <summary>
        /// Any connection change recomputes CanTakeControl; the run is stopped when control is no
        /// longer permitted.
        /// </summary>
        private void RenlanixServiceConnectionChanged(object sender, ServiceStateEventArgs e)
        {
            if (CheckCanTakeControl() == false)
            {
                StopControlRun();
            }
        }

        /// <summary>
        /// When the switch leaves an allowed position, the ongoing run is stopped.
        /// </summary>
        private void SwitchPositionOnOnValueChanged()
        {
            if (CheckCanTakeControl() == false)
            {
                StopControlRun();
            }
        }

        private void ServiceModeOnOnValueChanged()
        {
            if (CheckCanTakeControl() == false)
            {
                StopControlRun();
            }
        }

        /// <summary>
        /// Stores the flag that WaitForEndPosition polls. On reaching the end, it tries to close
        /// the operating time measurement.
        /// </summary>
        private async void EndPositionOpenOnOnValueChanged()
        {
            _endPositionOpenReached = EndPositionOpen.Value.Value.Value;

            if (_endPositionOpenReached)
            {
                CheckAndSetOperatingTime(FullRangeType.OPEN);
                Log.Debug("End Position OPEN reached");
            }
        }

        private void EndPositionCloseOnOnValueChanged()
        {
            _endPositionCloseReached = EndPositionClose.Value.Value.Value;

            if (_endPositionCloseReached)
            {
                CheckAndSetOperatingTime(FullRangeType.CLOSE);
                Log.Debug("End Position CLOSED reached");
            }
        }

        /// <summary>
        /// Restarting the stopwatch only while recording means the time starts when motion toward
        /// the target end begins, not when the earlier move toward the start end begins.
        /// </summary>
        private void MotorRunsCloseOnValueChanged()
        {
            // note, at the time 'MotorRunsClose' becomes true, the end position may be reached, but we only start our measurement as soon as
            // the device starts to move after the move command is executed
            if (RecordStarted)
            {
                if (MotorRunsClose.Value.Value.Value)
                {
                    _operatingTimeStopwatch.Restart();
                }
            }

            Log.Debug($"Motor Runs Close: {MotorRunsClose.Value.Value}. Position: {PositionPzd.Value.Value}. ControlRunOngoing: {ControlRunOnGoing}");
        }

        /// <summary>
        /// Mirror of the close handler for the opening direction.
        /// </summary>
        private void MotorRunsOpenOnValueChanged()
        {
            if (RecordStarted)
            {
                if (MotorRunsOpen.Value.Value.Value)
                {
                    _operatingTimeStopwatch.Restart();
                }
            }

            Log.Debug($"Motor Runs Open: {MotorRunsOpen.Value.Value}. Position: {PositionPzd.Value.Value}. ControlRunOngoing: {ControlRunOnGoing}");
        }

        /// <summary>
        /// Stops the timing and accepts it only when the device's full range value equals the
        /// reached end type. For example, if type's integer value is 2, response.Value must be the
        /// string "2" for OperatingTime to be set.
        /// </summary>
        private async void CheckAndSetOperatingTime(FullRangeType type)
        {
            // ignore all signals if 'RecordStarted' is false since the devices are in a status where the reached state is not
            // not interesting for us, and CheckAndSetOperatingTime(FullRangeType.CLOSE) can be called as soon as the move command is processed definitively
            // and also as soon as the start tip has been reached
            if (RecordStarted == false)
            {
                return;
            }

            // stop time
            _operatingTimeStopwatch.Stop();

            // note: sometimes EndPositionOpen or EndPositionClose is TRUE even if move to start (aktor in mid-position is moved away from any endposition) has been called
            var response = await _renlanixService.ReadDataObjectAsync(RotationalSpeedProfilesObjId.FullRangeDrive.GetObjectId());
            Log.Debug("Full Range = " + response.Value);
            if (response.Value == ((int) type).ToString())
            {
                OperatingTime = _operatingTimeStopwatch.Elapsed;
            }
        }

        /// <summary>
        /// Besides returning the result, it updates CanTakeControl, which drives whether
        /// ControlRunCmd can execute.
        /// </summary>
        private bool CheckCanTakeControl()
        {
            // && binds before ||. Control is allowed only when the device is connected, with service
            // mode 0 and switch position 1, or with service mode 1 and switch position 1 or 3.
            CanTakeControl = _renlanixService?.IsConnected == true && (ServiceModeDo.Value.Value == 0 && SwitchPositionDo.Value.Value == 1 || ServiceModeDo.Value.Value == 1 && (SwitchPositionDo.Value.Value == 1 || SwitchPositionDo.Value.Value == 3));
            return CanTakeControl;
        }

        private void CheckCanDeactivateSupportPoint()
        {
            // With three support points of which two are active, 2 > 1 gives true; with only one
            // active, it gives false.
            CanDeactivateSupportPoint = DirectionSettings.SupportPoints.Count(x => x.IsActive.ValueSettingEnum.ValueBool) > 1;
        }

        /// <summary>
        /// Redraws only when the settings become valid; becoming invalid leaves the current chart
        /// untouched.
        /// </summary>
        private void DirectionSettingsOnIsValidChanged(object sender, EventArgs e)
        {
            if (DirectionSettings.IsValid)
            {
                // position value changed therefore redraw needed
                RedrawChart();
            }
        }

        /// <summary>
        /// Requests control from the device. On an error it shows an error box and returns false,
        /// so StartControlRun ends before any move.
        /// </summary>
        private async Task<bool> TakeControl()
        {
            var moveRequestResponse = await _renlanixService.WriteMoveRequestAsync();
            if (moveRequestResponse.Error)
            {
                MessageBoxEx.ShowError(_view, SoftwareTexts.T_RemoteControlDialogViewModel_DuringTakeOverControlAnErrorOccurred);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The release response is not inspected.
        /// </summary>
        private async Task ReleaseControl()
        {
            await _renlanixService.WriteMoveReleaseAsync();
        }

        /// <summary>
        /// Polls every 100 ms. dir names the motor direction opposite the target: Close waits for
        /// the open end, and Open waits for the closed end. For dir Close, the loop aborts with a
        /// move stop when MotorRunsOpen is false and the open end is not yet reached, meaning the
        /// motor stopped short.
        /// </summary>
        private async Task<bool> WaitForEndPosition(MotorDirection dir)
        {
            Log.Debug($"WaitForEndPosition {dir} started");
            while (true)
            {
                await Task.Delay(100);

                // stop request
                if (_cancelControlRunRequested
                    // safety check: we have no motor move and have no open end position active
                    || (dir == MotorDirection.Close && MotorRunsOpen.Value.Value.Value == false && _endPositionOpenReached == false)
                    || (dir == MotorDirection.Open && MotorRunsClose.Value.Value.Value == false && _endPositionCloseReached == false))
                {
                    // Async void, so the stop command is sent without the loop waiting for its
                    // result.
                    MoveCommandStop();
                    Log.Debug("Cancel requested");

                    return false;
                }

                // wait for correct direction end position reached
                if (dir == MotorDirection.Close && _endPositionOpenReached == false)
                {
                    continue;
                }

                if (dir == MotorDirection.Open && _endPositionCloseReached == false)
                {
                    continue;
                }

                break;
            }

            Log.Debug($"WaitForEndPosition {dir} ended");
            return true;
        }

        /// <summary>
        /// Returns true at once if the open end is already reached; a null reading goes on to the
        /// move. Otherwise it sends move open, allows 5000 ms for the motor to report running, then
        /// polls until the open end is reached.
        /// </summary>
        private async Task<bool> MoveToEndPositionOpen()
        {
            // no further moves required if end position is reached
            if (EndPositionOpen.Value.Value.HasValue)
            {
                if (EndPositionOpen.Value.Value.Value)
                {
                    return true;
                }
            }

            Log.Debug("End position Open run started");

            var moveRequestResponse = await _renlanixService.WriteMoveOpenAsync();
            if (moveRequestResponse.Error)
            {
                return false;
            }

            // wait for start running
            if (await AwaitMonitoringWithTimeout(MotorRunsOpen.Value, true, 5000) == false)
            {
                return false;
            }

            // wait for end position
            return await WaitForEndPosition(MotorDirection.Close);
        }

        /// <summary>
        /// Same flow as MoveToEndPositionOpen for the closed end, but the end position reading is
        /// used without a HasValue check.
        /// </summary>
        private async Task<bool> MoveToEndPositionClose()
        {
            // no further moves required if end position is reached
            if (EndPositionClose.Value.Value.Value)
            {
                return true;
            }

            Log.Debug("End position Close run started");

            var moveRequestResponse = await _renlanixService.WriteMoveCloseAsync();
            if (moveRequestResponse.Error)
            {
                return false;
            }

            // wait for start running
            if (await AwaitMonitoringWithTimeout(MotorRunsClose.Value, true, 5000) == false)
            {
                return false;
            }

            // wait for end position
            return await WaitForEndPosition(MotorDirection.Open);
        }

        /// <summary>
        /// Polls the value every 50 ms on a thread-pool thread and races it against a delay. It
        /// returns true only if the value matched first. With a 5000 ms timeout and a match at 1200
        /// ms, the polling task wins. A null value never equals compareVal, so polling continues.
        /// </summary>
        private async Task<bool> AwaitMonitoringWithTimeout(DataObjectValueBool dataObjectSetting, bool compareVal, int timeOutInMs)
        {
            CancellationTokenSource cts = new CancellationTokenSource();
            Task compTask = Task.Run(() =>
            {
                while (dataObjectSetting.Value.Value != compareVal)
                {
                    Thread.Sleep(50);

                    if (cts.IsCancellationRequested)
                    {
                        break;
                    }
                }
            }, cts.Token);

            var task = await Task.WhenAny(compTask, Task.Delay(TimeSpan.FromMilliseconds(timeOutInMs), cts.Token));
            // Cancels whichever task is still running: the polling loop breaks on its next check,
            // and the delay ends.
            cts.Cancel();

            return task == compTask;
        }

        private async void MoveCommandStop()
        {
            await _renlanixService.WriteMoveStopAsync();
        }

        #region SupportPoint event handling

        /// <summary>
        /// Presence of the point's name in the series metadata shows whether it is currently drawn.
        /// Drawn and active, or undrawn and inactive, need nothing. The other two cases go to
        /// IsActiveChangedImpl. The finally block recomputes CanDeactivateSupportPoint even on an
        /// early return.
        /// </summary>
        private void IsActiveChanged(DataObjectValue sender)
        {
            try
            {
                if (_blockChartUpdate || DirectionSettings.IsValid == false)
                {
                    return;
                }

                // The point is matched by reference to the changed setting; First throws if no
                // point owns it.
                var sp = DirectionSettings.SupportPoints.First(x => x.IsActive.ValueSettingEnum == sender);
                // is the support point already in the data series?
                if (DataSeries.Metadata.Any(x => x is SupportPointMetadata data && data.Name == sp.Name))
                {
                    if (sp.IsActive.ValueSettingEnum.ValueBool)
                    {
                        // already exists
                        return;
                    }
                }
                // is not active
                else if (sp.IsActive.ValueSettingEnum.ValueBool == false)
                {
                    return;
                }

                DisableDataSeriesUpdateEvent();

                // call implementation
                IsActiveChangedImpl(GetDataSeriesIndex(sp), sp);

                EnableDataSeriesUpdateEvent();
            }
            finally
            {
                CheckCanDeactivateSupportPoint();
            }
        }

        private void ValueChanged(DataObjectValue sender)
        {
            if (_blockChartUpdate || DirectionSettings.IsValid == false)
            {
                return;
            }

            // Inactive points are not in the series, so their value changes need no chart edit.
            var sp = DirectionSettings.SupportPoints.First(x => x.Value.ValueSettingScaled.Equals(sender));
            if (sp.IsActive.ValueSettingEnum.ValueBool == false)
            {
                return;
            }

            // Computed before the handler is detached; the mapping depends only on the support
            // point flags.
            var index = GetDataSeriesIndex(sp);

            DisableDataSeriesUpdateEvent();

            // call implementation
            ValueChangedImpl(index, sp);

            EnableDataSeriesUpdateEvent();
        }

        private void PositionChanged(DataObjectValue sender)
        {
            if (_blockChartUpdate || DirectionSettings.IsValid == false)
            {
                return;
            }

            // The point is matched by its position setting, using Equals as for the value setting.
            var sp = DirectionSettings.SupportPoints.First(x => x.Position.ValueSettingScaled.Equals(sender));
            if (sp.IsActive.ValueSettingEnum.ValueBool == false)
            {
                return;
            }

            var index = GetDataSeriesIndex(sp);

            DisableDataSeriesUpdateEvent();

            // call implementation
            PositionChangedImpl(index, sp);

            EnableDataSeriesUpdateEvent();
        }

        #endregion

        /// <summary>
        /// Starts at 1 because index 0 is the begin point, then counts the active points before
        /// listIndex. With active flags [true, false, true, true] and listIndex 3, the result is 1
        /// + 2 = 3.
        /// </summary>
        private int GetDataSeriesIndex(int listIndex)
        {
            int dataSeriesIndex = 1;
            for (int i = 0; i < listIndex; i++)
            {
                if (DirectionSettings.SupportPoints[i].IsActive.ValueSettingEnum.ValueBool)
                {
                    dataSeriesIndex++;
                }
            }

            return dataSeriesIndex;
        }

        private int GetDataSeriesIndex(ActivatableValuePair point)
        {
            return GetDataSeriesIndex(GetListIndex(point));
        }

        /// <summary>
        /// IndexOf returns -1 for an unknown point, which GetDataSeriesIndex then maps to 1.
        /// </summary>
        private int GetListIndex(ActivatableValuePair point)
        {
            return DirectionSettings.SupportPoints.IndexOf(point);
        }

        /// <summary>
        /// Inverse of GetDataSeriesIndex, returning -1 for the begin and end points and for
        /// out-of-range indices. With flags [true, false, true] and a series of count 4, index 2
        /// gives active position 1, which is SupportPoints index 2.
        /// </summary>
        private int GetListIndex(int dataSeriesIndex)
        {
            // first and last points are the begin/end points
            if (dataSeriesIndex == 0 || dataSeriesIndex == DataSeries.Count - 1)
            {
                return -1;
            }

            var activeSp = DirectionSettings.SupportPoints.Where(x => x.IsActive.ValueSettingEnum.ValueBool).ToList();
            int listIndex = dataSeriesIndex - 1;

            if (listIndex < 0 || listIndex >= activeSp.Count)
            {
                return -1;
            }

            return DirectionSettings.SupportPoints.IndexOf(activeSp[listIndex]);
        }

        /// <summary>
        /// Only updates and inserts, such as a point dragged on the chart, are written back.
        /// _blockChartUpdate stops the resulting setting changes from triggering ValueChanged or
        /// PositionChanged on the same point.
        /// </summary>
        private void DataSeriesOnDataSeriesChanged(object sender, DataSeriesChangedEventArgs e)
        {
            if (e.DataSeriesAction != DataSeriesAction.Update && e.DataSeriesAction != DataSeriesAction.Insert)
            {
                return;
            }

            int listIndex = GetListIndex(e.StartIndex);
            if (listIndex < 0)
            {
                return;
            }

            _blockChartUpdate = true;

            SetPointFromGraph(e.StartIndex, listIndex, DataSeries.XValues[e.StartIndex], DataSeries.YValues[e.StartIndex]);

            _blockChartUpdate = false;
        }

        /// <summary>
        /// Called once from Init with the first support point, before the first FillDataSeries.
        /// </summary>
        protected abstract void InitImpl(ActivatableValuePair firstPoint);
        /// <summary>
        /// Called by RedrawChart with DataSeries cleared and its change handler detached; the
        /// points arrive in list order.
        /// </summary>
        protected abstract void FillDataSeries(List<ActivatableValuePair> activePoints);
        /// <summary>
        /// Called with the change handler detached, with the index from GetDataSeriesIndex, only
        /// when the point's drawn state differs from its active flag.
        /// </summary>
        protected abstract void IsActiveChangedImpl(int dataSeriesIndex, ActivatableValuePair sp);
        protected abstract void ValueChangedImpl(int dataSeriesIdx, ActivatableValuePair sp);
        protected abstract void PositionChangedImpl(int dataSeriesIdx, ActivatableValuePair sp);
        /// <summary>
        /// Called while _blockChartUpdate is true, with listIndex already mapped back into
        /// SupportPoints.
        /// </summary>
        protected abstract void SetPointFromGraph(int dataSeriesIndex, int listIndex, double xValue, double yValue);

        /// <summary>
        /// Removing the handler first keeps it attached at most once, even when Enable is called
        /// twice in a row.
        /// </summary>
        private void EnableDataSeriesUpdateEvent()
        {
            DisableDataSeriesUpdateEvent();
            DataSeries.DataSeriesChanged += DataSeriesOnDataSeriesChanged;
        }

        private void DisableDataSeriesUpdateEvent()
        {
            DataSeries.DataSeriesChanged -= DataSeriesOnDataSeriesChanged;
        }

        /// <summary>
        /// Each subscription callback below forwards the change to its handler or to the subclass
        /// hook.
        /// </summary>
        private void OnPositionPzdValueChanged(decimal? value)
        {
            PositionDeviceValueChanged();
        }

        private void OnRotationalSpeedPzdValueChanged(decimal? value)
        {
            SpeedDeviceValueChanged();
        }

        /// <summary>
        /// Every service mode change re-evaluates whether control is still permitted.
        /// </summary>
        private void OnServiceModeValueChanged(uint? value)
        {
            ServiceModeOnOnValueChanged();
        }

        private void OnSwitchPositionValueChanged(uint? value)
        {
            SwitchPositionOnOnValueChanged();
        }

        private void OnEndPositionCloseValueChanged(bool? value)
        {
            EndPositionCloseOnOnValueChanged();
        }

        private void OnEndPositionOpenValueChanged(bool? value)
        {
            EndPositionOpenOnOnValueChanged();
        }

        private void OnMotorRunsOpenValueChanged(bool? value)
        {
            MotorRunsOpenOnValueChanged();
        }

        private void OnMotorRunsCloseValueChanged(bool? value)
        {
            MotorRunsCloseOnValueChanged();
        }
    }
}
