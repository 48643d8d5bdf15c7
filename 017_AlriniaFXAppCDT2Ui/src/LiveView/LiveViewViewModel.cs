/*
 * Shows a live chart of actuator position and torque over time, fed by a logger, and saves, loads
 * and exports those charts. A public constructor assigns the device info service and then calls
 * Init, which creates the logger, subscribes to its events, sets the axis ranges and defaults, and
 * builds the two chart series. While logging runs, data-point events from the logger append
 * samples to the series, and MinDate/MaxDate events move the visible time window. Start and stop
 * set IsBusy, and the logger's LoggingStarted and LoggingStopped events clear it again. Every
 * command's CanExecute depends on IsBusy and IsLoggingActive, and Start and Stop also depend on
 * IsConnected.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.LiveView.Schema;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using GalaSoft.MvvmLight.CommandWpf;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.ViewportManagers;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.PointMarkers;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Data.Model;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.LiveView
{
    public class LiveViewViewModel : Device.ViewModels.DeviceDocumentPanelViewModel
    {
        /// <summary>
        /// Held while the torque series is changed in TorqueDataObjectOnDataPointsUpdated. The
        /// position series has its own lock, so updates to one series never wait on the other.
        /// </summary>
        private readonly object _lockTorque = new object();
        private readonly object _lockPosition = new object();
        /// <summary>
        /// Created in Init and replaced on every call to it. OnDispose checks it for null before
        /// unsubscribing.
        /// </summary>
        private ILogger _logger;
        /// <summary>
        /// Its NominalTorque is set from the open nominal torque parameter in
        /// LoggerOnParameterChanged. It then converts the open fault limit into the value shown
        /// with a "%" suffix. It is kept apart from the close converter because each direction has
        /// its own nominal torque.
        /// </summary>
        private readonly NmToRelConverter _nmOpenConverter;
        private readonly NmToRelConverter _nmCloseConverter;
        /// <summary>
        /// Used only when TorqueAsNm is false, to show the nominal torques in the other unit.
        /// </summary>
        private readonly NmToLbsFtConverter _nmToLbsFtConverter;

        #region FileSaveKey

        /// <summary>
        /// Remembers the save dialog's settings under this key. The open and export dialogs use
        /// their own literal keys.
        /// </summary>
        private readonly string _fileSaveKey = "LiveViewSave";

        #endregion

        #region Commands

        /// <summary>
        /// The CanExecute rule of every command is set in the private constructor.
        /// </summary>
        public RelayCommand OpenRecordCommand { get; }

        public RelayCommand SaveRecordCommand { get; }

        public RelayCommand ExportRecordCommand { get; }

        public RelayCommand SaveScreenshotCommand { get; }

        public RelayCommand PrintPreviewCommand { get; }

        public RelayCommand StartLiveViewCommand { get; }

        public RelayCommand StopLiveViewCommand { get; }

        public RelayCommand ResetLiveViewCommand { get; }

        public RelayCommand ShowRemoteCommand { get; }

        public RelayCommand ResetZoomCommand { get; }

        #endregion

        /// <summary>
        /// The series in LoadSeries refer to these ids, and the view's axes must use the same
        /// strings. Position is drawn on the primary Y axis and torque on the secondary one.
        /// </summary>
        public const string LIVE_VIEW_X_AXIS_ID = "LiveViewXAxisId";
        public const string LIVE_VIEW_PRIMARY_AXIS_ID = "LiveViewPrimaryAxisId";
        public const string LIVE_VIEW_SECONDARY_AXIS_ID = "LiveViewSecondaryAxisId";

        #region Fields

        /// <summary>
        /// Created in LoadSeries. While live data comes in, a non-empty series ends with two helper
        /// points that AddDataPoints manages.
        /// </summary>
        private XyDataSeries<DateTime, double> _actualPositionDataSeries;
        private XyDataSeries<DateTime, double> _torqueDataSeries;
        private FastLineRenderableSeries _actualPositionSeries;
        private FastLineRenderableSeries _torqueSeries;

        /// <summary>
        /// The dispatcher of the thread that runs the constructor. InvalidateRequerySuggested posts
        /// command re-evaluation to it.
        /// </summary>
        private readonly Dispatcher _dispatcher;

        /// <summary>
        /// The current window and the scroll bounds of the time axis. The visible range is pushed
        /// into StartDate/EndDate, and the limit is pushed into MinDate/MaxDate.
        /// </summary>
        private DateRange _xVisibleRange;
        private DateRange _xVisibleRangeLimit;

        private DoubleRange _yVisibleRange;
        private DoubleRange _yVisibleRangeLimit;

        private DoubleRange _y2VisibleRange;
        private DoubleRange _y2VisibleRangeLimit;

        private bool _isLoggingActive;
        private bool _isConnected;
        private bool _showTripTorqueCloseWarn;
        private bool _showTripTorqueCloseLimit;
        private bool _showTripTorqueOpenWarn;
        private bool _showTripTorqueOpenLimit;
        private double _tripTorqueOpenWarn;
        private string _tripTorqueOpenWarnText;
        private double _tripTorqueOpenLimit;
        private string _tripTorqueOpenLimitText;
        private double _tripTorqueCloseWarn;
        private string _tripTorqueCloseWarnText;
        private double _tripTorqueCloseLimit;
        private string _tripTorqueCloseLimitText;
        private string _deviceType;
        private string _serialNumber;
        private string _orderNumber;
        private string _torqueNomClose;
        private string _torqueNomOpen;
        private bool _torqueAsNm;
        private bool _printingMode;
        private bool _torqueWarningOpen;
        private bool _torqueWarningClose;
        private bool _torqueErrorOpen;
        private bool _torqueErrorClose;
        private string _selectedTheme;
        private bool _hasMwg;
        private string _primaryAxisTitle;
        private string _secondaryAxisTitle;
        private DateTime _startDate;
        private DateTime _endDate;
        private DateTime _minDate;
        private DateTime _maxDate;
        /// <summary>
        /// When false, UpdateVisibleRange returns at once, so incoming data no longer moves the
        /// time axis.
        /// </summary>
        private bool _updateDiagram;
        /// <summary>
        /// Turns on the sliding window in UpdateVisibleRange. WindowSize is its width in seconds,
        /// and MeasurementPadding is how far, as a percentage of that width, the window reaches
        /// past the newest sample.
        /// </summary>
        private bool _scopeEffect;
        private int _windowSize;
        private int _measurementPadding;
        private string _loggingDuration;
        private bool _showLegend;
        private RecentFilesService _recentFilesService;
        /// <summary>
        /// Assigned by each public constructor before Init runs, because RecalculateTorqueValues
        /// reads it when Init sets TorqueAsNm.
        /// </summary>
        private readonly RenlanixDeviceInfoService _renlanixDeviceInfoService;

        #endregion

        #region Events

        /// <summary>
        /// Raised by the zoom, print and screenshot commands so the view can act on its chart
        /// control.
        /// </summary>
        internal event EventHandler ResetZoomPressed;

        internal event EventHandler PrintPreviewPressed;

        internal event EventHandler SaveScreenshotPressed;

        #endregion

        #region Properties

        public ObservableCollectionEx<IRenderableSeries> RenderableSeries { get; }

        /// <summary>
        /// Stays null when creating the collection throws FileNotFoundException in the constructor.
        /// </summary>
        public AnnotationCollection Annotations { get;  }

        /// <summary>
        /// Setting this can re-enter itself. UpdateStartEndDate sets StartDate and EndDate, and
        /// each of those calls ApplyDate, which may assign XVisibleRange again. The equality checks
        /// stop the loop, and a range outside the limit settles clamped to it. For example, (-5 s,
        /// 40 s) with a limit of (0 s, 30 s) passes through (0 s, old end) and ends at (0 s, 30 s).
        /// </summary>
        public DateRange XVisibleRange
        {
            get => _xVisibleRange;
            set
            {
                if (Equals(value, _xVisibleRange)) return;
                _xVisibleRange = value;
                RaisePropertyChanged(nameof(XVisibleRange));

                // XVisibleRangeLimit must already be non-null here, which is why Init sets the
                // limit before the first visible range.
                UpdateStartEndDate(_xVisibleRange, XVisibleRangeLimit);

                // The command predicates read IsBusy and the logging state, so CommandManager is
                // asked to query CanExecute again after the window moves.
                InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// BeginInvoke queues the call to run later on the captured dispatcher, so the caller does
        /// not wait for it.
        /// </summary>
        private void InvalidateRequerySuggested()
        {
            _dispatcher.BeginInvoke(new Action(CommandManager.InvalidateRequerySuggested));
        }

        /// <summary>
        /// Clamps each end into the limit on its own. A null visible range is ignored, but a null
        /// limit is not allowed. Because StartDate is assigned before EndDate, ApplyDate sees a mix
        /// of the new start and the old end for one step.
        /// </summary>
        private void UpdateStartEndDate(DateRange visibleRange, DateRange visibleRangeLimit)
        {
            if (visibleRange == null)
                return;

            var start = visibleRange.Min;
            var end = visibleRange.Max;

            if (start < visibleRangeLimit.Min) start = visibleRangeLimit.Min;
            if (start > visibleRangeLimit.Max) start = visibleRangeLimit.Max;
            if (end < visibleRangeLimit.Min) end = visibleRangeLimit.Min;
            if (end > visibleRangeLimit.Max) end = visibleRangeLimit.Max;

            StartDate = start;
            EndDate = end;
        }

        /// <summary>
        /// Mirrors the bounds into MinDate/MaxDate, which UpdateCharts uses for LoggingDuration. It
        /// does not clamp the current visible range again.
        /// </summary>
        public DateRange XVisibleRangeLimit
        {
            get => _xVisibleRangeLimit;
            set
            {
                if (Equals(value, _xVisibleRangeLimit)) return;
                _xVisibleRangeLimit = value;
                RaisePropertyChanged(nameof(XVisibleRangeLimit));

                MinDate = _xVisibleRangeLimit.Min;
                MaxDate = _xVisibleRangeLimit.Max;

                InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Init starts the position axis at -5..105 and the torque axis at -205..205. Only the
        /// setters below change them.
        /// </summary>
        public DoubleRange YVisibleRange
        {
            get => _yVisibleRange;
            set
            {
                if (Equals(value, _yVisibleRange)) return;
                _yVisibleRange = value;
                RaisePropertyChanged(nameof(YVisibleRange));
            }
        }

        public DoubleRange YVisibleRangeLimit
        {
            get => _yVisibleRangeLimit;
            set
            {
                if (Equals(value, _yVisibleRangeLimit)) return;
                _yVisibleRangeLimit = value;
                RaisePropertyChanged(nameof(YVisibleRangeLimit));
            }
        }

        public DoubleRange Y2VisibleRange
        {
            get => _y2VisibleRange;
            set
            {
                if (Equals(value, _y2VisibleRange)) return;
                _y2VisibleRange = value;
                RaisePropertyChanged(nameof(Y2VisibleRange));
            }
        }

        public DoubleRange Y2VisibleRangeLimit
        {
            get => _y2VisibleRangeLimit;
            set
            {
                if (Equals(value, _y2VisibleRangeLimit)) return;
                _y2VisibleRangeLimit = value;
                RaisePropertyChanged(nameof(Y2VisibleRangeLimit));
            }
        }

        public bool IsLoggingActive
        {
            get => _isLoggingActive;
            set
            {
                if (value == _isLoggingActive)
                    return;

                _isLoggingActive = value;
                RaisePropertyChanged(nameof(IsLoggingActive));
            }
        }

        public bool IsConnected
        {
            get => _isConnected;
            set
            {
                if (value == _isConnected)
                    return;

                _isConnected = value;
                RaisePropertyChanged(nameof(IsConnected));
            }
        }

        public bool ShowTripTorqueCloseWarn
        {
            get => _showTripTorqueCloseWarn;
            set
            {
                if (value == _showTripTorqueCloseWarn) 
                    return;

                _showTripTorqueCloseWarn = value;
                RaisePropertyChanged(nameof(ShowTripTorqueCloseWarn));
            }
        }

        public bool ShowTripTorqueCloseLimit
        {
            get => _showTripTorqueCloseLimit;
            set
            {
                if (value == _showTripTorqueCloseLimit) 
                    return;

                _showTripTorqueCloseLimit = value;
                RaisePropertyChanged(nameof(ShowTripTorqueCloseLimit));
            }
        }

        public bool ShowTripTorqueOpenWarn
        {
            get => _showTripTorqueOpenWarn;
            set
            {
                if (value == _showTripTorqueOpenWarn) 
                    return;

                _showTripTorqueOpenWarn = value;
                RaisePropertyChanged(nameof(ShowTripTorqueOpenWarn));
            }
        }

        public bool ShowTripTorqueOpenLimit
        {
            get => _showTripTorqueOpenLimit;
            set
            {
                if (value == _showTripTorqueOpenLimit) 
                    return;

                _showTripTorqueOpenLimit = value;
                RaisePropertyChanged(nameof(ShowTripTorqueOpenLimit));
            }
        }

        /// <summary>
        /// A change smaller than double.Epsilon counts as no change. Each new value rebuilds the
        /// label, for example 30 gives "&lt;warning text&gt;: 30 %".
        /// </summary>
        public double TripTorqueOpenWarn
        {
            get => _tripTorqueOpenWarn;
            set
            {
                if (Math.Abs(value - _tripTorqueOpenWarn) < double.Epsilon)
                    return;

                _tripTorqueOpenWarn = value;
                RaisePropertyChanged(nameof(TripTorqueOpenWarn));

                TripTorqueOpenWarnText =
                    $"{SoftwareTexts.T_LiveView_TorqueWarningOPEN_1160}: {_tripTorqueOpenWarn} %";
            }
        }

        public string TripTorqueOpenWarnText
        {
            get => _tripTorqueOpenWarnText;
            set
            {
                if (value == _tripTorqueOpenWarnText) 
                    return;

                _tripTorqueOpenWarnText = value;
                RaisePropertyChanged(nameof(TripTorqueOpenWarnText));
            }
        }

        public double TripTorqueOpenLimit
        {
            get => _tripTorqueOpenLimit;
            set
            {
                if (Math.Abs(value - _tripTorqueOpenLimit) < double.Epsilon)
                    return;

                _tripTorqueOpenLimit = value;
                RaisePropertyChanged(nameof(TripTorqueOpenLimit));

                TripTorqueOpenLimitText =
                    $"{SoftwareTexts.T_LiveView_TorqueFaultOPEN_1162}: {_tripTorqueOpenLimit} %";
            }
        }

        public string TripTorqueOpenLimitText
        {
            get => _tripTorqueOpenLimitText;
            set
            {
                if (value == _tripTorqueOpenLimitText) 
                    return;

                _tripTorqueOpenLimitText = value;
                RaisePropertyChanged(nameof(TripTorqueOpenLimitText));
            }
        }

        public double TripTorqueCloseWarn
        {
            get => _tripTorqueCloseWarn;
            set
            {
                if (Math.Abs(value - _tripTorqueCloseWarn) < double.Epsilon)
                    return;

                _tripTorqueCloseWarn = value;
                RaisePropertyChanged(nameof(TripTorqueCloseWarn));

                // Close values are stored negative (see LoggerOnParameterChanged), so Math.Abs
                // makes the label show the size. A stored value of -40 reads "40 %".
                TripTorqueCloseWarnText =
                    $"{SoftwareTexts.T_LiveView_TorqueWarningCLOSE_1161}: {Math.Abs(_tripTorqueCloseWarn)} %";
            }
        }

        public string TripTorqueCloseWarnText
        {
            get => _tripTorqueCloseWarnText;
            set
            {
                if (value == _tripTorqueCloseWarnText) 
                    return;

                _tripTorqueCloseWarnText = value;
                RaisePropertyChanged(nameof(TripTorqueCloseWarnText));
            }
        }

        public double TripTorqueCloseLimit
        {
            get => _tripTorqueCloseLimit;
            set
            {
                if (Math.Abs(value - _tripTorqueCloseLimit) < double.Epsilon)
                    return;

                _tripTorqueCloseLimit = value;
                RaisePropertyChanged(nameof(TripTorqueCloseLimit));

                TripTorqueCloseLimitText =
                    $"{SoftwareTexts.T_LiveView_TorqueFaultCLOSE_1163}: {Math.Abs(_tripTorqueCloseLimit)} %";
            }
        }

        public string TripTorqueCloseLimitText
        {
            get => _tripTorqueCloseLimitText;
            set
            {
                if (value == _tripTorqueCloseLimitText) 
                    return;

                _tripTorqueCloseLimitText = value;
                RaisePropertyChanged(nameof(TripTorqueCloseLimitText));
            }
        }

        public string DeviceType
        {
            get => _deviceType;
            set
            {
                if (value == _deviceType) 
                    return;

                _deviceType = value;
                RaisePropertyChanged(nameof(DeviceType));
            }
        }

        public string SerialNumber
        {
            get => _serialNumber;
            set
            {
                if (value == _serialNumber) 
                    return;

                _serialNumber = value;
                RaisePropertyChanged(nameof(SerialNumber));
            }
        }

        public string OrderNumber
        {
            get => _orderNumber;
            set
            {
                if (value == _orderNumber) 
                    return;

                _orderNumber = value;
                RaisePropertyChanged(nameof(OrderNumber));
            }
        }

        public string TorqueNomClose
        {
            get => _torqueNomClose;
            set
            {
                if (value == _torqueNomClose) 
                    return;

                _torqueNomClose = value;
                RaisePropertyChanged(nameof(TorqueNomClose));
            }
        }

        public string TorqueNomOpen
        {
            get => _torqueNomOpen;
            set
            {
                if (value == _torqueNomOpen) 
                    return;

                _torqueNomOpen = value;
                RaisePropertyChanged(nameof(TorqueNomOpen));
            }
        }

        /// <summary>
        /// Rebuilds TorqueNomClose/TorqueNomOpen in the chosen unit. The trip torque percentages
        /// stay as they are.
        /// </summary>
        public bool TorqueAsNm
        {
            get => _torqueAsNm;
            set
            {
                if (value == _torqueAsNm) 
                    return;

                _torqueAsNm = value;
                RaisePropertyChanged(nameof(TorqueAsNm));

                RecalculateTorqueValues();
            }
        }

        public bool PrintingMode
        {
            get => _printingMode;
            set
            {
                if (value == _printingMode) 
                    return;

                _printingMode = value;
                RaisePropertyChanged(nameof(PrintingMode));
            }
        }


        public bool TorqueWarningOpen
        {
            get => _torqueWarningOpen;
            set
            {
                if (value == _torqueWarningOpen) 
                    return;
                _torqueWarningOpen = value;
                RaisePropertyChanged(nameof(TorqueWarningOpen));
            }
        }
        
        public bool TorqueWarningClose
        {
            get => _torqueWarningClose;
            set
            {
                if (value == _torqueWarningClose) return;
                _torqueWarningClose = value;
                RaisePropertyChanged(nameof(TorqueWarningClose));
            }
        }
        
        public bool TorqueErrorOpen
        {
            get => _torqueErrorOpen;
            set
            {
                if (value == _torqueErrorOpen) 
                    return;

                _torqueErrorOpen = value;
                RaisePropertyChanged(nameof(TorqueErrorOpen));
            }
        }
        
        public bool TorqueErrorClose
        {
            get => _torqueErrorClose;
            set
            {
                if (value == _torqueErrorClose) 
                    return;

                _torqueErrorClose = value;
                RaisePropertyChanged(nameof(TorqueErrorClose));
            }
        }

        public string SelectedTheme
        {
            get => _selectedTheme;
            set
            {
                if (value == _selectedTheme) 
                    return;

                _selectedTheme = value;
                RaisePropertyChanged(nameof(SelectedTheme));
            }
        }

        /// <summary>
        /// Switches the primary axis title between the position-and-vibration text and the plain
        /// position text.
        /// </summary>
        public bool HasMwg
        {
            get => _hasMwg;
            set
            {
                if (value == _hasMwg) 
                    return;

                _hasMwg = value;
                RaisePropertyChanged(nameof(HasMwg));

                UpdateAxisTitles();
            }
        }

        /// <summary>
        /// Only the primary title depends on HasMwg. The secondary title is the same in both cases.
        /// </summary>
        private void UpdateAxisTitles()
        {
            PrimaryAxisTitle = HasMwg
                ? $"{SoftwareTexts.T_LiveView_PositionVibration_1124} [%]"
                : $"{SoftwareTexts.T_RemoteControlDialog_Position_305} [%]";

            SecondaryAxisTitle = $"{SoftwareTexts.T_RemoteControlDialog_OPEN_310} <- " +
                                 $"{SoftwareTexts.T_RemoteControlDialog_Torque_306} [%] -> " +
                                 $"{SoftwareTexts.T_RemoteControlDialog_CLOSE_312}";
        }

        public string PrimaryAxisTitle
        {
            get => _primaryAxisTitle;
            set
            {
                if (value == _primaryAxisTitle) 
                    return;

                _primaryAxisTitle = value;
                RaisePropertyChanged(nameof(PrimaryAxisTitle));
            }
        }

        public string SecondaryAxisTitle
        {
            get => _secondaryAxisTitle;
            set
            {
                if (value == _secondaryAxisTitle) 
                    return;

                _secondaryAxisTitle = value;
                RaisePropertyChanged(nameof(SecondaryAxisTitle));
            }
        }

        /// <summary>
        /// Each change calls ApplyDate, so editing the start or end date moves the chart window.
        /// </summary>
        public DateTime StartDate
        {
            get => _startDate;
            set
            {
                if (value == _startDate) 
                    return;

                _startDate = value;
                RaisePropertyChanged(nameof(StartDate));

                ApplyDate();
            }
        }

        public DateTime EndDate
        {
            get => _endDate;
            set
            {
                if (value == _endDate) 
                    return;

                _endDate = value;
                RaisePropertyChanged(nameof(EndDate));

                ApplyDate();
            }
        }

        public DateTime MinDate
        {
            get => _minDate;
            set
            {
                if (value == _minDate) 
                    return;

                _minDate = value;
                RaisePropertyChanged(nameof(MinDate));
            }
        }

        public DateTime MaxDate
        {
            get => _maxDate;
            set
            {
                if (value == _maxDate) 
                    return;

                _maxDate = value;
                RaisePropertyChanged(nameof(MaxDate));
            }
        }

        /// <summary>
        /// If start is after end, end is pulled up to start. For example, a start of 12:00:10 and
        /// an end of 12:00:05 give the empty window (12:00:10, 12:00:10). XVisibleRange is only
        /// assigned when an end really differs, which helps end the loop with the XVisibleRange
        /// setter.
        /// </summary>
        private void ApplyDate()
        {
            var start = StartDate;
            var end = EndDate;

            if (start > end)
            {
                end = start;
            }

            if (XVisibleRange == null || start != XVisibleRange.Min || end != XVisibleRange.Max)
            {
                XVisibleRange = new DateRange(start, end);
            }
        }

        public bool UpdateDiagram
        {
            get => _updateDiagram;
            set
            {
                if (value == _updateDiagram) 
                    return;

                _updateDiagram = value;
                RaisePropertyChanged(nameof(UpdateDiagram));
            }
        }

        public bool ScopeEffect
        {
            get => _scopeEffect;
            set
            {
                if (value == _scopeEffect) 
                    return;

                _scopeEffect = value;
                RaisePropertyChanged(nameof(ScopeEffect));
            }
        }

        /// <summary>
        /// Width of the sliding window in seconds. UpdateVisibleRange subtracts it from the window
        /// end.
        /// </summary>
        public int WindowSize
        {
            get => _windowSize;
            set
            {
                if (value == _windowSize) 
                    return;

                _windowSize = value;
                RaisePropertyChanged(nameof(WindowSize));
            }
        }

        /// <summary>
        /// Percentage of WindowSize added after the newest sample. With 30 and 30, the window
        /// reaches 9 s past the newest sample.
        /// </summary>
        public int MeasurementPadding
        {
            get => _measurementPadding;
            set
            {
                if (value == _measurementPadding) 
                    return;

                _measurementPadding = value;
                RaisePropertyChanged(nameof(MeasurementPadding));
            }
        }

        /// <summary>
        /// Text built by TimeHelper from MinDate up to the logger's MaxDate in UpdateCharts.
        /// </summary>
        public string LoggingDuration
        {
            get => _loggingDuration;
            set
            {
                if (value == _loggingDuration) 
                    return;

                _loggingDuration = value;
                RaisePropertyChanged(nameof(LoggingDuration));
            }
        }

        public bool ShowLegend
        {
            get => _showLegend;
            set
            {
                if (value == _showLegend) 
                    return;

                _showLegend = value;
                RaisePropertyChanged(nameof(ShowLegend));
            }
        }

        /// <summary>
        /// True when the base class reports no physical device. The offline constructor passes
        /// false for that connection flag.
        /// </summary>
        public bool OfflineMode => !HasPhysicalDevice;

        public IViewportManager ViewportManager { get; }

        public CDT2Settings Settings { get; }

        public PhysicalDeviceViewModel PhysicalDeviceViewModel { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// Offline constructor. With no PhysicalDeviceViewModel, IsConnected is never set to true,
        /// so the start and stop commands cannot run, ShowRemoteCommand stays null and the logger
        /// gets a null service.
        /// </summary>
        public LiveViewViewModel(CDT2Settings settings, RenlanixDeviceInfoService renlanixRenlanixDeviceInfoService, RecentFilesService recentFilesService)
            : this(settings, recentFilesService, renlanixRenlanixDeviceInfoService.ProductVariant.ProductType, false)
        {
            _renlanixDeviceInfoService = renlanixRenlanixDeviceInfoService;

            Init();
        }



        /// <summary>
        /// Device constructor. It subscribes to PropertyChanged to track the connection, and
        /// OnDispose removes that subscription. The service is assigned before Init for the reason
        /// given there.
        /// </summary>
        public LiveViewViewModel(
            CDT2Settings settings,
            PhysicalDeviceViewModel physicalDeviceViewModel,
            RecentFilesService recentFilesService)
            : this(settings, recentFilesService, physicalDeviceViewModel.RenlanixDeviceInfoService.ProductVariant.ProductType,
                true)
        {
            PhysicalDeviceViewModel = physicalDeviceViewModel;
            _renlanixDeviceInfoService = physicalDeviceViewModel.RenlanixDeviceInfoService;
            physicalDeviceViewModel.PropertyChanged += PhysicalDeviceViewModelOnPropertyChanged;
            ShowRemoteCommand = physicalDeviceViewModel.ShowRemoteControlCommand;

            UpdateIsConnectedState();

            Init();
        }

        /// <summary>
        /// Shared setup for both public constructors. It must not call Init, because the device
        /// info service and PhysicalDeviceViewModel are assigned only after it returns.
        /// </summary>
        private LiveViewViewModel(CDT2Settings settings, RecentFilesService recentFilesService, ProductType productType, bool hasPhysicalDeviceConnection)
            : base(productType, hasPhysicalDeviceConnection)
        {
            _recentFilesService = recentFilesService;
            Settings = settings;
            _nmOpenConverter = new NmToRelConverter();
            _nmCloseConverter = new NmToRelConverter();
            _nmToLbsFtConverter = new NmToLbsFtConverter();

            // File and print commands are blocked while logging or busy. Start needs a connection
            // with no logging, and stop needs a connection with logging running. Reset zoom only
            // checks IsBusy.
            OpenRecordCommand = new RelayCommand(OpenRecord, () => !IsLoggingActive && !IsBusy);
            SaveRecordCommand = new RelayCommand(SaveRecord, () => !IsLoggingActive && !IsBusy);
            ExportRecordCommand = new RelayCommand(ExportRecord, () => !IsLoggingActive && !IsBusy);
            SaveScreenshotCommand = new RelayCommand(RaiseSaveScreenshotPressed, () => !IsLoggingActive && !IsBusy);

            PrintPreviewCommand = new RelayCommand(RaisePrintPreviewPressed, () => !IsLoggingActive && !IsBusy);
            StartLiveViewCommand = new RelayCommand(StartLiveView, () => IsConnected && !IsLoggingActive && !IsBusy);
            StopLiveViewCommand = new RelayCommand(StopLiveView, () => IsConnected && IsLoggingActive && !IsBusy);
            ResetLiveViewCommand = new RelayCommand(ResetLiveView, () => !IsLoggingActive && !IsBusy);
            ResetZoomCommand = new RelayCommand(RaiseResetZoomPressed, () => !IsBusy);
            // Captured here, so the view model should be built on the UI thread whose dispatcher
            // runs InvalidateRequerySuggested.
            _dispatcher = Dispatcher.CurrentDispatcher;

            try
            {
                Annotations = new AnnotationCollection();
            }
            catch (FileNotFoundException)
            {
              // ignore on unit tests, where dll is missing
            }

            RenderableSeries = new Client.Modules.Utils.Common.Logic.Collection.ObservableCollectionEx<IRenderableSeries>();

            ViewportManager = new DefaultViewportManager();
            DisplayNameTextId = "T_Ribbon_LiveView";

            // Starting theme for the view's theme binding.
            SelectedTheme = "Chrome";
        }

        /// <summary>
        /// Writes both series as semicolon-separated text. Row i holds the i-th position point and
        /// then the i-th torque point. The row count is the length of the longer series. For
        /// example, with 3 position and 5 torque points, rows 4 and 5 start with an empty ";;;"
        /// group. A NaN value also gives an empty group, which covers the trailing helper points
        /// from AddDataPoints.
        /// </summary>
        private void ExportRecord()
        {
            // A suggested name only. The dialog writes the chosen path back through the ref
            // argument.
            var fileName = $@"{"LiveViewExport"}_{SerialNumber}_{DateTime.Now:yyyyMMdd_HHmm}";
            var settings = new FileDialogSettings(Environment.SpecialFolder.Personal, "LiveViewExportRecord", Client.Modules.Core.Common.Logic.Base.Files.FileExtensionType.Csv);
            if (!SaveFileDialogEx.ShowDialog(
                    ref fileName,
                    settings))
            {
                return;
            }
            
            var builder = new StringBuilder();
            
            var valuesCounter = 0;

            if (_actualPositionDataSeries.HasValues && _actualPositionDataSeries.XValues.Count > valuesCounter)
            {
                valuesCounter = _actualPositionDataSeries.XValues.Count;
            }
            
            if (_torqueDataSeries.HasValues && _torqueDataSeries.XValues.Count > valuesCounter)
            {
                valuesCounter = _torqueDataSeries.XValues.Count;
            }

            // The first line holds each series' logger identifier above its three columns. The
            // second line holds the column names.
            builder.Append(_logger.ActualPositionDataObject.Identifier);
            builder.Append(";;;");
            builder.Append(_logger.TorqueDataObject.Identifier);
            builder.AppendLine(";;;");
            
            builder.AppendLine("X;X (Windows File Time);Y;X;X (Windows File Time);Y;");            
            
            for (var i = 0; i < valuesCounter; i++)
            {
                if (i < _actualPositionDataSeries.XValues.Count)
                {
                    var tp = _actualPositionDataSeries.XValues.ElementAt(i);
                    var value = _actualPositionDataSeries.YValues.ElementAt(i);
                    
                    if(!double.IsNaN(value))
                    {
                        // The timestamp is written as text and as a Windows file time from
                        // DateTime.ToFileTime. The value is formatted "f1" in the current culture,
                        // so its decimal separator depends on the machine.
                        builder.Append(tp.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                        builder.Append(";");
                        builder.Append(tp.ToFileTime());
                        builder.Append(";");
                        builder.Append(value.ToString("f1"));
                        builder.Append(";");
                    }
                    else
                    {
                        builder.Append(";;;");
                    }
                }
                else
                {
                    builder.Append(";;;");
                }
                
                if (i < _torqueDataSeries.XValues.Count)
                {
                    var tp = _torqueDataSeries.XValues.ElementAt(i);
                    var value = _torqueDataSeries.YValues.ElementAt(i);
                    
                    if(!double.IsNaN(value))
                    {
                        builder.Append(tp.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                        builder.Append(";");
                        builder.Append(tp.ToFileTime());
                        builder.Append(";");
                        builder.Append(value.ToString("f1"));
                        builder.AppendLine(";");
                    }
                    else
                    {
                        builder.AppendLine(";;;");
                    }
                }
                else
                {
                    builder.AppendLine(";;;");
                }
            }
            
            // A write failure is shown to the user and goes no further.
            try
            {
                File.WriteAllText(fileName, builder.ToString());                
            }
            catch (Exception e)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, e);                
            }
        }

        /// <summary>
        /// Does nothing in offline mode, where there is no device view model to read from.
        /// </summary>
        public void UpdateIsConnectedState()
        {
            if (PhysicalDeviceViewModel == null)
                return;

            IsConnected = PhysicalDeviceViewModel.IsConnected;
        }

        /// <summary>
        /// Reacts only to IsConnected. If the connection drops while logging, the view model marks
        /// itself busy and stops the logger on a worker thread. IsBusy is cleared later, when the
        /// logger raises LoggingStopped.
        /// </summary>
        private async void PhysicalDeviceViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if(!e.PropertyName.Equals(nameof(PhysicalDeviceViewModel.IsConnected)))
                return;

            IsConnected = PhysicalDeviceViewModel.IsConnected;

            if (!IsConnected && IsLoggingActive)
            {
                IsBusy = true;
                IsConnected = false;

                await Task.Run(() =>
                {
                    _logger.StopAbo();
                });
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Creates the logger and wires its events. This must run after PhysicalDeviceViewModel is
        /// assigned, because the logger gets its RenlanixService, and that is null in offline mode.
        /// </summary>
        public void Init()
        {
            _logger = new Logger(_renlanixDeviceInfoService, PhysicalDeviceViewModel?.RenlanixService);
            // Every subscription here has a matching removal in OnDispose, so a new logger event
            // must be added in both places.
            _logger.TorqueErrorCloseChanged += LoggerOnTorqueErrorCloseChanged;
            _logger.TorqueErrorOpenChanged += LoggerOnTorqueErrorOpenChanged;
            _logger.TorqueWarningCloseChanged += LoggerOnTorqueWarningCloseChanged;
            _logger.TorqueWarningOpenChanged += LoggerOnTorqueWarningOpenChanged;
            _logger.HasMwgChanged += LoggerOnHasMwgChanged;
            _logger.ParameterChanged += LoggerOnParameterChanged;
            _logger.ActualPositionDataObject.DataPointsUpdated += ActualPositionDataObjectOnDataPointsUpdated;
            _logger.TorqueDataObject.DataPointsUpdated += TorqueDataObjectOnDataPointsUpdated;
            _logger.MinDateChanged += LoggerOnMinDateChanged;
            _logger.MaxDateChanged += LoggerOnMaxDateChanged;
            _logger.LoggingStarted += LoggerOnLoggingStarted;
            _logger.LoggingStopped += LoggerOnLoggingStopped;
            _logger.LoggingInterrupted += LoggerOnLoggingInterrupted;

            var now = DateTime.Now;
            var end = now.AddSeconds(60.0);
            XVisibleRangeLimit = new DateRange(DateTime.MinValue, DateTime.MaxValue);   // can scroll to another date, if available
            // The first assignment needs the wide limit so the new window is not clamped by an
            // older limit. The limit is then narrowed to the same 60-second span starting now.
            XVisibleRange = new DateRange(now, end);
            XVisibleRangeLimit = new DateRange(now, end);

            // Gives 5 units of margin around 0–100 on the position axis.
            YVisibleRangeLimit = new DoubleRange(-5, 105);
            YVisibleRange = new DoubleRange(-5, 105);

            // Symmetric torque axis, so negative close values and positive open values both fit.
            Y2VisibleRangeLimit = new DoubleRange(-205, 205);
            Y2VisibleRange = new DoubleRange(-205, 205);

            // Setting TorqueAsNm calls RecalculateTorqueValues, which reads from
            // _renlanixDeviceInfoService. Each public constructor therefore assigns that service
            // before calling Init.
            TorqueAsNm = true;
            UpdateDiagram = true;
            ScopeEffect = true;
            // With these defaults, the scope window is 30 s wide and reaches 9 s past the newest
            // sample.
            WindowSize = 30;
            MeasurementPadding = 30;
            ShowLegend = true;

            UpdateAxisTitles();
            // Builds the two series. This clears RenderableSeries first, so a repeated Init
            // replaces the series instead of adding copies.
            LoadSeries();
        }

        #endregion

        private void RaisePrintPreviewPressed()
        {
            PrintPreviewPressed?.Invoke(this, EventArgs.Empty);
        }

        private void RaiseSaveScreenshotPressed()
        {
            SaveScreenshotPressed?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseResetZoomPressed()
        {
            ResetZoomPressed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the whole scrollable span by copying the limit into the visible range.
        /// </summary>
        public void ResetXZoom()
        {
            XVisibleRange = new DateRange(XVisibleRangeLimit.Min, XVisibleRangeLimit.Max);
        }

        /// <summary>
        /// Unlike LoggingStopped, this leaves IsBusy unchanged.
        /// </summary>
        private void LoggerOnLoggingInterrupted(object sender, EventArgs eventArgs)
        {
            IsLoggingActive = false;
        }

        private void LoggerOnLoggingStopped(object sender, EventArgs eventArgs)
        {
            IsLoggingActive = false;
            IsBusy = false;
        }

        /// <summary>
        /// Clears the IsBusy that RunLiveView set before calling StartAbo.
        /// </summary>
        private void LoggerOnLoggingStarted(object sender, EventArgs eventArgs)
        {
            IsLoggingActive = true;
            IsBusy = false;
        }

        private void LoggerOnMaxDateChanged(object sender, EventArgs eventArgs)
        {
            UpdateVisibleRange();
        }

        private void LoggerOnMinDateChanged(object sender, EventArgs eventArgs)
        {
            UpdateVisibleRange();
        }

        /// <summary>
        /// Moves the time axis to follow the logger. It does nothing unless UpdateDiagram is on and
        /// both logger dates exist. With ScopeEffect, min 10:00:00, max 10:01:00, a 30 s window and
        /// 30 % padding: pointEnd = end = 10:01:09 and start = 10:00:39, giving a limit of
        /// (10:00:00, 10:01:09). Early on, with max 10:00:05, the start 09:59:44 is raised to min.
        /// Without ScopeEffect, the limit and the window are both (min, max).
        /// </summary>
        private void UpdateVisibleRange()
        {
            if (!UpdateDiagram)
                return;

            if (!_logger.MaxDate.HasValue)
                return;

            if (!_logger.MinDate.HasValue)
                return;

            var min = _logger.MinDate.Value;
            var max = _logger.MaxDate.Value;

            // Keeps the limit well-formed if the logger reports its dates out of order.
            if (min > max)
            {
                min = max;
            }

            var start = min;
            var end = max;
            var pointEnd = max;

            if (ScopeEffect)
            {
                // The multiplication is done in int before dividing by 100.0. For example, 30 * 30
                // / 100.0 = 9 s.
                pointEnd = max.AddSeconds((WindowSize * MeasurementPadding) / 100.0d);
                end = pointEnd;
                start = end.AddSeconds(-WindowSize);

                if (start < min)
                    start = min;
            }

            // The limit is set before the window, so the clamping in the XVisibleRange setter uses
            // the new bounds.
            XVisibleRangeLimit = new DateRange(min, pointEnd);
            XVisibleRange = new DateRange(start, end);

            // max becomes the timestamp of the dummy point and pointEnd the timestamp of the
            // grow-by point. These are the helper points that AddDataPoints later appends.
            UpdateCharts(max, pointEnd);
        }

        private void UpdateCharts(DateTime dummyPointTimestamp, DateTime growByPointTimestamp)
        {
            _logger.ActualPositionDataObject.Update(dummyPointTimestamp, growByPointTimestamp);
            _logger.TorqueDataObject.Update(dummyPointTimestamp, growByPointTimestamp);
            if (_logger.MaxDate == null)
                throw new InvalidOperationException("Invalid MaxDate");

            // MinDate here is the limit minimum set just before in UpdateVisibleRange.
            LoggingDuration = TimeHelper.GetTimeDifferenceString(MinDate, _logger.MaxDate.Value);
        }

        private void TorqueDataObjectOnDataPointsUpdated(object sender, DataPointEventArgs e)
        {
            lock (_lockTorque)
            {
                AddDataPoints(_torqueDataSeries, _logger.TorqueDataObject.DataObject, e);
            }
        }

        private void ActualPositionDataObjectOnDataPointsUpdated(object sender, DataPointEventArgs e)
        {
            lock (_lockPosition)
            {
                AddDataPoints(_actualPositionDataSeries, _logger.ActualPositionDataObject.DataObject, e);
            }
        }

        /// <summary>
        /// Keeps this rule: while the series has values, its last two entries are helper points
        /// from the previous call. The first is a dummy point at the latest value, and the second
        /// is a grow-by point with NaN. Each call removes that pair, appends the new samples and
        /// then appends a fresh pair. Only scaled data objects add points. A series with values but
        /// fewer than two entries would make the second RemoveAt fail.
        /// </summary>
        private void AddDataPoints(XyDataSeries<DateTime, double> dataSeries,
            Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.DataObjectRenlanix dataObject,
            DataPointEventArgs e)
        {
            var removeIndex = dataSeries.Count - 1;
            if (dataSeries.HasValues)
            {
                dataSeries.RemoveAt(removeIndex);
                
                removeIndex--;

                dataSeries.RemoveAt(removeIndex);
            }

            foreach (var point in e.AddedPoints)
            {
                if (dataObject.ValueAbstract is Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled)
                {
                    var value = INumericDataObjectHelper.ConvertValueToDouble(point);
                    // Only the data object whose ID matches ID101_NormOperationSetpoint is mapped
                    // through GetTorqueValue. Every other value is plotted as converted.
                    if (dataObject.ID == DataObjectHelper.GetIdentifier(ProcDataId.ID101_NormOperationSetpoint))
                    {
                        value = GetTorqueValue(value);                            
                    }

                    dataSeries.Append(point.Timestamp, value);
                }
            }

            // append connection to dummy point
            // -------------------------------------------------------
            if (dataSeries.HasValues && dataObject.ValueAbstract is Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled)
            {
                // The dummy point gets the same mapping as the samples so it lines up with the
                // last real value.
                var yValue = INumericDataObjectHelper.ConvertValueToDouble(e.DummyPoint);
                if (dataObject.ID == DataObjectHelper.GetIdentifier(ProcDataId.ID101_NormOperationSetpoint))
                {
                    yValue = GetTorqueValue(yValue);
                }

                // Moves both helper points forward to the newest sample if they lie before it. For
                // example, a last sample at 10:00:05.2, a dummy at 10:00:05.0 and a grow-by at
                // 10:00:14 leave the dummy at 10:00:05.2 and the grow-by unchanged. This changes
                // the point objects inside e itself.
                if (e.AddedPoints.Any())
                {
                    var dummyX = e.DummyPoint.Timestamp;
                    var growByX = e.GrowByPoint.Timestamp;
                    var maxTimestamp = e.AddedPoints.Max(s => s.Timestamp);
                    // ensure that max X value of dummy points stays after last X value of first point
                    if (maxTimestamp > dummyX)
                    {
                        e.DummyPoint.Timestamp = maxTimestamp;
                    }
                    if (maxTimestamp > growByX)
                    {
                        e.GrowByPoint.Timestamp = maxTimestamp;
                    }
                }

                dataSeries.Append(e.DummyPoint.Timestamp, yValue);

                // A NaN Y value stretches the series to the grow-by time without plotting a value
                // there.
                dataSeries.Append(e.GrowByPoint.Timestamp, double.NaN);
            }
        }

        /// <summary>
        /// Maps 0..100 onto -127..127 around 50, rounding halves away from zero. 50 → 0, 100 → 127,
        /// 0 → -127, 75 → 63.5 → 64, and 25 → -63.5 → -64.
        /// </summary>
        private double GetTorqueValue(double normValue)
        {
            normValue -= 50;
            return Math.Round(normValue / 50 * 127, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Torque goes on the secondary axis and position on the primary one. Both use digital
        /// (step) lines with small point markers.
        /// </summary>
        private void LoadSeries()
        {
            RenderableSeries.Clear();

            // AcceptsUnsortedData allows OpenRecord to insert a point at index 0 and allows the
            // helper points to be re-timestamped.
            _torqueDataSeries = new XyDataSeries<DateTime, double>() { SeriesName = $"{SoftwareTexts.T_RemoteControlDialog_Torque_306} [%]", AcceptsUnsortedData = true };
            _torqueSeries = new FastLineRenderableSeries()
            {
                DataSeries = _torqueDataSeries,
                IsDigitalLine = true,
                DrawNaNAs = LineDrawMode.ClosedLine,
                Stroke = System.Windows.Media.Colors.OrangeRed,
                AntiAliasing = true,
                XAxisId = LIVE_VIEW_X_AXIS_ID,
                YAxisId = LIVE_VIEW_SECONDARY_AXIS_ID,
                StrokeThickness = 2,
                PointMarker = new EllipsePointMarker { Fill = System.Windows.Media.Colors.OrangeRed, StrokeThickness = 1, Stroke = System.Windows.Media.Colors.Black, Width = 4, Height = 4 },
            };

            RenderableSeries.Add(_torqueSeries);

            _actualPositionDataSeries = new XyDataSeries<DateTime, double>() { SeriesName = $"{SoftwareTexts.T_RemoteControlDialog_Position_305} [%]", AcceptsUnsortedData = true };
            _actualPositionSeries = new FastLineRenderableSeries()
            {
                DataSeries = _actualPositionDataSeries,
                IsDigitalLine = true,
                DrawNaNAs = LineDrawMode.ClosedLine,
                Stroke = System.Windows.Media.Colors.DodgerBlue,
                AntiAliasing = true,
                XAxisId = LIVE_VIEW_X_AXIS_ID,
                YAxisId = LIVE_VIEW_PRIMARY_AXIS_ID,
                StrokeThickness = 2,
                PointMarker = new EllipsePointMarker { Fill = System.Windows.Media.Colors.DodgerBlue, StrokeThickness = 1, Stroke = System.Windows.Media.Colors.Black, Width = 4, Height = 4 },
            };

            RenderableSeries.Add(_actualPositionSeries);
        }

        /// <summary>
        /// Handles the six torque parameters by ID. When a value fails to parse, a nominal torque
        /// keeps its old text, while a limit or warning line is hidden. A fault limit is converted
        /// with whatever nominal torque its converter holds when the limit arrives. If the limit
        /// comes before the nominal torque, it uses the earlier value.
        /// </summary>
        private void LoggerOnParameterChanged(object sender, ServiceEventArgs e)
        {
            if (e.Protocol.DataObject.ID ==
                DataObjectHelper.GetIdentifier(ParameterId.ID2088_AbsoluteNominalSwitchingTorqueClose))
            {
                if (int.TryParse(e.Protocol.DataObject.ValueAbstract.GetValueAsString(),
                        out var torqueNomClose))
                {
                    _nmCloseConverter.NominalTorque = torqueNomClose;
                    TorqueNomClose = TorqueAsNm
                        ? torqueNomClose.ToString(CultureInfo.InvariantCulture)
                        : _nmToLbsFtConverter.Convert(torqueNomClose).ToString(CultureInfo.InvariantCulture);
                }
            }
            else if (e.Protocol.DataObject.ID ==
                     DataObjectHelper.GetIdentifier(ParameterId.ID2041_TorqueFaultLimitSwitchingTorqueClose))
            {
                if (int.TryParse(e.Protocol.DataObject.ValueAbstract.GetValueAsString(), out var tripTorqueCloseLimit))
                {
                    // The close fault limit is stored negative. TripTorqueCloseLimitText shows its
                    // absolute value again.
                    TripTorqueCloseLimit = -_nmCloseConverter.Convert(tripTorqueCloseLimit);
                    ShowTripTorqueCloseLimit = true;
                }
                else
                    ShowTripTorqueCloseLimit = false;
            }
            else if (e.Protocol.DataObject.ID ==
                     DataObjectHelper.GetIdentifier(ParameterId.ID3667_TorqueWarningValueSwitchingTorqueClose))
            {
                if (int.TryParse(e.Protocol.DataObject.ValueAbstract.GetValueAsString(), out var tripTorqueCloseWarn))
                {
                    // Close warnings are negated like the close limit but go through no converter.
                    // Open warnings below are also taken as they are.
                    TripTorqueCloseWarn = -tripTorqueCloseWarn;
                    ShowTripTorqueCloseWarn = true;
                }
                else
                    ShowTripTorqueCloseWarn = false;
            }
            else if (e.Protocol.DataObject.ID ==
                     DataObjectHelper.GetIdentifier(ParameterId.ID1969_AbsoluteNominalSwitchingTorqueOpen))
            {
                if (int.TryParse(e.Protocol.DataObject.ValueAbstract.GetValueAsString(),
                        out var torqueNomOpen))
                {
                    _nmOpenConverter.NominalTorque = torqueNomOpen;
                    TorqueNomOpen = TorqueAsNm
                        ? torqueNomOpen.ToString(CultureInfo.InvariantCulture)
                        : _nmToLbsFtConverter.Convert(torqueNomOpen).ToString(CultureInfo.InvariantCulture);
                }
            }
            else if (e.Protocol.DataObject.ID ==
                     DataObjectHelper.GetIdentifier(ParameterId.ID2036_TorqueFaultLimitSwitchingTorqueOpen))
            {
                if (int.TryParse(e.Protocol.DataObject.ValueAbstract.GetValueAsString(), out var tripTorqueOpenLimit))
                {
                    TripTorqueOpenLimit = _nmOpenConverter.Convert(tripTorqueOpenLimit);
                    ShowTripTorqueOpenLimit = true;
                }
                else
                    ShowTripTorqueOpenLimit = false;
            }
            else if (e.Protocol.DataObject.ID ==
                     DataObjectHelper.GetIdentifier(ParameterId.ID3657_TorqueWarningValueSwitchingTorqueOpen))
            {
                if (int.TryParse(e.Protocol.DataObject.ValueAbstract.GetValueAsString(), out var tripTorqueOpenWarn))
                {
                    TripTorqueOpenWarn = tripTorqueOpenWarn;
                    ShowTripTorqueOpenWarn = true;
                }
                else
                    ShowTripTorqueOpenWarn = false;
            }
        }

        /// <summary>
        /// Reads the current nominal torque parameters from the repository. In Nm mode it shows the
        /// raw value text. Otherwise it parses an int and converts it. A missing data object, or a
        /// failed parse in the other unit, leaves that text unchanged.
        /// </summary>
        private void RecalculateTorqueValues()
        {

            var torqueNomClose =
                _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(
                    DataObjectHelper.GetIdentifier(ParameterId.ID2088_AbsoluteNominalSwitchingTorqueClose));
            if (torqueNomClose != null)
            {
                if (TorqueAsNm)
                        TorqueNomClose = torqueNomClose.ValueAbstract.GetValueAsString();
                else if (int.TryParse(torqueNomClose.ValueAbstract.GetValueAsString(), out var value))
                        TorqueNomClose = _nmToLbsFtConverter.Convert(value).ToString(CultureInfo.InvariantCulture);
            }

            var torqueNomOpen =
                _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(
                    DataObjectHelper.GetIdentifier(ParameterId.ID1969_AbsoluteNominalSwitchingTorqueOpen));
            if (torqueNomOpen != null)
            {
                if (TorqueAsNm)
                    TorqueNomOpen = torqueNomOpen.ValueAbstract.GetValueAsString();
                else if (int.TryParse(torqueNomOpen.ValueAbstract.GetValueAsString(), out var value))
                    TorqueNomOpen = _nmToLbsFtConverter.Convert(value).ToString(CultureInfo.InvariantCulture);
            }


        }

        private void LoggerOnHasMwgChanged(object sender, EventArgs eventArgs)
        {
            HasMwg = _logger.HasMwg; 
        }

        private void LoggerOnTorqueWarningOpenChanged(object sender, EventArgs eventArgs)
        {
            TorqueWarningOpen = _logger.TorqueWarningOpen;
        }

        private void LoggerOnTorqueWarningCloseChanged(object sender, EventArgs eventArgs)
        {
            TorqueWarningClose = _logger.TorqueWarningClose;
        }

        private void LoggerOnTorqueErrorOpenChanged(object sender, EventArgs eventArgs)
        {
            TorqueErrorOpen = _logger.TorqueErrorOpen;
        }

        private void LoggerOnTorqueErrorCloseChanged(object sender, EventArgs eventArgs)
        {
            TorqueErrorClose = _logger.TorqueErrorClose;
        }

        /// <summary>
        /// Sets IsBusy, which LoggerOnLoggingStarted clears again. It clears the series and hides
        /// the trip lines, and resetting HasMwg switches back to the plain position axis title. The
        /// start command needs IsConnected, which only the device constructor's path can set, so
        /// PhysicalDeviceViewModel is non-null when UpdateDeviceInfo runs.
        /// </summary>
        private async void RunLiveView()
        {
            IsBusy = true;
            ClearSeries();
            HasMwg = false;
            IsConnected = true;

            UpdateDeviceInfo();

            await _logger.StartAbo();
        }

        private void UpdateDeviceInfo()
        {
            OrderNumber = PhysicalDeviceViewModel.RenlanixService.CurrentDeviceValues.OrderNumer;
            SerialNumber = PhysicalDeviceViewModel.RenlanixService.CurrentDeviceValues.SerialNumber;

            // The device ident code is mapped to a product type, and that type's display name is
            // shown.
            DeviceType = PhysicalDeviceViewModel.RenlanixService.CurrentDeviceValues.IdentCode
                .MapToDeviceIdentType()
                .MapToProductType()
                .GetDisplayName();
        }

        /// <summary>
        /// Empties both series and hides the four trip torque lines. The stored limit values and
        /// their texts are kept.
        /// </summary>
        private void ClearSeries()
        {
            _actualPositionDataSeries.Clear(false);
            _torqueDataSeries.Clear(false);

            ShowTripTorqueOpenLimit = false;
            ShowTripTorqueOpenWarn = false;
            ShowTripTorqueCloseLimit = false;
            ShowTripTorqueCloseWarn = false;
        }

        private void ResetLiveView()
        {
            ClearSeries();
        }

        private async void StopLiveView()
        {
            await StopLiveViewAsync();
        }

        /// <summary>
        /// IsBusy is cleared later by LoggerOnLoggingStopped, not when this task ends.
        /// </summary>
        private async Task StopLiveViewAsync()
        {
            IsBusy = true;
            await Task.Run(() =>
            {
                _logger.StopAbo();
            });
        }

        private void StartLiveView()
        {
            RunLiveView();
        }


        /// <summary>
        /// Builds and writes the XML on a worker thread. IsBusy is cleared on success and when an
        /// exception is thrown.
        /// </summary>
        private async void SaveRecord()
        {
            try
            {
                // A suggested name that the save dialog may replace through the ref argument. If
                // the user cancels, the method returns before IsBusy is set.
                var fileName =
                    $@"{"LiveView"}_{SerialNumber}_{DateTime.Now:yyyyMMdd_HHmm}";

                var settings = new FileDialogSettings(Environment.SpecialFolder.Personal, _fileSaveKey, Client.Modules.Core.Common.Logic.Base.Files.FileExtensionType.Alv);
                if (!SaveFileDialogEx.ShowDialog(
                    ref fileName,
                    settings))
                    return;

                IsBusy = true;
                BusyMessage = SoftwareTexts.T_Global_PleaseWait_3505;

                await Task.Run(() =>
                {
                    // GetSeries drops NaN points, so the grow-by helpers are not saved. The dummy
                    // point, which has a real value, is saved.
                    var seriesList = new List<AlriniaLiveViewSeries>()
                        {
                            GetSeries(_actualPositionDataSeries, _logger.ActualPositionDataObject.Identifier),
                            GetSeries(_torqueDataSeries, _logger.TorqueDataObject.Identifier),
                        };

                    var record = new AlriniaLiveView()
                        {
                            Date = DateTime.Now,
                            DeviceType = DeviceType,
                            CommissioningNo = OrderNumber,
                            WorksNo = SerialNumber,
                        };

                    // The trip torque block is written if any one of the four lines is shown, and
                    // then all four values are stored.
                    if (ShowTripTorqueOpenWarn || ShowTripTorqueCloseWarn || ShowTripTorqueOpenLimit ||
                        ShowTripTorqueCloseLimit)
                    {
                        record.TripTorque = new AlriniaLiveViewTripTorque()
                        {
                            CloseLimit = TripTorqueCloseLimit,
                            CloseWarn = TripTorqueCloseWarn,
                            OpenLimit = TripTorqueOpenLimit,
                            OpenWarn = _tripTorqueOpenWarn,
                        };
                    }

                    record.Series = seriesList.ToArray();

                    XmlHelper.SerializeObject(record, fileName);
                });

                IsBusy = false;
                // The file is added to the recent list only after the write has finished.
                _recentFilesService.Add(fileName);
            }
            catch (Exception e)
            {
                IsBusy = false;
                MessageBoxEx.ShowError(Application.Current.MainWindow, e);
            }
        }

        /// <summary>
        /// Copies the series name and the given identifier, and keeps only the points whose Y value
        /// is not NaN.
        /// </summary>
        private static AlriniaLiveViewSeries GetSeries(IDataSeries<DateTime, double> dataSerie, string identifier)
        {
            var record = new AlriniaLiveViewSeries
            {
                Description = dataSerie.SeriesName,
                Id = identifier
            };

            var dataPoints = new List<AlriniaLiveViewSeriesPoint>();
            for (var i = 0; i < dataSerie.Count; i++)
            {
                if(!double.IsNaN(dataSerie.YValues[i]))
                    dataPoints.Add(new AlriniaLiveViewSeriesPoint()
                    {
                        X = dataSerie.XValues[i],
                        Y = dataSerie.YValues[i],
                    });
            }

            record.DataPoints = dataPoints.ToArray();

            return record;

        }

        /// <summary>
        /// Loads a saved record into the chart. If it cannot be read, an error is shown and the
        /// current chart is left as it was. Series are matched to the logger's position and torque
        /// identifiers by Id, and other ids are skipped.
        /// </summary>
        private void OpenRecord()
        {
            var fileName = string.Empty;

            if (!OpenFileDialogEx.ShowDialog(
                    ref fileName,
                    new FileDialogSettings(Environment.SpecialFolder.Personal, "LiveViewOpenRecord", Client.Modules.Core.Common.Logic.Base.Files.FileExtensionType.Alv, showOverwritePrompt: true)))
            {
                return;
            }

            AlriniaLiveView record;
            try
            {
                record = XmlHelper.DeserializeObject<AlriniaLiveView>(fileName);
            }
            catch (Exception e)
            {
                MessageBoxEx.Show(Application.Current.MainWindow,
                    $"{SoftwareTexts.T_Messages_ImportFaultFileCouldNotBeValidatedFault_973}\n{e.Message}",
                    SoftwareTexts.T_Messages_Fault_867,
                    MessageBoxButton.OK, MessageBoxImage.Error);

                return;
            }

            // Runs only after a successful read, so a failed open never empties the chart.
            ResetLiveView();

            DeviceType = record.DeviceType;
            OrderNumber = record.CommissioningNo;
            SerialNumber = record.WorksNo;

            foreach (var series in record.Series)
            {
                if (series.Id == _logger.ActualPositionDataObject.Identifier)
                {
                    _actualPositionDataSeries.Append(series.DataPoints.Select(s => s.X),
                        series.DataPoints.Select(s => s.Y));
                }
                else if (series.Id == _logger.TorqueDataObject.Identifier)
                {
                    _torqueDataSeries.Append(series.DataPoints.Select(s => s.X),
                        series.DataPoints.Select(s => s.Y));
                }
            }

            // Uses X values from every series in the record, including those whose Id matched
            // neither chart series.
            var minMaxList = record.Series
                .SelectMany(s => s.DataPoints.Select(t => t.X))
                .ToList();

            // By this point the series are cleared and the device fields replaced, so an empty
            // record leaves an empty chart.
            if (!minMaxList.Any())
            {
                MessageBoxEx.ShowInfo(ViewModelLocator.Instance.MainView,SoftwareTexts.T_Errors_NoDataRecordsAvailable_87);
                return;
            }


            var min = minMaxList.Min();
            var max = minMaxList.Max();

            // Pads each side by 1/20 of the span. Data from 10:00:00 to 10:01:40 (100 s) gets 5 s
            // on each side, giving 09:59:55–10:01:45.
            var dif = max - min;
            var toAdd = dif.TotalSeconds / 20.0;

            min = min.AddSeconds(-toAdd);
            max = max.AddSeconds(toAdd);

            // NaN points at both padded ends stretch each series over the padded span without
            // plotting a value.
            _actualPositionDataSeries.Insert(0,min, double.NaN);
            _actualPositionDataSeries.Append(max, double.NaN);
            _torqueDataSeries.Insert(0,min, double.NaN);
            _torqueDataSeries.Append(max, double.NaN);

            // A saved trip torque block turns all four lines on, because the file stores no
            // per-line visibility.
            if (record.TripTorque != null)
            {
                TripTorqueOpenLimit = record.TripTorque.OpenLimit;
                TripTorqueOpenWarn = record.TripTorque.OpenWarn;
                TripTorqueCloseLimit = record.TripTorque.CloseLimit;
                TripTorqueCloseWarn = record.TripTorque.CloseWarn;
                ShowTripTorqueCloseLimit = true;
                ShowTripTorqueCloseWarn = true;
                ShowTripTorqueOpenLimit = true;
                ShowTripTorqueOpenWarn = true;
            }

            // The limit is set before the window so the window is not clamped to the old limit.
            XVisibleRangeLimit = new DateRange(min, max);
            XVisibleRange = new DateRange(min, max);
            _recentFilesService.Add(fileName);
        }

        /// <summary>
        /// Starts a stop if logging is active, but does not wait for it. It then clears the series
        /// and drops the device subscription. The logger is disposed before its handlers are
        /// removed. Finally the metadata and data of every rendered series are cleared before the
        /// base cleanup.
        /// </summary>
        protected override void OnDispose()
        {
            if (IsLoggingActive)
            {
                StopLiveView();
            }

            ClearSeries();

            if (PhysicalDeviceViewModel != null)
            {
                PhysicalDeviceViewModel.PropertyChanged -=
                    PhysicalDeviceViewModelOnPropertyChanged;
            }

            if (_logger != null)
            {
                _logger.Dispose();
                _logger.TorqueErrorCloseChanged -= LoggerOnTorqueErrorCloseChanged;
                _logger.TorqueErrorOpenChanged -= LoggerOnTorqueErrorOpenChanged;
                _logger.TorqueWarningCloseChanged -= LoggerOnTorqueWarningCloseChanged;
                _logger.TorqueWarningOpenChanged -= LoggerOnTorqueWarningOpenChanged;
                _logger.HasMwgChanged -= LoggerOnHasMwgChanged;
                _logger.ParameterChanged -= LoggerOnParameterChanged;
                _logger.ActualPositionDataObject.DataPointsUpdated -=
                    ActualPositionDataObjectOnDataPointsUpdated;
                _logger.TorqueDataObject.DataPointsUpdated -=
                    TorqueDataObjectOnDataPointsUpdated;
                _logger.MinDateChanged -= LoggerOnMinDateChanged;
                _logger.MaxDateChanged -= LoggerOnMaxDateChanged;
                _logger.LoggingStarted -= LoggerOnLoggingStarted;
                _logger.LoggingStopped -= LoggerOnLoggingStopped;
                _logger.LoggingInterrupted -= LoggerOnLoggingInterrupted;
            }

            foreach (var renderableSeries in RenderableSeries)
            {
                renderableSeries.DataSeries.Metadata.Clear();
                renderableSeries.DataSeries.Clear(false);
            }

            _actualPositionDataSeries.Clear(false);
            _torqueDataSeries.Clear(false);

            base.OnDispose();
        }
    }
}
