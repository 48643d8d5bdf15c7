/*
 * Drives a maintenance chart for one device: it works out which maintenance categories the
 * device's data definition supports, builds one bar per supported category, fills each bar's value
 * and limit from the device's data objects and scales the Y axis to fit. In connected mode Init
 * reads sixteen parameters from the device, rebuilds the bars, copies them into the DevExpress
 * diagram, fills their values and then subscribes to value changes, so later device updates
 * refresh the bars on the dispatcher thread. In file mode nothing is read or subscribed, and the
 * bars show whatever values the device info service's repository already holds. Every value
 * refresh also sends a statistics event with each category's percentage rounded to two places. A
 * user-level change reruns the whole Init path, while a reconnect only rereads the parameters and
 * refreshes the values.
 */
#region

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Statistics.Events;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using DevExpress.Xpf.Charts;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

#endregion

namespace Alrinia.FX.App.CDT2.Ui.MaintenanceInfo
{
    public class MaintenanceViewModel : DeviceDocumentPanelViewModel
    {
        #region Fileds

        /// <summary>
        /// Its PropertyChanged event reruns Init; the handler is attached in the shared constructor
        /// and detached in OnDispose.
        /// </summary>
        private readonly IUserInfoManager _userLevelNotifier;
        /// <summary>
        /// Source of the per-category support flags, the data object repository every lookup goes
        /// through, and the serial number, order number and device type name; both public
        /// constructors set it.
        /// </summary>
        private readonly RenlanixDeviceInfoService _renlanixDeviceInfoService;
        /// <summary>
        /// Only set in connected mode; it performs the parameter reads and the reset write, and
        /// stays null in file mode.
        /// </summary>
        private readonly RenlanixService _renlanixService;
        /// <summary>
        /// Null in file mode; Init uses this null check to choose between reading from the device
        /// and using only stored values.
        /// </summary>
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        /// <summary>
        /// Captured in the constructor; value-change events from the device are marshalled onto it
        /// before any bar or chart is touched.
        /// </summary>
        private readonly Dispatcher _dispatcher;

        /// <summary>
        /// Remembers the interval bar so UpdateChart can recognise it and leave it out of the
        /// diagram while the interval is not available.
        /// </summary>
        private BarPlotObject _maintenanceIntervalPlot;

        /// <summary>
        /// Key of the application resource the static constructor reads; it must hold a Color.
        /// </summary>
        private const string        AlriniaBlueResourcesKey = "Primary500";
        /// <summary>
        /// Built once in the static constructor and shared by every bar this class creates.
        /// </summary>
        private static readonly SolidColorBrush AlriniaBlue;

        /// <summary>
        /// Upper bound of the Y axis, set only through SetMaxY.
        /// </summary>
        private double _maxY;
        private bool   _isServiceOrHigher;
        /// <summary>
        /// Part of the reset command's CanExecute check; UpdateUserLevel sets it for level 4 and
        /// above.
        /// </summary>
        private bool   _isSpecialistOrHigher;
        private bool   _isFileMode;
        private bool   _printingMode;
        private bool   _isConnected;

        private string   _serialNumber;
        private string   _orderNumber;
        private string   _deviceType;
        private DateTime? _timeStamp;

        /// <summary>
        /// The six availability flags are recomputed by CheckDefinition on every LoadSeries and
        /// decide which bars are built.
        /// </summary>
        private bool _oringAvailable;
        private bool _lubricantAvailable;
        private bool _contactorAvailable;
        private bool _mechanicsAvailable;
        private bool _electronicsAvailable;
        private bool _maintenanceIntervalAvailable;

        #endregion

        #region Properties

        /// <summary>
        /// The four commands are created in the private constructor; only refresh and reset have
        /// CanExecute conditions.
        /// </summary>
        public RelayCommand RefreshDataCommand { get; set; }
        public RelayCommand PrintPreviewCommand { get; set; }
        public RelayCommand SaveScreenshotCommand { get; set; }
        public RelayCommand ResetMaintenanceValuesCommand { get; set; }

        /// <summary>
        /// File-mode constructor: there is no RenlanixService and no physical device, so the reset
        /// and refresh commands stay disabled and nothing is read or observed.
        /// </summary>
        public MaintenanceViewModel(IUserInfoManager userLevelNotifier, RenlanixDeviceInfoService renlanixDeviceInfoService) : this(userLevelNotifier, renlanixDeviceInfoService.ProductVariant.ProductType, false)
        {
            // Set after the chained constructor has finished, so the base class is built before
            // the mode flag changes.
            IsFileMode = true;

            // The reset command's CanExecute lambda reads this field only when it is evaluated, so
            // assigning it after the chained constructor still works.
            _renlanixDeviceInfoService = renlanixDeviceInfoService;
        }

        /// <summary>
        /// Connected-mode constructor: it takes the service, device info service and connection
        /// state from the physical device view model.
        /// </summary>
        public MaintenanceViewModel(IUserInfoManager userLevelNotifier, PhysicalDeviceViewModel physicalDeviceViewModel) : this(userLevelNotifier, physicalDeviceViewModel.RenlanixDeviceInfoService.ProductVariant.ProductType, true)
        {
            _renlanixService              = physicalDeviceViewModel.RenlanixService;
            _renlanixDeviceInfoService    = physicalDeviceViewModel.RenlanixDeviceInfoService;
            _physicalDeviceViewModel     = physicalDeviceViewModel;

            // Watches the device's IsConnected so a reconnect rereads the parameters; OnDispose
            // detaches this handler.
            _physicalDeviceViewModel.PropertyChanged += PhysicalDeviceViewModelOnPropertyChanged;

            IsFileMode = false;
        }

        /// <summary>
        /// Every bar built by LoadSeries, in a fixed category order; the diagram gets a copy of
        /// this list through UpdateChart, which may leave out the interval bar.
        /// </summary>
        public ObservableCollection<BarPlotObject> Series { get; } = new ObservableCollection<BarPlotObject>();

        #endregion

        #region Ctor
        /// <summary>
        /// Shared setup for both modes: it captures the dispatcher, hooks the user-level notifier
        /// and creates the commands, but reads nothing from the device.
        /// </summary>
        private MaintenanceViewModel(IUserInfoManager userLevelNotifier, ProductType productType, bool hasPhysicalDeviceConnection) : base(productType, hasPhysicalDeviceConnection)
        {
            // CurrentDispatcher belongs to the thread running this constructor, and
            // ParameterOnValueChanged posts all chart and bar updates to it.
            _dispatcher        = Dispatcher.CurrentDispatcher;
            _userLevelNotifier = userLevelNotifier;
            // Any property change on the user info manager, whatever its name, triggers a full
            // Init.
            _userLevelNotifier.PropertyChanged += UserLevelChanged;

            // Refresh is only enabled while connected; in file mode nothing sets IsConnected, so
            // the flag stays false and the command stays off.
            RefreshDataCommand            = new RelayCommand(RefreshData,                () => IsConnected);
            // Resetting needs all four conditions: a device info service, a live connection,
            // firmware that supports the reset, and a user at specialist level or higher. In file
            // mode there is no RenlanixService, and the connection check keeps the command off
            // there.
            ResetMaintenanceValuesCommand = new RelayCommand(ResetMaintenanceValues,     () => _renlanixDeviceInfoService != null && IsConnected && _renlanixDeviceInfoService.IsMaintenanceResetValuesSupported && IsSpecialistOrHigher);
            // Print preview and screenshot have no CanExecute condition and work in both modes.
            PrintPreviewCommand           = new RelayCommand(PrintPreview);
            SaveScreenshotCommand         = new RelayCommand(SaveScreenshot);

            // The panel title is given as a text id, not as resolved text.
            DisplayNameTextId = nameof(SoftwareTexts.T_MaintenanceInfo_MaintenanceData_1098);
        }

        #endregion

        /// <summary>
        /// Asks for confirmation with No as the default and does nothing unless the user answers
        /// Yes. It then writes the reset command, shows the device's error message on failure, or
        /// on success reads the parameters back and refreshes the bars before the success message,
        /// so the chart already shows the reset state when the message appears.
        /// </summary>
        private async void ResetMaintenanceValues()
        {
            MessageBoxResult result = MessageBoxEx.ShowQuestion(Application.Current.MainWindow, SoftwareTexts.T_ConfirmResetMaintenanceValues, SoftwareTexts.T_ResetMaintenanceValuesTitle, MessageBoxResult.No, MessageBoxImage.Question, MessageBoxButton.YesNo);

            if (result == MessageBoxResult.Yes)
            {
                IsBusy = true;
                BusyMessage = SoftwareTexts.T_MaintenanceValuesAreBeingResettedPleaseWait;

                // The reset is a single command-parameter write; its outcome is taken from the
                // response's Error flag, not from an exception.
                AppResponse response = await _renlanixService.WriteCommandParameterAsync(4892);

                if (response.Error)
                {
                    MessageBoxEx.ShowError(Application.Current.MainWindow, response.ErrorMessage);
                }
                else
                {
                    // Reading back updates the repository, and UpdateValues then refreshes the
                    // bars directly, without waiting for the posted ValueChanged callbacks.
                    await ReadParameter();
                    UpdateValues();

                    MessageBoxEx.ShowInfo(Application.Current.MainWindow, SoftwareTexts.T_MaintenanceValuesSuccessfullyResetted);
                }

                // Reached after both the error branch and the success branch, so the busy overlay
                // is cleared either way.
                IsBusy = false;
            }
        }

        /// <summary>
        /// The order of steps matters: the user level comes first so the reset command sees the
        /// current level; the parameters are read before LoadSeries because CheckDefinition uses
        /// the device design type and use-interval values; UpdateChart runs before UpdateValues so
        /// SetMaxYRange scans the new diagram series; subscriptions come last. Diagram must be
        /// assigned before this runs, because UpdateChart and SetMaxYRange use it.
        /// </summary>
        public async void Init()
        {
            IsBusy = true;
            BusyMessage = SoftwareTexts.T_MaintenanceViewModel_MaintenanceDataWillBeRead;

            UpdateUserLevel();

            if (_physicalDeviceViewModel != null)
            {
                // Takes the connection state directly from the device, because the PropertyChanged
                // handler only reacts to later changes.
                IsConnected = _physicalDeviceViewModel.IsConnected;

                IsFileMode = false;
                await ReadParameter();

                // The time stamp marks when the values were read from the device; in file mode it
                // is left unchanged.
                TimeStamp = DateTime.Now;
            }
            else
            {
                IsFileMode = true;
            }

            LoadSeries();
            UpdateChart();
            UpdateValues();

            // Safe to call on every Init because StartObserving detaches each handler before
            // attaching it again.
            StartObserving();

            IsBusy = false;
        }

        public void RefreshData()
        {
            // Init is async void, so this returns as soon as Init reaches its first await, before
            // the read has finished.
            Init();
        }

        #region Observing

        /// <summary>
        /// Reads the parameters one after another, each awaited before the next starts; a parameter
        /// missing from the repository is skipped by ReadParameterAsync. In file mode nothing is
        /// read, so stored values are used unchanged.
        /// </summary>
        private async Task ReadParameter()
        {
            if (!IsFileMode)
            {
                // The design type read here lets CheckDefinition decide whether the contactor bar
                // is shown.
                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SR_DeviceDesignType));
                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceOringVal));
                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOringLimit));
                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenancePresence));
                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenancePresence));

                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceOrVal));
                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOrLimit));
                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceReversingContactorValueInPercent));
                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceReversingContactorLimitInPercent));

                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceElectronicsValueInPercent));
                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceElectronicsLimitInPercent));
                // The use-interval value decides whether the interval bar exists; a change to it
                // later triggers a full series rebuild in ParameterOnValueChanged.
                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceUseInterval));

                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceIntervalVal));
                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceIntervalMax));

                // Read and observed like the others, but ParameterOnValueChanged ignores its
                // changes and no bar uses it.
                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SR_PwrLostFilterMaxEnergy));
                await ReadParameterAsync(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOringLimitMin));
            }
        }

        /// <summary>
        /// Must list the same parameters as StartObserving, otherwise handlers would stay attached
        /// after disposal.
        /// </summary>
        private void StopObserving()
        {
            if (!IsFileMode)
            {
                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_DeviceDesignType));
                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceOringVal));
                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOringLimit));
                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenancePresence));
                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenancePresence));

                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceOrVal));
                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOrLimit));
                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceReversingContactorValueInPercent));
                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceReversingContactorLimitInPercent));

                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceElectronicsValueInPercent));
                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceElectronicsLimitInPercent));
                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceUseInterval));

                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceIntervalVal));
                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceIntervalMax));

                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_PwrLostFilterMaxEnergy));
                StopObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOringLimitMin));
            }
        }

        /// <summary>
        /// Subscribes to the same sixteen parameters that ReadParameter reads, so any later change
        /// to one of them reaches ParameterOnValueChanged.
        /// </summary>
        private void StartObserving()
        {
            if (!IsFileMode)
            {
                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_DeviceDesignType));
                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceOringVal));
                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOringLimit));
                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenancePresence));
                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenancePresence));

                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceOrVal));
                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOrLimit));
                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceReversingContactorValueInPercent));
                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceReversingContactorLimitInPercent));

                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceElectronicsValueInPercent));
                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceElectronicsLimitInPercent));
                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceUseInterval));

                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceIntervalVal));
                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceIntervalMax));

                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_PwrLostFilterMaxEnergy));
                StartObserving(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOringLimitMin));
            }
        }

        /// <summary>
        /// A parameter missing from the repository is skipped quietly.
        /// </summary>
        private void StopObserving(string parameterId)
        {
            DataObjectRenlanix dataObject = _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(parameterId);
            if (dataObject != null)
            {
                dataObject.ValueAbstract.ValueChanged -= ParameterOnValueChanged;
            }
        }

        private void StartObserving(string parameterId)
        {
            DataObjectRenlanix dataObject = _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(parameterId);
            if (dataObject != null)
            {
                // Removing the handler first keeps at most one subscription per data object across
                // repeated Init calls; in C#, removing a handler that is not attached does
                // nothing.
                dataObject.ValueAbstract.ValueChanged -= ParameterOnValueChanged;
                dataObject.ValueAbstract.ValueChanged += ParameterOnValueChanged;
            }
        }

        /// <summary>
        /// Reads only parameters the data definition knows; the result of the read is not
        /// inspected, and the new value reaches the class through the data object's ValueChanged
        /// event.
        /// </summary>
        private async Task ReadParameterAsync(string parameterId)
        {
            if (_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(parameterId) != null)
            {
                await _renlanixService.ReadDataObjectAsync(parameterId);
            }
        }


        #endregion

        #region Event Receiver
        /// <summary>
        /// Runs on whichever thread raised ValueChanged, so all work is posted to the captured
        /// dispatcher with BeginInvoke and runs later, in the order it was posted. A sender that is
        /// not a DataObjectValue is treated as an error and throws.
        /// </summary>
        private void ParameterOnValueChanged(object sender, EventArgs e)
        {
            if (!(sender is DataObjectValue dataObject))
            {
                throw new InvalidOperationException("DataObject null");
            }

            // Changes to the power-lost energy parameter do not affect any bar, so they are
            // dropped before anything is posted.
            if (dataObject.ID != DataObjectHelper.GetIdentifier(ParameterId.SR_PwrLostFilterMaxEnergy))
            {
                _dispatcher.BeginInvoke(() =>
                                                 {
                                                     // A use-interval change can add or remove the
                                                     // interval bar, so only this parameter rebuilds the
                                                     // series and chart; any other change just refreshes
                                                     // values.
                                                     if (dataObject.ID == DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceUseInterval))
                                                     {
                                                         LoadSeries();

                                                         UpdateChart();
                                                     }

                                                     UpdateValues();
                                                 });
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Detaches every handler this instance attached: user level, device connection and, in
        /// connected mode, the parameter subscriptions.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();

            _userLevelNotifier.PropertyChanged -= UserLevelChanged;

            if (_physicalDeviceViewModel != null)
            {
                _physicalDeviceViewModel.PropertyChanged -= PhysicalDeviceViewModelOnPropertyChanged;
            }

            StopObserving();
        }
        #endregion

        /// <summary>
        /// Rebuilds the diagram's series from Series in the same order, leaving out the remembered
        /// interval bar while MaintenanceIntervalAvailable is false.
        /// </summary>
        private void UpdateChart()
        {
            Diagram.Series.Clear();
            foreach (BarPlotObject item in Series)
            {
                if (!Equals(item, _maintenanceIntervalPlot) || MaintenanceIntervalAvailable)
                {
                    Diagram.Series.Add(item);
                }
            }
        }

        #region Data
        /// <summary>
        /// Recomputes the availability flags, then clears and rebuilds Series in a fixed order:
        /// mechanics, seals, lubricant, electronics, contactor, interval. Each bar gets the
        /// identifiers of its value and limit parameters but no values yet; UpdateValues fills
        /// those.
        /// </summary>
        private void LoadSeries()
        {
            // Must come first, because every following if-statement reads a flag that
            // CheckDefinition sets.
            CheckDefinition();

            Series.Clear();

            if (MechanicsAvailable)
            {
                BarPlotObject mechanics = new BarPlotObject(MaintenanceCategory.Mechanics,
                                                            DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenancePresence),
                                                            DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenancePresence),
                                                            SoftwareTexts.T_MaintenanceInfo_Mechanics_3575,
                                                            AlriniaBlue);

                Series.Add(mechanics);
            }

            if (OringAvailable)
            {
                BarPlotObject oring = new BarPlotObject(MaintenanceCategory.Oring,
                                                        DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceOringVal),
                                                        DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOringLimit),
                                                        SoftwareTexts.T_MaintenanceInfo_Seals_1102,
                                                        AlriniaBlue);

                Series.Add(oring);
            }

            if (LubricantAvailable)
            {
                BarPlotObject lubricant = new BarPlotObject(MaintenanceCategory.Lubricant,
                                                            DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceOrVal),
                                                            DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOrLimit),
                                                            SoftwareTexts.T_MaintenanceInfo_Lubricant_1103,
                                                            AlriniaBlue);

                Series.Add(lubricant);
            }

            if (ElectronicsAvailable)
            {
                BarPlotObject electronics = new BarPlotObject(MaintenanceCategory.Electronics,
                                                              DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceElectronicsValueInPercent),
                                                              DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceElectronicsLimitInPercent),
                                                              SoftwareTexts.T_MaintenanceInfo_Electronics_1105,
                                                              AlriniaBlue);

                Series.Add(electronics);
            }

            if (ContactorAvailable)
            {
                BarPlotObject contactor = new BarPlotObject(MaintenanceCategory.Contactor,
                                                            DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceReversingContactorValueInPercent),
                                                            DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceReversingContactorLimitInPercent),
                                                            SoftwareTexts.T_MaintenanceInfo_ReversingContactor_1104,
                                                            AlriniaBlue);

                Series.Add(contactor);
            }

            if (MaintenanceIntervalAvailable)
            {
                MaintenanceIntervalBarPlotObject maintenanceInterval = new MaintenanceIntervalBarPlotObject(MaintenanceCategory.MaintenanceInterval,
                                                                                                            DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceIntervalVal),
                                                                                                            DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceIntervalMax),
                                                                                                            SoftwareTexts.T_MaintenanceInfo_MaintenanceInterval_3579,
                                                                                                            AlriniaBlue);

                // Only set when the interval bar is created; a rebuild without that bar keeps the
                // old reference.
                _maintenanceIntervalPlot = maintenanceInterval;
                Series.Add(maintenanceInterval);
            }

            // At this point Diagram.Series still holds the previous chart, because UpdateChart
            // runs after LoadSeries; UpdateValues runs SetMaxYRange again on the new content.
            SetMaxYRange();
        }

        /// <summary>
        /// Finds the largest point value across all series in the diagram, skipping empty series.
        /// With no points at all the maximum stays 0, which SetMaxY turns into 115.
        /// </summary>
        private void SetMaxYRange()
        {
            double maxFromAllSeries = 0;

            foreach (Series series in Diagram.Series)
            {
                if (series.Points.Any())
                {
                    double seriesMax = series.Points.Max(s => s.Value);
                    if (seriesMax > maxFromAllSeries)
                    {
                        maxFromAllSeries = seriesMax;
                    }
                }
            }

            SetMaxY(maxFromAllSeries);
        }

        /// <summary>
        /// Keeps at least 15% headroom above the highest bar. Example: a maximum of 80 or of
        /// exactly 100 gives 115; a maximum of 200 gives 200 × 1.15 = 230. Zero and negative inputs
        /// also give 115.
        /// </summary>
        private void SetMaxY(double yValue)
        {
            if (yValue <= 100)
            {
                MaxY = 115;
            }
            else
            {
                MaxY = yValue * 1.15;
            }
        }

        private void PrintPreview()
        {
            // The message strings must match what the receiver of MaintenanceMessage checks for;
            // this class only sends them and does not wait for a reply.
            Messenger.Default.Send(new MaintenanceMessage {Message = "PrintPreview"});
        }

        private void SaveScreenshot()
        {
            Messenger.Default.Send(new MaintenanceMessage {Message = "Screenshot"});
        }

        /// <summary>
        /// Works in two passes. First every bar whose value parameter exists is set to "0". Then,
        /// for each bar whose limit parameter exists, the limit is set and after it the real value.
        /// A bar whose limit parameter is missing therefore keeps the value "0". Afterwards the
        /// statistics are sent, the Y axis is rescaled and the device info is refreshed.
        /// </summary>
        private void UpdateValues()
        {
            foreach (BarPlotObject barPlotObject in Series)
            {
                DataObjectRenlanix valuePrm = _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(barPlotObject.ValuePrm);
                if (valuePrm != null)
                {
                    barPlotObject.UpdateValue("0");
                }
            }

            foreach (BarPlotObject barPlotObject in Series)
            {
                DataObjectRenlanix limitPrm = _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(barPlotObject.LimitPrm);
                if (limitPrm != null)
                {
                    // The interval limit parameter must belong to the interval bar; LoadSeries
                    // only pairs it with MaintenanceIntervalBarPlotObject, and any other pairing
                    // throws.
                    if (limitPrm.ID == DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceIntervalMax))
                    {
                        if (!(barPlotObject is MaintenanceIntervalBarPlotObject maintenanceIntervalBarPlotObject))
                        {
                            throw new InvalidOperationException("MaintenanceIntervalBarPlotObject expected");
                        }
                        // The cast makes the limit call go through
                        // MaintenanceIntervalBarPlotObject's own type.
                        maintenanceIntervalBarPlotObject.UpdateLimit(limitPrm.ValueAbstract.GetValueAsString());
                    }
                    else
                    {
                        barPlotObject.UpdateLimit(limitPrm.ValueAbstract.GetValueAsString());
                    }

                    DataObjectRenlanix valuePrm = _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(barPlotObject.ValuePrm);
                    if (valuePrm != null)
                    {
                        barPlotObject.UpdateValue(valuePrm.ValueAbstract.GetValueAsString());
                    }
                }
            }

            // Statistics
            BarPlotObject electronics               = Series.SingleOrDefault(x => x.Category == MaintenanceCategory.Electronics);
            // SingleOrDefault would throw if two bars shared a category; LoadSeries adds at most
            // one bar per category. A category with no bar is sent as null. Example: a percentage
            // of 37.456 is sent as 37.46.
            double?       electronicsValue          = null;
            if (electronics != null)
            {
                electronicsValue = Math.Round(electronics.PercentageValue, 2);
            }

            BarPlotObject maintenanceInterval = Series.SingleOrDefault(x => x.Category == MaintenanceCategory.MaintenanceInterval);
            double?       maintenanceIntervalValue = null;
            if (maintenanceInterval != null)
            {
                maintenanceIntervalValue = Math.Round(maintenanceInterval.PercentageValue, 2);
            }

            BarPlotObject mechanics             = Series.SingleOrDefault(x => x.Category == MaintenanceCategory.Mechanics);
            double?       mechanicsValue          = null;
            if (mechanics != null)
            {
                mechanicsValue = Math.Round(mechanics.PercentageValue, 2);
            }

            BarPlotObject lubricant             = Series.SingleOrDefault(x => x.Category == MaintenanceCategory.Lubricant);
            double?       lubricantValue          = null;
            if (lubricant != null)
            {
                lubricantValue = Math.Round(lubricant.PercentageValue, 2);
            }

            BarPlotObject oring                  = Series.SingleOrDefault(x => x.Category == MaintenanceCategory.Oring);
            double?       oringValue              = null;
            if (oring != null)
            {
                oringValue = Math.Round(oring.PercentageValue, 2);
            }

            BarPlotObject contactor              = Series.SingleOrDefault(x => x.Category == MaintenanceCategory.Contactor);
            double?       contactorValue          = null;
            if (contactor != null)
            {
                contactorValue = Math.Round(contactor.PercentageValue, 2);
            }

            // Sent on every refresh, including each one caused by a device value change.
            AlriniaStatisticsLogger.SendEvent(new ReadMaintenanceStateEvent(electronicsValue,
                                                                         maintenanceIntervalValue,
                                                                         mechanicsValue,
                                                                         lubricantValue,
                                                                         oringValue,
                                                                         contactorValue));

            // Runs after the values are in, so the axis is scaled to the current bar heights.
            SetMaxYRange();

            // Refreshed here so the device info shown alongside the bars matches the values that
            // were just loaded.
            UpdateDeviceInfo();
        }

        /// <summary>
        /// Does nothing when Series has no bar of that category.
        /// </summary>
        private void ToggleLabel(MaintenanceCategory category, bool showLabel)
        {
            BarPlotObject series = Series.SingleOrDefault(s => s.Category == category);
            series?.SetLabelVisibility(showLabel);
        }

        /// <summary>
        /// For each category it starts from the device info service's support flag and then
        /// requires both the value and the limit parameter to exist in the repository; a missing
        /// one logs a warning with product type, firmware and data definition version and clears
        /// the flag. Because LoadSeries calls this before clearing Series, the ToggleLabel calls
        /// reach the bars from the previous load; on the first load Series is empty and they do
        /// nothing.
        /// </summary>
        private void CheckDefinition()
        {
            ProductType productType = _renlanixDeviceInfoService.ProductVariant.ProductType;

            bool isContactorSupported = _renlanixDeviceInfoService.IsMaintenanceContactorSupported;
            if (isContactorSupported)
            {
                DataObjectRenlanix designType = _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SR_DeviceDesignType));
                if (designType != null)
                {
                    string designTypeValue = designType.ValueAbstract.GetValueAsString();
                    // These design type values, compared as strings, turn the contactor off even
                    // when the firmware reports support. A design type parameter missing from the
                    // repository leaves the support flag as it is.
                    if (designTypeValue == "2" ||
                        designTypeValue == "3" ||
                        designTypeValue == "5" ||
                        designTypeValue == "6")
                    {
                        isContactorSupported = false;
                    }
                }
            }

            ContactorAvailable = isContactorSupported;

            // Both parameter checks run, so when both are missing both are logged.
            if (ContactorAvailable)
            {
                if (_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceReversingContactorValueInPercent)) == null)
                {
                    Log.Warning($"Data Object not found: {DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceReversingContactorValueInPercent)}. {nameof(ProductType)}: {(int)productType} FwVersion: {_renlanixDeviceInfoService.EmbeddedVersion.FirmwareVersionWith4Numbers}  DDVersion: {_renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString}");
                    ContactorAvailable = false;
                }

                if (_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceReversingContactorLimitInPercent)) == null)
                {
                    Log.Warning($"Dataobject not found: {DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceReversingContactorLimitInPercent)}. {nameof(ProductType)}: {(int)productType} FwVersion: {_renlanixDeviceInfoService.EmbeddedVersion.FirmwareVersionWith4Numbers}  DDVersion: {_renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString}");
                    ContactorAvailable = false;
                }
            }

            // Not available on CDT or Amexxx
            ToggleLabel(MaintenanceCategory.Contactor, ContactorAvailable);

            LubricantAvailable = _renlanixDeviceInfoService.IsMaintenanceLubricantSupported;
            if (LubricantAvailable)
            {
                if (_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceOrVal)) == null)
                {
                    Log.Warning($"Dataobject not found: {DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceOrVal)}. {nameof(ProductType)}: {(int)productType} FwVersion: {_renlanixDeviceInfoService.EmbeddedVersion.FirmwareVersionWith4Numbers}  DDVersion: {_renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString}");
                    LubricantAvailable = false;
                }

                if (_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOrLimit)) == null)
                {
                    Log.Warning($"Dataobject not found: {DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOrLimit)}. {nameof(ProductType)}: {(int)productType} FwVersion: {_renlanixDeviceInfoService.EmbeddedVersion.FirmwareVersionWith4Numbers}  DDVersion: {_renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString}");
                    LubricantAvailable = false;
                }
            }

            // Not available on CWQ
            ToggleLabel(MaintenanceCategory.Lubricant, LubricantAvailable);

            MechanicsAvailable = _renlanixDeviceInfoService.IsMaintenanceMechanicsSupported;
            if (MechanicsAvailable)
            {
                if (_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenancePresence)) == null)
                {
                    Log.Warning($"Dataobject not found: {DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenancePresence)}. {nameof(ProductType)}: {(int)productType} FwVersion: {_renlanixDeviceInfoService.EmbeddedVersion.FirmwareVersionWith4Numbers}  DDVersion: {_renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString}");
                    MechanicsAvailable = false;
                }

                if (_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenancePresence)) == null)
                {
                    Log.Warning($"Dataobject not found: {DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenancePresence)}. {nameof(ProductType)}: {(int)productType} FwVersion: {_renlanixDeviceInfoService.EmbeddedVersion.FirmwareVersionWith4Numbers}  DDVersion: {_renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString}");
                    MechanicsAvailable = false;
                }
            }

            // Shows or hides the label of any existing mechanics bar to match the recomputed flag.
            ToggleLabel(MaintenanceCategory.Mechanics, MechanicsAvailable);

            ElectronicsAvailable = _renlanixDeviceInfoService.IsMaintenanceElectronicsSupported;
            if (ElectronicsAvailable)
            {
                if (_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceElectronicsValueInPercent)) == null)
                {
                    Log.Warning($"Dataobject not found: {DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceElectronicsValueInPercent)}. {nameof(ProductType)}: {(int) productType} FwVersion: {_renlanixDeviceInfoService.EmbeddedVersion.FirmwareVersionWith4Numbers}  DDVersion: {_renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString}");
                    ElectronicsAvailable = false;
                }

                if (_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceElectronicsLimitInPercent)) == null)
                {
                    Log.Warning($"Dataobject not found: {DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceElectronicsLimitInPercent)}. {nameof(ProductType)}: {(int) productType} FwVersion: {_renlanixDeviceInfoService.EmbeddedVersion.FirmwareVersionWith4Numbers}  DDVersion: {_renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString}");
                    ElectronicsAvailable = false;
                }
            }

            // Same label handling for the electronics bar.
            ToggleLabel(MaintenanceCategory.Electronics, ElectronicsAvailable);

            OringAvailable = _renlanixDeviceInfoService.IsMaintenanceORingSupported;
            if (OringAvailable)
            {
                if (_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceOringVal)) == null)
                {
                    Log.Warning($"Dataobject not found: {DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceOringVal)}. {nameof(ProductType)}: {(int)productType} FwVersion: {_renlanixDeviceInfoService.EmbeddedVersion.FirmwareVersionWith4Numbers}  DDVersion: {_renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString}");
                    OringAvailable = false;
                }

                if (_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOringLimit)) == null)
                {
                    Log.Warning($"Dataobject not found: {DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceOringLimit)}. {nameof(ProductType)}: {(int)productType} FwVersion: {_renlanixDeviceInfoService.EmbeddedVersion.FirmwareVersionWith4Numbers}  DDVersion: {_renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString}");
                    OringAvailable = false;
                }
            }

            // Same label handling for the seals bar.
            ToggleLabel(MaintenanceCategory.Oring, OringAvailable);

            DataObjectRenlanix maintenanceUseInterval = _renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceUseInterval));
            // Requires firmware support, a use-interval parameter and that parameter's value as
            // the string "1". Example: support reported and the value is "0", so the flag is false
            // and LoadSeries builds no interval bar.
            MaintenanceIntervalAvailable = _renlanixDeviceInfoService.IsMaintenanceIntervalSupported &&
                                           maintenanceUseInterval != null &&
                                           maintenanceUseInterval.ValueAbstract.GetValueAsString() == "1";

            if (MaintenanceIntervalAvailable)
            {
                if (_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SP_MaintenanceIntervalVal)) == null)
                {
                    // Unlike the other warnings, this one logs the enum member name, not the
                    // identifier string.
                    Log.Warning($"Dataobject not found: {nameof(ParameterId.SP_MaintenanceIntervalVal)} {nameof(ProductType)}: {(int)productType} FwVersion: {_renlanixDeviceInfoService.EmbeddedVersion.FirmwareVersionWith4Numbers}  DDVersion: {_renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString}");
                    MaintenanceIntervalAvailable = false;
                }

                if (_renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceIntervalMax)) == null)
                {
                    Log.Warning($"Dataobject not found: {DataObjectHelper.GetIdentifier(ParameterId.SR_MaintenanceIntervalMax)}. {nameof(ProductType)}: {(int)productType} FwVersion: {_renlanixDeviceInfoService.EmbeddedVersion.FirmwareVersionWith4Numbers}  DDVersion: {_renlanixDeviceInfoService.EmbeddedVersion.DataDefinitionVersionString}");
                    MaintenanceIntervalAvailable = false;
                }
            }

            // Same label handling for the interval bar.
            ToggleLabel(MaintenanceCategory.MaintenanceInterval, MaintenanceIntervalAvailable);
        }
        #endregion

        #region Device Info

        /// <summary>
        /// Copies the current identification values from the device info service; the setters raise
        /// change notifications only when a value actually differs.
        /// </summary>
        private void UpdateDeviceInfo()
        {
            SerialNumber = _renlanixDeviceInfoService.DefinitionService.SerialNumber;
            OrderNumber  = _renlanixDeviceInfoService.DefinitionService.OrderNumber;
            DeviceType = _renlanixDeviceInfoService.DeviceTypeName;
        }

        #endregion

        #region MVVM maintenance

        /// <summary>
        /// Set from outside; UpdateChart and SetMaxYRange both use its Series, so it has to be
        /// assigned before Init.
        /// </summary>
        public DevExpress.Xpf.Charts.XYDiagram2D  Diagram { get; set; }

        public double MaxY
        {
            get => _maxY;
            set
            {
                // Comparing against double.Epsilon means only an exactly equal value skips the
                // notification.
                if (Math.Abs(value - _maxY) < double.Epsilon)
                {
                    return;
                }

                _maxY = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Set by UpdateUserLevel for level 5 and above.
        /// </summary>
        public bool IsServiceOrHigher
        {
            get => _isServiceOrHigher;
            set
            {
                if (value == _isServiceOrHigher)
                {
                    return;
                }

                _isServiceOrHigher = value;
                RaisePropertyChanged();
            }
        }

        public bool IsSpecialistOrHigher
        {
            get => _isSpecialistOrHigher;
            set
            {
                if (value == _isSpecialistOrHigher)
                {
                    return;
                }

                _isSpecialistOrHigher = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Set by the constructors and again by Init, depending on whether a physical device view
        /// model exists.
        /// </summary>
        public bool IsFileMode
        {
            get => _isFileMode;
            set 
            {
                if (value == _isFileMode)
                {
                    return;
                }

                _isFileMode = value;
                RaisePropertyChanged();
            }
        }

        public bool PrintingMode
        {
            get => _printingMode;
            set
            {
                if (value == _printingMode)
                {
                    return;
                }
                _printingMode = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// In connected mode it follows the device's own IsConnected; the refresh and reset
        /// commands both check it.
        /// </summary>
        public bool IsConnected
        {
            get => _isConnected;
            set
            {
                if (value == _isConnected)
                {
                    return;
                }

                _isConnected = value;
                RaisePropertyChanged();
            }
        }

        public string SerialNumber
        {
            get => _serialNumber;
            set
            {
                if (value == _serialNumber)
                {
                    return;
                }

                _serialNumber = value;
                RaisePropertyChanged();
            }
        }

        public string OrderNumber
        {
            get => _orderNumber;
            set
            {
                if (value == _orderNumber)
                {
                    return;
                }

                _orderNumber = value;
                RaisePropertyChanged();
            }
        }
        
        public string DeviceType
        {
            get => _deviceType;
            set
            {
                if (value == _deviceType)
                {
                    return;
                }

                _deviceType = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Nullable comparison: null equals only null, so the first assignment from null always
        /// raises a notification.
        /// </summary>
        public DateTime? TimeStamp
        {
            get => _timeStamp;
            set
            {
                if (value == _timeStamp)
                {
                    return;
                }
                _timeStamp = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Each availability property is written only by CheckDefinition and raises a change
        /// notification only when the flag actually changes.
        /// </summary>
        public bool OringAvailable
        {
            get => _oringAvailable;
            set
            {
                if (value == _oringAvailable)
                {
                    return;
                }
                _oringAvailable = value;
                RaisePropertyChanged();
            }
        }

        public bool LubricantAvailable
        {
            get => _lubricantAvailable;
            set
            {
                if (value == _lubricantAvailable)
                {
                    return;
                }
                _lubricantAvailable = value;
                RaisePropertyChanged();
            }
        }

        public bool ContactorAvailable
        {
            get => _contactorAvailable;
            set
            {
                if (value == _contactorAvailable)
                {
                    return;
                }
                _contactorAvailable = value;
                RaisePropertyChanged();
            }
        }

        public bool MechanicsAvailable
        {
            get => _mechanicsAvailable;
            set
            {
                if (value == _mechanicsAvailable)
                {
                    return;
                }
                _mechanicsAvailable = value;
                RaisePropertyChanged();
            }
        }

        public bool ElectronicsAvailable
        {
            get => _electronicsAvailable;
            set
            {
                if (value == _electronicsAvailable)
                {
                    return;
                }
                _electronicsAvailable = value;
                RaisePropertyChanged();
            }
        }

        public bool MaintenanceIntervalAvailable
        {
            get => _maintenanceIntervalAvailable;
            set
            {
                if (value == _maintenanceIntervalAvailable)
                {
                    return;
                }
                _maintenanceIntervalAvailable = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region Event Receivers
        /// <summary>
        /// Reacts only to IsConnected. On reconnect it rereads the parameters and refreshes the
        /// values, but does not rebuild the series. On disconnect it only updates the flag.
        /// </summary>
        private async void PhysicalDeviceViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!e.PropertyName.Equals(nameof(PhysicalDeviceViewModel.IsConnected)))
            {
                return;
            }

            // Updating the flag here also changes what the refresh and reset commands' CanExecute
            // checks return.
            IsConnected = _physicalDeviceViewModel.IsConnected;

            if (IsConnected)
            {
                await ReadParameter();
                UpdateValues();
            }
        }

        /// <summary>
        /// Reruns the full Init, which in connected mode includes a complete reread of the device
        /// parameters.
        /// </summary>
        private void UserLevelChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            Init();
        }
        #endregion

        #region Userlevel

        /// <summary>
        /// Thresholds on the current user level: level 3 gives neither flag, level 4 gives
        /// specialist only, and level 5 or higher gives both.
        /// </summary>
        private void UpdateUserLevel()
        {
            IsSpecialistOrHigher = _userLevelNotifier.UserLevelSubject.GetSubject("UpdateUserLevel").Value.Level >= 4;

            IsServiceOrHigher = _userLevelNotifier.UserLevelSubject.GetSubject("UpdateUserLevel").Value.Level >= 5;
        }

        #endregion

        /// <summary>
        /// Runs once, before the first instance is created. Application.Current's resources must
        /// hold a Color under the key; otherwise the exception surfaces as a
        /// TypeInitializationException on any use of this type.
        /// </summary>
        static MaintenanceViewModel()
        {
            if (!(Application.Current.Resources[AlriniaBlueResourcesKey] is Color color))
            {
                throw new InvalidOperationException("Resource Primary500 not found");
            }

            // A single brush built from that colour is shared by every bar instance.
            AlriniaBlue = new SolidColorBrush(color);
        }
    }
}
