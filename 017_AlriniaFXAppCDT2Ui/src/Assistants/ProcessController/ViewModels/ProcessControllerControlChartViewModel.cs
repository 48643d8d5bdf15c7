/*
 * A WPF view model that records up to four live controller signals into SciChart time series while
 * the service reports a running test, and lets a saved process-actual curve be overlaid for
 * comparison. The service's TestExecutionChanged event clears the series and restarts a stopwatch
 * at the start of a run. Each subscribed signal's ValueChanged event appends the current values at
 * the stopwatch's elapsed time and widens the visible ranges. At the end of a run, the
 * process-actual series is cloned together with the controller parameters into a bundle that can
 * be saved as XML. Bundles from earlier runs and bundles opened from files collect in
 * DataSeriesBundles, and Dispose detaches the handlers from the service.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.Models;
using Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.PointMarkers;
using SciChart.Data.Model;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Colors = System.Windows.Media.Colors;
using Brush = System.Windows.Media.Brush;
using Color = System.Windows.Media.Color;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;

namespace Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.ViewModels {
    public class ProcessControllerControlChartViewModel : ViewModelBase, IDisposable {
        /// <summary>
        /// Supplies every X value as elapsed time since the current run began; it is restarted at
        /// each test start and stopped at each test end.
        /// </summary>
        private readonly Stopwatch _testStopwatch = new Stopwatch();
        private readonly Window _view;
        /// <summary>
        /// The four live series are cleared together at each test start, so they only ever hold the
        /// current or most recent run.
        /// </summary>
        private readonly XyDataSeries<TimeSpan, double> _dataSeriesActualPosition = new XyDataSeries<TimeSpan, double>();
        private readonly XyDataSeries<TimeSpan, double> _dataSeriesSetpoint = new XyDataSeries<TimeSpan, double>();
        private readonly XyDataSeries<TimeSpan, double> _dataSeriesProcessSetpoint = new XyDataSeries<TimeSpan, double>();
        private readonly XyDataSeries<TimeSpan, double> _dataSeriesProcessActual = new XyDataSeries<TimeSpan, double>();
        /// <summary>
        /// Created without a data series; its data comes only from the
        /// SelectedCompareDataSeriesBundle setter, which swaps in the chosen bundle's series.
        /// </summary>
        private readonly LineRenderableSeriesViewModel _lineRenderableSeriesProcessActualCompare;
        private string _axisTitleX;
        private string _axisTitleY;
        private TimeSpanRange _visibleRangeX;
        private DoubleRange _visibleRangeY;
        private DataSeriesBundle _selectedCompareDataSeriesBundle;
        
        private RelayCommand _openComparisonCurveCmd;
        private RelayCommand _saveCurrentCurveCmd;

        /// <summary>
        /// Holds the most recently finished run and is null until the first run ends. It is moved
        /// into DataSeriesBundles only when the next run starts, so during a run it still refers to
        /// the previous run.
        /// </summary>
        private DataSeriesBundle _lastDataSeriesBundle;
        
        /// <summary>
        /// Each Color is used as a line stroke in the constructor, and each matching Brush is built
        /// from the same color so other code can show the same colors.
        /// </summary>
        public static readonly Color ActualPositionColor = Colors.Red;
        public static readonly Brush ActualPositionBrush = new SolidColorBrush(ActualPositionColor);
        
        public static readonly Color SetpointColor = Colors.Blue;
        public static readonly Brush SetpointBrush = new SolidColorBrush(SetpointColor);
        
        public static readonly Color ProcessSetpointColor = Colors.Orange;
        public static readonly Brush ProcessSetpointBrush = new SolidColorBrush(ProcessSetpointColor);
        
        public static readonly Color ProcessActualColor = Colors.Green;
        public static readonly Brush ProcessActualBrush = new SolidColorBrush(ProcessActualColor);
        
        public static readonly Color ProcessActualCompareColor = Colors.BlueViolet;
        public static readonly Brush ProcessActualCompareBrush = new SolidColorBrush(ProcessActualCompareColor);

        public ProcessControllerService Service { get; }
        
        public ObservableCollection<IRenderableSeriesViewModel> RenderableSeriesChart { get; } = new ObservableCollection<IRenderableSeriesViewModel>();
        
        public ObservableCollection<DataSeriesBundle> DataSeriesBundles { get; } = new ObservableCollection<DataSeriesBundle>();
        
        /// <summary>
        /// Private, but it still raises property-changed; SaveCurrentCurveCmd can execute only
        /// while this is non-null.
        /// </summary>
        private DataSeriesBundle LastDataSeriesBundle {
            get => _lastDataSeriesBundle;
            set => Set(ref _lastDataSeriesBundle, value);
        }

        public string AxisTitleX {
            get => _axisTitleX;
            set => Set(ref _axisTitleX, value);
        }
        
        public string AxisTitleY {
            get => _axisTitleY;
            set => Set(ref _axisTitleY, value);
        }

        public TimeSpanRange VisibleRangeX {
            get => _visibleRangeX;
            set => Set(ref _visibleRangeX, value);
        }

        public DoubleRange VisibleRangeY {
            get => _visibleRangeY;
            set => Set(ref _visibleRangeY, value);
        }
        
        public DataSeriesBundle SelectedCompareDataSeriesBundle {
            get => _selectedCompareDataSeriesBundle;
            set {
                Set(ref _selectedCompareDataSeriesBundle, value);
                // A null selection clears the comparison line's data because of the
                // null-conditional access.
                _lineRenderableSeriesProcessActualCompare.DataSeries = value?.DataSeries;
            }
        }

        /// <summary>
        /// Created lazily on first access. The dialog starts in the per-device folder (documents
        /// folder plus the service's serial number) and fills activeFile through the ref parameter.
        /// If the dialog is cancelled, nothing changes. A successfully read file becomes a new
        /// bundle, which is added and selected so its curve appears at once on the comparison line.
        /// </summary>
        public RelayCommand OpenComparisonCurveCmd => _openComparisonCurveCmd ?? (_openComparisonCurveCmd = new RelayCommand(() => {
            var filePath = Path.Combine(SpecialFolders.UserDocumentsProcessControllerAssistant, Service.GetSerialNumber());
            // ReSharper disable once RedundantAssignment
            var activeFile = string.Empty;
            var fileResult = OpenFileDialogEx.ShowDialog(_view, ref activeFile, new FileDialogSettings(
                filePath,
                "SaveProcessControllerData",
                FileExtensionType.Xml,
                null,
                true));
            
            if (!fileResult) {
                return;
            }

            // Read or parse failures are logged and shown to the user instead of propagating out
            // of the command.
            try {
                var serializableDataSeriesBundle = XmlFileSerializer.DeserializeFile<DataSeriesBundleSerializable>(activeFile);
                var dataSeriesBundle = new DataSeriesBundle(serializableDataSeriesBundle);
                DataSeriesBundles.Add(dataSeriesBundle);
                SelectedCompareDataSeriesBundle = dataSeriesBundle;
            }
            catch (Exception e) {
                Log.Error(e);
                MessageBoxEx.ShowError(_view, e);
            }
        }));
        
        /// <summary>
        /// Writes the last finished run to its default file name in the same per-device folder that
        /// the open command uses, then opens that folder in the shell. The command stays disabled
        /// until the first run ends.
        /// </summary>
        public RelayCommand SaveCurrentCurveCmd => _saveCurrentCurveCmd ?? (_saveCurrentCurveCmd = new RelayCommand(() => {
            try {
                var serializableDataSeries = LastDataSeriesBundle.CreateSerializable();
                
                var directory = Path.Combine(SpecialFolders.UserDocumentsProcessControllerAssistant, Service.GetSerialNumber());
                var defaultFileName = serializableDataSeries.CreateDefaultFileName();
                var fileName = Path.Combine(directory, defaultFileName);
                
                XmlFileSerializer.SerializeToFile(serializableDataSeries, fileName);
                // With UseShellExecute, starting a directory path opens it in the system's file
                // browser rather than running a program.
                Process.Start(new ProcessStartInfo(Path.GetDirectoryName(fileName)) { UseShellExecute = true });
            }
            catch (Exception e) {
                Log.Error(e);
                MessageBoxEx.ShowError(_view, e);
            }
        
        }, () => LastDataSeriesBundle != null));
        
        /// <summary>
        /// The chart starts with one minute on the X axis and -20 to 120 percent on Y. These are
        /// only starting values, because UpdateLimits widens both ranges as data arrives.
        /// </summary>
        public ProcessControllerControlChartViewModel(ProcessControllerService service, Window view) {
            _view = view;
            Service = service;

            AxisTitleX = SoftwareTexts.T_ChartViewer_Time_605;
            AxisTitleY = $"{SoftwareTexts.T_ChartViewer_Travel_603} [%]";
            VisibleRangeX = new TimeSpanRange(TimeSpan.Zero, TimeSpan.FromMinutes(1));
            VisibleRangeY = new DoubleRange(-20, 120);

            RenderableSeriesChart.Add(new LineRenderableSeriesViewModel {
                DataSeries = _dataSeriesActualPosition,
                PointMarker = null,
                Stroke = ActualPositionColor
            });
            RenderableSeriesChart.Add(new LineRenderableSeriesViewModel {
                DataSeries = _dataSeriesSetpoint,
                PointMarker = null,
                Stroke = SetpointColor
            });
            RenderableSeriesChart.Add(new LineRenderableSeriesViewModel {
                DataSeries = _dataSeriesProcessSetpoint,
                PointMarker = null,
                Stroke = ProcessSetpointColor
            });
            RenderableSeriesChart.Add(new LineRenderableSeriesViewModel {
                DataSeries = _dataSeriesProcessActual,
                PointMarker = null,
                Stroke = ProcessActualColor
            });
            _lineRenderableSeriesProcessActualCompare = new LineRenderableSeriesViewModel {
                PointMarker = null,
                Stroke = ProcessActualCompareColor
            };
            RenderableSeriesChart.Add(_lineRenderableSeriesProcessActualCompare);

            // An empty bundle is seeded and selected first, so the comparison list is never empty
            // and the comparison line starts with that bundle's series.
            DataSeriesBundles.Add(new DataSeriesBundle());
            SelectedCompareDataSeriesBundle = DataSeriesBundles.First();
            
            // The handler is named for starting but handles both edges; its bool argument tells a
            // start from a stop.
            Service.TestExecutionChanged += OnTestStarted;
            
            // Only the signals the service provides are subscribed; UpdateChart reads only
            // those.
            if (Service.ActualPosition != null)
                Service.ActualPosition.Value.ValueChanged += OnDataChanged;
            
            if (Service.Setpoint != null)
                Service.Setpoint.Value.ValueChanged += OnDataChanged;
            
            if (Service.ProcessSetpoint != null)
                Service.ProcessSetpoint.Value.ValueChanged += OnDataChanged;
            
            if (Service.ProcessActual != null)
                Service.ProcessActual.Value.ValueChanged += OnDataChanged;
        }

        public void Dispose() {
            if (Service == null) {
                return;
            }
            
            // Unsubscribes with a null check on Value, whereas the constructor only checked the
            // signal itself; absent signals were never subscribed, so skipping them is harmless.
            Service.TestExecutionChanged -= OnTestStarted;
            
            if (Service.ActualPosition?.Value != null)
                Service.ActualPosition.Value.ValueChanged -= OnDataChanged;
            
            if (Service.Setpoint?.Value != null)
                Service.Setpoint.Value.ValueChanged -= OnDataChanged;
            
            if (Service.ProcessSetpoint?.Value != null)
                Service.ProcessSetpoint.Value.ValueChanged -= OnDataChanged;
            
            if (Service.ProcessActual?.Value != null)
                Service.ProcessActual.Value.ValueChanged -= OnDataChanged;
        }

        /// <summary>
        /// Worked example: the list starts with the seeded bundle, so the first finished run gets
        /// index 1. When run 2 starts, that bundle is added and the count becomes 2, so run 2 ends
        /// with index 2.
        /// </summary>
        private void OnTestStarted(object sender, bool e) {
            if (e) {
                if (LastDataSeriesBundle != null) {
                    DataSeriesBundles.Add(LastDataSeriesBundle);
                }
                
                // Cleared only after the previous run's bundle has been kept; that bundle holds a
                // clone, so clearing the live series here does not erase it.
                _dataSeriesActualPosition.Clear();
                _dataSeriesSetpoint.Clear();
                _dataSeriesProcessSetpoint.Clear();
                _dataSeriesProcessActual.Clear();

                _testStopwatch.Restart();
            }
            else {
                _testStopwatch.Stop();
                // Cloning is required because the live process-actual series is cleared at the
                // next start. The controller parameters are read at the moment the test ends.
                LastDataSeriesBundle = new DataSeriesBundle(
                    (uint) DataSeriesBundles.Count,
                    Service.ModulatingBehaviour.Value.DisplayValue, 
                    Service.ProportionalGain.Value.DisplayValue, 
                    Service.ResetTime.Value.DisplayValue, 
                    Service.RateTime.Value.DisplayValue, 
                    (XyDataSeries<TimeSpan, double>) _dataSeriesProcessActual.Clone(),
                    DateTime.UtcNow);
                // WPF re-queries CanExecute only on certain input events, so this forces the save
                // command to become enabled now that a finished run exists.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Runs on a change of any subscribed signal, and each call appends a point to every
        /// provided series. For example, a setpoint change at 2.5 s adds a point at 2.5 s to all
        /// four series, each holding its signal's current value. Changes arriving outside a run are
        /// dropped.
        /// </summary>
        private void UpdateChart() {
            if (!Service.TestStarted) {
                return;
            }

            // All provided points are appended at the same elapsed time, so the series stay aligned.
            var elapsed = _testStopwatch.Elapsed;
            
            if (Service.ProcessActual != null)
                _dataSeriesProcessActual.Append(elapsed, (double)Service.ProcessActual.Value.Value.Value);
            if (Service.ProcessSetpoint != null)
                _dataSeriesProcessSetpoint.Append(elapsed, (double)Service.ProcessSetpoint.Value.Value.Value);
            if (Service.Setpoint != null)
                _dataSeriesSetpoint.Append(elapsed, (double)Service.Setpoint.Value.Value.Value);
            if (Service.ActualPosition != null)
                _dataSeriesActualPosition.Append(elapsed, (double)Service.ActualPosition.Value.Value.Value);
            
            UpdateLimits();
        }

        private void UpdateLimits() {
            // Keeps ten seconds of headroom once time passes the right edge. For example, at 61 s
            // with a 60 s maximum the range becomes 0 to 71 s, and it grows again only after 71 s;
            // the minimum stays fixed.
            if (_testStopwatch.Elapsed > VisibleRangeX.Max) {
                VisibleRangeX = new TimeSpanRange(VisibleRangeX.Min, _testStopwatch.Elapsed + TimeSpan.FromSeconds(10));
            }

            // Absent signals become null and are filtered out, so only provided signals take part
            // in the min and max.
            var values = new [] {
                Service.ProcessActual != null ? (decimal?)(decimal)Service.ProcessActual.Value.Value : null, 
                Service.ProcessSetpoint != null ? (decimal?)(decimal)Service.ProcessSetpoint.Value.Value : null, 
                Service.Setpoint != null ? (decimal?)(decimal)Service.Setpoint.Value.Value : null, 
                Service.ActualPosition != null ? (decimal?)(decimal)Service.ActualPosition.Value.Value : null
            }.Where(v => v.HasValue).Select(v => v.Value).ToArray();
            
            // The Y range only grows, toward the largest and smallest of the provided current values,
            // and never shrinks back during a run.
            var maxValue = (double)values.Max();
            // Example: with a range of -20 to 120, a value of 135 makes it -20 to 135, while a
            // value of 50 leaves it unchanged.
            if (maxValue > VisibleRangeY.Max) {
                VisibleRangeY = new DoubleRange(VisibleRangeY.Min, maxValue);
            }
            
            var minValue = (double)values.Min();
            if (minValue < VisibleRangeY.Min) {
                VisibleRangeY = new DoubleRange(minValue, VisibleRangeY.Max);
            }
        }
        
        /// <summary>
        /// Every subscribed signal routes here; the sender and the event arguments are ignored
        /// because UpdateChart reads all signals again.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e) {
            UpdateChart();
        }
    }
}
