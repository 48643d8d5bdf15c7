/*
 * Document-panel view model that opens an event log file, turns its events into UiEventBase rows
 * for a table and a lazily created chart, and manages the marker overview, motor analysis and
 * legend dialogs. OpenEventLog drives loading: ReadEventLogItems works out the product type
 * (asking the user when the file header does not identify the device), builds the EventLog and
 * filters events by permission, then SortAndFillIndexes orders the rows and assigns OverallIndex
 * and UpTimeIndex. Child view models exchange filter, marker, export and print messages with this
 * one through the MvvmLight Messenger, scoped by the per-instance _messageToken. The X-axis type
 * sets the sort order and, together with chart state and the analysis permission, decides through
 * CheckCanExectues which dialog commands are enabled. OnDispose unhooks every subscription and
 * disposes the child view models.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Analysis;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Settings;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Table;
using Alrinia.FX.App.Common.Ui.UserControls.SplashScreen;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using MoreLinq;
using SciChart.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Convert = System.Convert;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;

/// <summary>
/// A single EventLogViewerViewModel.
/// </summary>
public class EventLogViewerViewModel : DeviceDocumentPanelViewModel
{
    #region Fields

    /// <summary>
    /// Window keys for this instance's motor analysis and marker dialogs, built in the constructor
    /// from a fresh GUID so that several open viewers do not close or replace each other's dialogs
    /// through WindowHelper.
    /// </summary>
    private readonly string _motorAnalysisGuid;
    private readonly string _markerGuid;

    /// <summary>Object used to control user authorization.</summary>
    private PermissionService _permissionService;

    /// <summary>Object used to control the splash screen</summary>
    private static SplashScreenController _splash;
    /// <summary>
    /// Token passed to the table, chart, marker and analysis view models and used for every
    /// Messenger registration and send here, so messages stay within this viewer instance.
    /// </summary>
    private readonly object _messageToken = new();

    /// <summary>Name of the EventLog file.</summary>
    private string _fileName;

    /// <summary>All events from the file.</summary>
    private EventLog _eventLog;
    /// <summary>
    /// Static and loaded on first use by GetRessource, so all viewer instances share one
    /// dictionary.
    /// </summary>
    private static ResourceDictionary _resources = null;
    private ClassChartXAxisTypes _xAxisType;
    private ChartViewModel _chartViewModel;
    private string _commissioningNumber;
    private string _serialNumber;
    private bool _isReadOnlyRegionFull;
    /// <summary>
    /// Nullable; stays null until a non-read-only file region is found while opening a log.
    /// </summary>
    private bool? _isRingbufferFull;
    private string _ringbufferFullString;
    private int _nofEvents;
    private int _nofVisibleEvents;
    private string _nofEventsString;
    private string _deviceTypeString;
    private bool _eventLogLoaded;
    private bool _canAnalyseEventLog;
    private bool _chartValid;
    private bool _showMarkerOverview;
    private bool _showMotorAnalysis;
    private bool _showLegend;
    private static string BusyMessageTextOpen => SoftwareTexts.T_EventLogViewerNeu_EventReportIsBeingLoadedPlease_4281;
    private static string BusyMessageTextExport => SoftwareTexts.T_EventLogViewerNeu_TableIsBeingExportedPleaseWait_4294;
    private static string ErrorText => SoftwareTexts.T_Messages_Fault_867;
    private static string ExportErrorText => SoftwareTexts.T_EventLogViewerNeu_ExportFailed_4323;
    private static string SaveErrorText => SoftwareTexts.T_EventLogViewerNeu_DataStorageFailed_4324;
    private static string LoadErrorText1 => SoftwareTexts.T_TorquePivotPoints_FileCouldNotBeOpenend_3772;
    private static string LoadErrorText2 => SoftwareTexts.T_TorquePivotPoints_ErrorWhenLoadingFile_3773;
    private static string JaText => SoftwareTexts.T_Global_Yes_3724;
    private static string NeinText => SoftwareTexts.T_Global_No_3725;

    #endregion

    #region Properties

	/// <summary>
	/// Text id of the window caption.
	/// </summary>
	private static string CaptionTextId => "T_MenuStrip_EventReport_1151";

	/// <summary>
	/// Settings for the single EventLogViewer.
	/// </summary>
	public EventLogViewerSettings Settings { get; private set; }

    /// <summary>
    /// Static owner window for dialogs and message boxes, shared by all viewer instances.
    /// </summary>
    public static System.Windows.Window MainView { get; set; }

    public TableViewModel TableViewModel { get; private set; }

    public TimeMarkerOverviewViewModel MarkerOverviewViewModel { get; private set; }

    /// <summary>Text based list of all events to be displayed.</summary>
    public ObservableCollectionEx<UiEventBase> EventLogItems { get; }

    /// <summary>
    /// List of ComboBoxItems displaying DiagramTypes
    /// </summary>
    public ObservableCollection<TranslatableValueDisplayItem> DiagramTypeItems { get; }

    /// <summary>
    /// Defines what the XAxis of the chart and of the table will be: <see cref="DateTime"/> or <see cref="Index"/>.
    /// </summary>
    public ClassChartXAxisTypes XAxisType
    {
	    get => _xAxisType;
	    set
	    {
		    if (value == _xAxisType)
			    return;

		    // The field must be assigned before ChangeXAxisType runs, because SortAndFillIndexes
		    // inside it reads XAxisType to choose the sort order.
		    _xAxisType = value;
            ChangeXAxisType(_xAxisType);
		    RaisePropertyChanged(nameof(XAxisType));
            // Both derived flags depend on XAxisType, so they are re-raised with it.
            RaisePropertyChanged(nameof(IsDateTimeXAxis));
            RaisePropertyChanged(nameof(IsIndexXAxis));
	    }
    }

    /// <summary>
    /// Is true if <see cref="XAxisType"/> equals <see cref="ClassChartXAxisTypes.DateTime"/>.
    /// </summary>
    public bool IsDateTimeXAxis => XAxisType == ClassChartXAxisTypes.DateTime;

    /// <summary>
    /// Is true if <see cref="XAxisType"/> equals <see cref="ClassChartXAxisTypes.Index"/>.
    /// </summary>
    public bool IsIndexXAxis => XAxisType == ClassChartXAxisTypes.Index;

    /// <summary>
    /// View model for Chart. Initialized as null to save time.
    /// </summary>
    public ChartViewModel ChartViewModel
    {
	    get => _chartViewModel;
	    set
	    {
		    if (value == _chartViewModel)
			    return;

		    _chartViewModel = value;
		    RaisePropertyChanged(nameof(ChartViewModel));
	    }
    }

    public string CommissioningNumber
    {
	    get => _commissioningNumber;
	    set
	    {
		    if (value == _commissioningNumber)
			    return;

		    _commissioningNumber = value;
		    RaisePropertyChanged(nameof(CommissioningNumber));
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

    public bool IsReadOnlyRegionFull
    {
	    get => _isReadOnlyRegionFull;
	    set
	    {
		    if (value == _isReadOnlyRegionFull)
			    return;

		    _isReadOnlyRegionFull = value;
		    RaisePropertyChanged(nameof(IsReadOnlyRegionFull));
	    }
    }

    public bool? IsRingbufferFull
    {
	    get => _isRingbufferFull;
	    set
	    {
		    if (value == _isRingbufferFull)
			    return;

		    _isRingbufferFull = value;
		    RaisePropertyChanged(nameof(IsRingbufferFull));
            // A null or false value both map to the "No" text; only true gives "Yes".
            RingbufferFullString = _isRingbufferFull == true ? JaText : NeinText;
	    }
    }

    public string RingbufferFullString
    {
	    get => _ringbufferFullString;
	    set
	    {
		    if (value == _ringbufferFullString)
			    return;

		    _ringbufferFullString = value;
		    RaisePropertyChanged(nameof(RingbufferFullString));
	    }
    }

    public int NofEvents
    {
	    get => _nofEvents;
	    set
	    {
		    if (value == _nofEvents)
			    return;

		    _nofEvents = value;
		    RaisePropertyChanged(nameof(NofEvents));
	    }
    }

    public int NofVisibleEvents
    {
	    get => _nofVisibleEvents;
	    set
	    {
		    if (value == _nofVisibleEvents)
			    return;

		    _nofVisibleEvents = value;
		    RaisePropertyChanged(nameof(NofVisibleEvents));
		    // Only this setter rebuilds the string, so it refreshes when the filtered count
		    // changes; for example NofEvents 120 and NofVisibleEvents 45 give "120/45".
		    NofEventsString = $"{NofEvents}/{NofVisibleEvents}";
	    }
    }

    public string NofEventsString
    {
	    get => _nofEventsString;
	    set
	    {
		    if (value == _nofEventsString)
			    return;

		    _nofEventsString = value;
		    RaisePropertyChanged(nameof(NofEventsString));
	    }
    }

    public string DeviceTypeString
    {
	    get => _deviceTypeString;
	    set
	    {
		    if (value == _deviceTypeString)
			    return;

		    _deviceTypeString = value;
		    RaisePropertyChanged(nameof(DeviceTypeString));
	    }
    }

    public bool EventLogLoaded
    {
	    get => _eventLogLoaded;
	    set
	    {
		    if (value == _eventLogLoaded)
			    return;

		    _eventLogLoaded = value;
		    RaisePropertyChanged(nameof(EventLogLoaded));
	    }
    }

    /// <summary>Gets/sets a flag if the user can analyze the event log. Is controlled by authorization.</summary>
    public bool CanAnalyseEventLog
    {
	    get => _canAnalyseEventLog;
	    set
	    {
		    if (value == _canAnalyseEventLog)
			    return;

		    _canAnalyseEventLog = value;
		    RaisePropertyChanged(nameof(CanAnalyseEventLog));
            // Motor analysis availability depends on this permission, so the command flags are
            // recomputed.
            CheckCanExectues();
	    }
    }

    public bool ChartValid
    {
	    get => _chartValid;
	    set
	    {
		    if (value == _chartValid)
			    return;

		    _chartValid = value;
		    RaisePropertyChanged(nameof(ChartValid));
            // Keeps the combined flag in step whenever validity changes; ChartOpened does the same
            // from its side.
            ChartVisibleAndValid = ChartOpened && ChartValid;
	    }
    }

    public bool CanShowMotorAnalysis
    {
	    get => GetProperty(() => CanShowMotorAnalysis);
	    set => SetProperty(() => CanShowMotorAnalysis, value);
    }

    public bool CanShowMarkerOverview
    {
	    get => GetProperty(() => CanShowMarkerOverview);
	    set => SetProperty(() => CanShowMarkerOverview, value);
    }

    public bool ChartVisibleAndValid
    {
	    get => GetProperty(() => ChartVisibleAndValid);
	    set
	    {
		    SetProperty(() => ChartVisibleAndValid, value);
            // Both dialog-command flags include ChartVisibleAndValid, so they are recomputed on
            // every set.
            CheckCanExectues();
	    }
    }

    public bool ShowMarkerOverview
    {
	    get => _showMarkerOverview;
	    set
	    {
		    if (value == _showMarkerOverview)
			    return;

		    _showMarkerOverview = value;
		    if (_showMarkerOverview)
		    {
			    // The overview dialog is keyed by _markerGuid; the callback sets the flag back to
			    // false so the property follows the dialog being closed.
			    WindowHelper.ShowWindow(MainView,
				    new MarkerOverviewDialog(),
				    MarkerOverviewViewModel,
				    _markerGuid,
                    () => ShowMarkerOverview = false);
		    }
		    else
		    {
			    WindowHelper.CloseWindow(_markerGuid);
		    }
		    RaisePropertyChanged(nameof(ShowMarkerOverview));
	    }
    }

    public bool ShowMotorAnalysis
    {
		get => _showMotorAnalysis;
		set
		{
			if (value == _showMotorAnalysis)
				return;

			_showMotorAnalysis = value;
			if (_showMotorAnalysis)
			{
                // A new MotorAnalysisViewModel is built each time the dialog opens, so it always
                // uses the current event log and the chart's current visible range.
                if (ChartViewModel == null)
                {
                    // Show with no time range
                    WindowHelper.ShowWindow(MainView,
                        new MotorAnalysisDialog(),
                        new MotorAnalysisViewModel(_eventLog, DateTime.MinValue, DateTime.MaxValue, _messageToken),
                        _motorAnalysisGuid,
                        () => ShowMotorAnalysis = false);
                }
                else
                {
                    // Show with time range from chart

                    WindowHelper.ShowWindow(MainView,
                    new MotorAnalysisDialog(),
                    new MotorAnalysisViewModel(_eventLog, (DateTime)ChartViewModel.StartDateVisible, (DateTime)ChartViewModel.EndDateVisible, _messageToken),
                    _motorAnalysisGuid,
                    () => ShowMotorAnalysis = false);
                }
			}
			else
			{
				WindowHelper.CloseWindow(_motorAnalysisGuid);
			}
			RaisePropertyChanged(nameof(ShowMotorAnalysis));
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
		    if (_showLegend)
		    {
			    // Unlike the other two dialogs, the legend uses the fixed key nameof(LegendDialog)
			    // and has no view model.
			    WindowHelper.ShowWindow(MainView,
				    new LegendDialog(),
				    null,
				    nameof(LegendDialog),
                    () => ShowLegend = false);
		    }
		    else
		    {
			    WindowHelper.CloseWindow(nameof(LegendDialog));
		    }
		    RaisePropertyChanged(nameof(ShowLegend));
	    }
    }

    public bool ChartOpened
    {
	    // Backed by the base class property store rather than a field.
	    get => GetProperty(() => ChartOpened);
	    set
        {
	        SetProperty(() => ChartOpened, value);
	        // ShowChart runs on every set, including false; it creates the chart only the first
	        // time and returns at once afterwards.
	        ShowChart();
            ChartVisibleAndValid = ChartOpened && ChartValid;
            CheckCanExectues();
        }
    }

    public RelayCommand ExportTableAllCommand { get; }
    public RelayCommand ExportTableCurrentViewCommand { get; }
    public RelayCommand ShowPrintPreviewCommand { get; }
    public RelayCommand ShowSaveAsDlgCommand { get; }
    public RelayCommand ShowMarkerOverviewCommand { get; }
    public RelayCommand ShowLegendCommand { get; }
    public RelayCommand ShowMotorAnalysisCommand { get; }
    #endregion

    #region Construction / Destruction

    /// <summary>
    /// Standard constructor.
    /// </summary>
    /// <param name="settings">Settings</param>
    /// <param name="permissionService"> Object used to control user authorization.</param>
    public EventLogViewerViewModel(EventLogViewerSettings settings, PermissionService permissionService)
	    : base(ProductType.Renlanix, false, settings.OriginFileName)
	{
        // Permission service
        _permissionService = permissionService;

        // One GUID per instance gives both dialog keys a shared, unique prefix.
        var baseGuid = Guid.NewGuid().ToString();
        _motorAnalysisGuid = baseGuid + "_MotorAnalysisViewModel";
        _markerGuid = baseGuid + "_MarkerOverviewViewModel";

		Settings         = settings;
		DisplayNameTextId = CaptionTextId;
		EventLogItems   = new ObservableCollectionEx<UiEventBase>();

		// The table is created at once with the current (default) axis type; the chart is created
		// later by ShowChart when ChartOpened is first set.
		TableViewModel = new TableViewModel(EventLogItems, XAxisType, _messageToken);

		// The four file commands are enabled only while a log is loaded; OpenEventLog clears
		// EventLogLoaded before reading and sets it again on success.
		ExportTableAllCommand         = new RelayCommand(ExportTableAll,         () => EventLogLoaded);
		ExportTableCurrentViewCommand = new RelayCommand(ExportTableCurrentView, () => EventLogLoaded);
		ShowPrintPreviewCommand       = new RelayCommand(ShowPrintPreview,       () => EventLogLoaded);
		ShowSaveAsDlgCommand          = new RelayCommand(ShowSaveAsDlg,          () => EventLogLoaded);
		// The two dialog commands depend on flags recalculated by CheckCanExectues; the legend
		// only needs a visible, valid chart.
		ShowMarkerOverviewCommand     = new RelayCommand(() => ShowMarkerOverview = true, () => CanShowMarkerOverview);
		ShowLegendCommand             = new RelayCommand(() => ShowLegend = true,         () => ChartVisibleAndValid);
		ShowMotorAnalysisCommand      = new RelayCommand(() => ShowMotorAnalysis = true,  () => CanShowMotorAnalysis);

        DiagramTypeItems = new ObservableCollection<TranslatableValueDisplayItem>
        {
            new TranslatableValueDisplayItem<ClassChartXAxisTypes>(ClassChartXAxisTypes.DateTime,
                new TranslatableString(nameof(SoftwareTexts.T_LangzeitaufzeichnungNeu_TimeStamp_4121))),
            new TranslatableValueDisplayItem<ClassChartXAxisTypes>(ClassChartXAxisTypes.Index,
                new TranslatableString(nameof(SoftwareTexts.T_Grid_Index_1017))),
        };

        // Registered with _messageToken so only this viewer's own filter and marker messages
        // arrive here.
        Messenger.Default.Register<EventLogViewerMessageDataFiltered>(this, _messageToken, MessageReceivedDataFiltered);
        Messenger.Default.Register<EventLogViewerMessageMarkerChanged>(this, _messageToken, EventLogViewerMessageMarkerChanged);

        if (_permissionService != null)
        {
            _permissionService.PermissionsChanged += PermissionService_PermissionsChanged;
            // Called once directly so CanAnalyseEventLog reflects the current permissions before
            // any change event fires.
            PermissionService_PermissionsChanged(this, EventArgs.Empty);
        }

        // The localization service holds this handler until OnDispose removes it.
        LocalizationService.Instance.LanguageChanged += LanguageChanged;
	}
	#endregion

	/// <summary>
	/// Returns the entry for resourceKey from the EventLogViewer resource dictionary, loading the
	/// dictionary on the first call; any exception during lookup yields null.
	/// </summary>
	public static object GetRessource(string resourceKey)
	{
            if (_resources == null)
            {
                _resources = new ResourceDictionary
                { Source = new Uri("pack://application:,,,/Alrinia.FX.App.CDT2.Ui;component/EventLogViewer/Resources/Resources.xaml", UriKind.RelativeOrAbsolute) };
            }
            try
            {
                return _resources[resourceKey];
            }
            catch (Exception)
            {
                return null;
            }
        }

	/// <summary>
	/// Opens the event log file. Also loads all <see cref="UiEventBase"/>s, depending on permissions, and fills them in <see cref="EventLogItems"/>.
	/// </summary>
	public async Task OpenEventLog(string fileName, ProductType productType = ProductType.Renlanix, int? variant = null, string dataDefVersion = null)
	{
		// Any exception below, including a cancelled device-type selection in ReadEventLogItems,
		// ends in the load-error message box and clears IsBusy.
		try
		{
			_fileName = fileName;
			IsBusy    = true;

			// A previously opened log is cleared and its dialogs closed and markers removed before
			// the new file is read.
			if (EventLogItems.Count > 0)
			{
				EventLogItems.Clear();
				HideAllDialogs();
			}

			// Disables the file commands while reading.
			EventLogLoaded = false;
			var result =  await ReadEventLogItems(_fileName, productType, variant, dataDefVersion);
			_eventLog = result.EventLog;

			SerialNumber         = _eventLog?.SerialNo;
			CommissioningNumber  = _eventLog?.OrderNo;

			// Only the first file in EventLogFilesOrdered is inspected; an empty file list would
			// make First throw, which lands in the catch below.
			if (_eventLog != null && _eventLog.EventLogFilesOrdered.First().FileRegions.Any())
			{
				// Read-only regions feed IsReadOnlyRegionFull and all others IsRingbufferFull;
				// with several regions of one kind, the last one wins.
				foreach (var fileRegion in _eventLog.EventLogFilesOrdered.First().FileRegions)
				{
					if (fileRegion.IsReadOnly)
					{
						IsReadOnlyRegionFull = fileRegion.IsFull;
					}
					else
					{
						IsRingbufferFull = fileRegion.IsFull;
					}
				}
			}

			NofEvents = result.UiEventBases.Count;

			// Fill list with all events
			ShowSplash(BusyMessageTextOpen);
            // The rows are already filtered, sorted and indexed by ReadEventLogItems, so they are
            // added as they are.
            EventLogItems.AddRange(result.UiEventBases);
			HideSplash();
			IsBusy = false;

            // The old marker overview is disposed and rebuilt only if a chart already exists and
            // has a start limit; otherwise it stays null until ShowChart creates one.
            MarkerOverviewViewModel?.Dispose();
            MarkerOverviewViewModel = ChartViewModel?.StartDateLimit is DateTime startTime
                ? new TimeMarkerOverviewViewModel(startTime, (DateTime)ChartViewModel.EndDateLimit, _messageToken)
                : null;
            // Without a chart the log counts as not chart-valid, which via ChartVisibleAndValid
            // keeps the legend and dialog commands disabled.
            ChartValid = ChartViewModel != null && ChartViewModel.ChartEnabled;
            EventLogLoaded = true;
		}
		catch (Exception e)
		{
            HideSplash();
			Log.Error(e);
			MessageBoxEx.Show(MainView, LoadErrorText1 + "\n" + LoadErrorText2, ErrorText, MessageBoxButton.OK, MessageBoxImage.Hand);
			IsBusy = false;
		}
	}

    /// <summary>
    /// Creates a new indeterminate splash with the given title and stores it in the static _splash,
    /// replacing any reference held before.
    /// </summary>
    internal static void ShowSplash(string text)
    {
	    _splash = new SplashScreenController
	    {
		    IsIndeterminate = true,
		    ShowLogo        = true,
		    Title           = text
	    };

        _splash.ShowSplash();
    }

    /// <summary>
    /// With withDispatcher true, closing is queued at Input priority on the current thread's
    /// dispatcher, so it runs after the current work; with false it runs synchronously. Either way
    /// _splash is reset to null.
    /// </summary>
    internal static void HideSplash(bool withDispatcher = true)
    {
        if(withDispatcher)
        {
			Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Input, new System.Action(() =>
			{
				_splash?.CloseSplash();
				_splash = null;
			}));
		}
        else
        {
			Dispatcher.CurrentDispatcher.Invoke(new System.Action(() =>
			{
			    _splash?.CloseSplash();
			    _splash = null;
			}));
        }
    }

    #region Destructor

    protected override void OnDispose()
	{
		// Unsubscribing from the Messenger, the permission service and the static localization
		// service drops their references to this instance.
		Messenger.Default.Unregister<EventLogViewerMessageDataFiltered>(this, _messageToken, MessageReceivedDataFiltered);
        Messenger.Default.Unregister<EventLogViewerMessageMarkerChanged>(this, _messageToken, EventLogViewerMessageMarkerChanged);

		if (_permissionService != null)
		{
			_permissionService.PermissionsChanged -= PermissionService_PermissionsChanged;
		}

        LocalizationService.Instance.LanguageChanged -= LanguageChanged;

		// We need to store references to the view models and set them to null
        // before disposing because otherwise they wouldn't get null afterwards
        var chartViewModel = ChartViewModel;
		var tableViewModel = TableViewModel;
		var markerViewModel = MarkerOverviewViewModel;

        ChartViewModel = null;
		TableViewModel = null;
		MarkerOverviewViewModel = null;

        Settings = null;
        _eventLog = null;
        _permissionService = null;

        // Children are disposed only after the properties were cleared, using the saved
        // references.
        chartViewModel?.Dispose();
		tableViewModel?.Dispose();
		markerViewModel?.Dispose();

		base.OnDispose();
	}


	#endregion


	#region Events

    /// <summary>
    /// Refreshes shared texts, then each row's texts and the chart's texts for the new language.
    /// </summary>
    private void LanguageChanged(object sender, EventArgs e)
	{
        TextHelper.UpdateTexts();
		EventLogItems.ForEach(x => x.Update());
        ChartViewModel?.UpdateTexts();
	}

	private void MessageReceivedDataFiltered(EventLogViewerMessageDataFiltered msg)
	{
		// The filtered data count comes from the table via the Messenger and drives the
		// visible-events part of NofEventsString.
		NofVisibleEvents = msg.FilteredData.Count;
	}

	private void EventLogViewerMessageMarkerChanged(EventLogViewerMessageMarkerChanged msg)
	{
	    // Only an added marker opens the overview; all other marker states are ignored here.
	    if (msg.MarkerState == global::Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main.EventLogViewerMessageMarkerChanged.MarkerStates.Add)
	    {
		    ShowMarkerOverview = true;
	    }
	}

	/// <summary>
	/// Updates the analysis permission when the user permissions are changed.
	/// </summary>
	private void PermissionService_PermissionsChanged(object sender, EventArgs eventArgs)
	{
		// Marshalled to the UI thread because the setter raises PropertyChanged and recomputes
		// command flags; missing service or permissions give false.
		Application.Current.Dispatcher.Invoke(() =>
		{
			CanAnalyseEventLog = _permissionService?.Permissions?.CanELVAnalyse ?? false;
		});
	}

	#endregion

	#region Private Functions

	/// <summary>
	/// Creates the chart view model when the chart is opened the first time.
	/// </summary>
	private void ShowChart()
	{
        // The chart is created only once per viewer; later calls do nothing.
        if (ChartViewModel != null) return;
        ChartViewModel = new ChartViewModel(EventLogItems, XAxisType, _messageToken);
		//Splash starten
        ShowSplash(SoftwareTexts.T_EventLogViewerViewModel_TheChartWillBeOpened);
		// Update runs before StartDateLimit is read, since the marker overview is built from the
		// chart's date limits.
		ChartViewModel.Update();
		// With no start limit no marker overview is created, and the previous one is kept.
		if (ChartViewModel.StartDateLimit is DateTime startTime)
		{
				MarkerOverviewViewModel = new TimeMarkerOverviewViewModel(startTime, (DateTime)ChartViewModel.EndDateLimit, _messageToken);
		}
		ChartValid = ChartViewModel.ChartEnabled;
		HideSplash();
    }

    private void ChangeXAxisType(ClassChartXAxisTypes xAxisType)
	{
	    // Without a chart, ChartValid is forced to false.
	    if (ChartViewModel != null)
	    {
		    ChartViewModel?.ChangeXAxisType(xAxisType);
		    ChartValid = ChartViewModel.ChartEnabled;
	    }
	    else
	    {
		    ChartValid = false;
	    }

        // Table and chart are switched before the rows are re-sorted.
        TableViewModel.ChangeXAxisType(xAxisType);

        // With no rows there is nothing to re-sort, and dialogs and command flags are left as they
        // are.
        if (!EventLogItems.Any()) return;

	    var eventLogItemList = EventLogItems.ToList();

	    // Re-sorts a copy under the new XAxisType and replaces the collection contents with it.
	    SortAndFillIndexes(ref eventLogItemList);
	    EventLogItems.ClearAndAddRange(eventLogItemList);

        // Closes the dialogs and removes all markers, then recomputes the command flags, which
        // depend on IsDateTimeXAxis.
        HideAllDialogs();
        CheckCanExectues();
    }

    /// <summary>
    /// Setting each flag to false closes its window through the property setters; markers are
    /// removed from the marker overview as well.
    /// </summary>
    private void HideAllDialogs()
    {
        ShowMarkerOverview = false;
        MarkerOverviewViewModel?.RemoveAllMarkers();

        ShowMotorAnalysis = false;

        ShowLegend = false;
    }

    /// <summary>
    /// Builds an EventLogBundle from the file; for an empty name or a missing file it returns an
    /// empty bundle without changing XAxisType, the device type or the child view models.
    /// </summary>
    private async Task<EventLogBundle> ReadEventLogItems(string fileName, ProductType productType, int? variant, string dataDefVersion = null)
	{
	    var uiEventBases = new List<UiEventBase>();
	    var eventLogBundle = new EventLogBundle();

	    if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
	    {
		    return eventLogBundle;
	    }

        var eventLogFile = EventLogFileFactory.Create(fileName);

	    // An Unknown device ident in the header falls back to generation Gen1.
	    var generation = eventLogFile.EventLogFileHeader.DeviceIdentType != DeviceIdentType.Unknown
		    ? eventLogFile.EventLogFileHeader.DeviceIdentType.GetGeneration()
		    : EGeneration.Gen1;

	    ProductVariant productVariant;
	    // For Renlanix the concrete product type and variant come from the header when known;
	    // otherwise the user picks them in a modal dialog, and cancelling throws so OpenEventLog
	    // reports a load error. Other product types use the given type and variant.
	    if (productType == ProductType.Renlanix)
	    {
		    if (eventLogFile.EventLogFileHeader.DeviceIdentType != DeviceIdentType.Unknown)
		    {
			    productVariant = eventLogFile.EventLogFileHeader.DeviceIdentType.MapToProductVariant();
			    productType = productVariant.ProductType;
			    variant = productVariant.Variant;
		    }
		    else
		    {
			    var vm = new DeviceTypeSelectionViewModel();
			    if (!await WindowHelper.ShowWindowModalAsync(MainView, new DeviceTypeSelectionWindow(), vm))
			    {
				    throw new Exception();
			    }

                productVariant = vm.SelectedProductType;
                productType = productVariant.ProductType;
			    variant = productVariant.Variant;
		    }
	    }
	    else
	    {
		    productVariant = new ProductVariant(productType, variant);
	    }

	    var eventLog = await EventLogFactory.Create(productType, variant, generation, dataDefVersion, eventLogFile);

        DeviceTypeString = productVariant.GetDisplayName();

        // Acv and NonRenlanix files are shown by index; all other product types by time stamp.
        // Setting the property also re-sorts any items already in EventLogItems.
        XAxisType = productType is ProductType.Acv or ProductType.NonRenlanix
		    ? ClassChartXAxisTypes.Index
		    : ClassChartXAxisTypes.DateTime;

        // Setting XAxisType only acts on a change, so the axis type is also pushed to the chart
        // and table directly to keep them in step when it was already equal.
        ChartViewModel?.ChangeXAxisType(XAxisType);
        TableViewModel.ChangeXAxisType(XAxisType);

        // Keeps only the events the current permissions allow and wraps each in a UiEventBase.
        uiEventBases.AddRange(eventLog.EventListOrdered.Where(ShallEventBeDisplayed).Select(x => new UiEventBase(x)));

        SortAndFillIndexes(ref uiEventBases);

        eventLogBundle.UiEventBases = uiEventBases;
        eventLogBundle.EventLog = eventLog;

        return eventLogBundle;
    }

    /// <summary>
    /// Expert view shows every event; customer view shows only ActuatorEvents, ActuatorAlarms and
    /// GatewayAlarms; with neither permission no event is shown. Permissions are read on each call.
    /// </summary>
    private bool ShallEventBeDisplayed(EventBase eventBase)
    {
	    var expert = _permissionService.Permissions.ChartEventLogViewerExpertView;
	    var customer = _permissionService.Permissions.ChartEventLogViewerCustomerView;
	    return expert || (customer && eventBase.Class == EventClasses.ActuatorEvents) || (customer && eventBase.Class == EventClasses.ActuatorAlarms) || (customer && eventBase.Class == EventClasses.GatewayAlarms);
    }

    /// <summary>
    /// Exports only the rows of the current table view; the export itself is done by whoever
    /// receives the message with the flag false.
    /// </summary>
    private void ExportTableCurrentView()
	{
	    if (!ShowSaveExcelFileDlg(out var fileName))
	    {
		    return;
	    }

	    // Queued at Input priority after the save dialog closes; the splash and IsBusy are cleared
	    // after the send whether or not it threw.
	    Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Input, new System.Action(() =>
	    {
		    IsBusy = true;
		    ShowSplash(BusyMessageTextExport);

            try
		    {
			    Messenger.Default.Send(new EventLogViewerMessageExportTable(fileName, false), _messageToken);
		    }
		    catch (Exception e)
		    {
			    HideSplash();
				IsBusy = false;
				// Shows the inner exception's message; when there is none the second line is
				// empty.
				MessageBoxEx.Show(MainView, ExportErrorText + "\n" + e.InnerException?.Message, ErrorText, MessageBoxButton.OK, MessageBoxImage.Hand);
		    }
            HideSplash();
            IsBusy = false;
	    }));
    }

    /// <summary>
    /// Same flow as ExportTableCurrentView, but the message flag true asks for all rows.
    /// </summary>
    private void ExportTableAll()
	{
	    if (!ShowSaveExcelFileDlg(out var fileName))
	    {
		    return;
	    }

	    Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Input, new System.Action(() =>
	    {
		    IsBusy = true;
		    ShowSplash(BusyMessageTextExport);

            try
		    {
			    Messenger.Default.Send(new EventLogViewerMessageExportTable(fileName, true), _messageToken);
		    }
		    catch (Exception e)
		    {
			    HideSplash();
			    IsBusy = false;
			    MessageBoxEx.Show(MainView, ExportErrorText + "\n" + e.InnerException?.Message, ErrorText, MessageBoxButton.OK, MessageBoxImage.Hand);
		    }
            HideSplash();
            IsBusy = false;
	    }));

    }

    /// <summary>
    /// Asks for an .xlsx target in the user's Personal folder, starting from an empty name; returns
    /// false when the dialog is cancelled.
    /// </summary>
    private bool ShowSaveExcelFileDlg(out string fileName)
	{
	    fileName = string.Empty;

	    // Ask where to save the Excel file
	    if (!SaveFileDialogEx.ShowDialog(ref fileName, new FileDialogSettings(Environment.SpecialFolder.Personal, "EventLogSaveExcel", FileExtensionType.Xlsx, null, true)))
	    {
		    return false;
	    }
        return true;
    }

    /// <summary>
    /// Sorts the list in place or replaces it through ref, then assigns OverallIndex from 0 in the
    /// new order and an UpTimeIndex that increases by one at each event with EventClassId 36 and
    /// EventCodeId 7. A null or empty list is left unchanged.
    /// </summary>
    private void SortAndFillIndexes(ref List<UiEventBase> eventLogItems)
    {
        if (eventLogItems == null || eventLogItems.IsEmpty())
        {
            return;
        }

        var overallIndex = 0;
        var upTimeIndex = 0;

        // Index mode: sealed rows first, then the rest, each group by descending Index; for
        // example sealed 5,3 and unsealed 9,7 become 5,3,9,7 with OverallIndex 0,1,2,3.
        if (XAxisType == ClassChartXAxisTypes.Index)
        {
            var eventLogItemsSealed = eventLogItems.Where(x => x.IsSealedStorage).ToList();
            var eventLogItemsNotSealed = eventLogItems.Where(x => !x.IsSealedStorage).ToList();

            eventLogItems.Clear();
            eventLogItems.AddRange(eventLogItemsSealed.OrderByDescending(x => x.Index));
            eventLogItems.AddRange(eventLogItemsNotSealed.OrderByDescending(x => x.Index));

            eventLogItems.ForEach(x => x.OverallIndex = overallIndex++);

            // UpTime index goes from smallest to largest
            foreach (var eventBase in eventLogItems)
            {
                // In index order the counter rises at each such event, and that event and all
                // after it get the new value.
                if (eventBase is {EventClassId: 36, EventCodeId: 7})
                {
                    upTimeIndex+=1;
                }
                eventBase.UpTimeIndex = upTimeIndex;
            }
        }
        else
        {
            // Sort by time stamp
            eventLogItems = eventLogItems.OrderBy(x => x.TimeStampCorrected).ToList();

            // Set overall index - goes from smallest to largest
            eventLogItems.ForEach(x => x.OverallIndex = overallIndex++);

            for (int i = 0; i < eventLogItems.Count; i++)
            {
                var eventBase = eventLogItems[i];

                if (eventBase is { EventClassId: 36, EventCodeId: 7 })
                {
                    upTimeIndex += 1;
                    var preEvents = 1;

                    // Set eventBase.UpTimeIndex for all events which happen in the same ms
                    while (i - preEvents >= 0 && (eventLogItems[i - preEvents].TimeStampCorrected.Ticks == eventBase.TimeStampCorrected.Ticks))
                    {
                        eventLogItems[i - preEvents].UpTimeIndex = upTimeIndex;
                        preEvents++;
                    }
                }

                eventBase.UpTimeIndex = upTimeIndex;
            }
        }
    }

    private void ShowPrintPreview()
	{
	    // Sends the header data for the printout; the preview itself is produced by whoever
	    // receives the message.
	    Messenger.Default.Send(new EventLogViewerMessagePrintTable(CommissioningNumber, DeviceTypeString, Path.GetFileName(_fileName), SerialNumber), _messageToken);
    }

    private void ShowSaveAsDlg()
	{
	    // The original file name is proposed unless it contains "EPROT" in any case or is blank;
	    // then OrderNo_SerialNo is proposed, for example "1000_2000".
	    var remainingFileName = Path.GetFileName(_fileName);
	    if (remainingFileName.ToUpper().Contains("EPROT") || string.IsNullOrWhiteSpace(remainingFileName))
	    {
		    remainingFileName = $"{_eventLog.OrderNo}_{_eventLog.SerialNo}";
	    }

	    if (!SaveFileDialogEx.ShowDialog(ref remainingFileName, new FileDialogSettings(Environment.SpecialFolder.Personal, "EventLogsaveAs", FileExtensionType.Cdp, null, true)))
	    {
		    return;
	    }

	    try
	    {
		    // Copies the opened file unchanged to the chosen path, overwriting an existing file.
		    File.Copy(_fileName, remainingFileName, true);
	    }
	    catch (Exception e)
	    {
		    MessageBoxEx.Show(MainView, SaveErrorText + "\n" + e.InnerException?.Message, ErrorText, MessageBoxButton.OK, MessageBoxImage.Hand);
	    }
    }

    /// <summary>
    /// Motor analysis needs a visible, valid chart, a DateTime axis and the analysis permission;
    /// the marker overview needs only the first two.
    /// </summary>
    private void CheckCanExectues()
    {
        CanShowMotorAnalysis   = ChartVisibleAndValid && IsDateTimeXAxis && CanAnalyseEventLog;
        CanShowMarkerOverview  = ChartVisibleAndValid && IsDateTimeXAxis;
    }

    #endregion
}
