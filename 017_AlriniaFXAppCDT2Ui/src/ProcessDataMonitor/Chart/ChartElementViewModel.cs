/*
 * Backs one chart panel of the process data monitor. It holds the series packages of a single plot
 * type, builds a main and an overview line series for each added data object, and keeps the left
 * and right Y axis ranges, limits, titles and widths as bindable properties. Series arrive through
 * drag and drop or AddSeries. Every change to SeriesPackages runs
 * SeriesPackagesOnCollectionChanged, which reassigns axes and recomputes the point total, ranges
 * and titles. The Chart and OverviewChart surfaces are handed in from outside, and range updates
 * are batched under SuspendUpdates when both are present. Commands act on this shared state, and
 * Dispose tears down subscriptions, series data and both surfaces.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart.LabelProvider;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart.SeriesOverview;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart.ValueRange;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GongSolutions.Wpf.DragDrop;
using GongSolutions.Wpf.DragDrop.Utilities;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Model.ChartData;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.PointMarkers;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Charting.ViewportManagers;
using SciChart.Core.Framework;
using SciChart.Data.Model;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart
{
    /// <summary>
    /// Implements IDropTarget so that dragged data objects are vetted in DragOver and added in
    /// Drop. Only a UiDataObject whose PlotType equals this chart's PlotType, and which is not
    /// already shown, is accepted.
    /// </summary>
    public class ChartElementViewModel : ViewModelBase, IDropTarget
    {
        #region Constants

        /// <summary>
        /// Axis identifiers that link series to axes. Every series uses BottomAxisId for X. The
        /// series at index 1 uses RightAxisId and all others use LeftAxisId.
        /// </summary>
        public const string BottomAxisId = "BottomAxis";
        public const string LeftAxisId = "LeftAxis";
        public const string RightAxisId = "RightAxis";

        #endregion

        #region Private Fields

        /// <summary>
        /// Major and minor tick spacing. Numerical charts leave both at 0; the other plot types set
        /// 1 and 0.5, so major ticks fall on whole-number levels.
        /// </summary>
        private double _majorDelta;
        private double _minorDelta;
        private int _totalPointCount;
        /// <summary>
        /// Y bounds for constant-line charts. Series sit at levels 1 to n, which are their offsets,
        /// so three series give an axis from 0.5 to 3.5.
        /// </summary>
        private const double ConstantMinValue = 0.5;
        private const double ConstantMaxValueOffset = 0.5;
        /// <summary>
        /// Enumeration bounds: values 0 to count-1, padded by half a unit, so four list elements
        /// give -0.5 to 3.5.
        /// </summary>
        private const double EnumMinValue = -0.5;
        private const double EnumMaxValueOffset = 0.5;
        /// <summary>
        /// Boolean bounds: each series gets an offset of index*3, so the top is count*3 + 0.5. Two
        /// series give 0.5 to 6.5.
        /// </summary>
        private const double BooleanMinValue = 0.5;
        private const double BooleanMaxValueOffset = 0.5;
        /// <summary>
        /// Visible Y ranges of the left and right axes, the limits they reset to, and the limits
        /// used by the overview chart.
        /// </summary>
        private DoubleRange _yVisibleRange;
        private DoubleRange _y2VisibleRange;
        private DoubleRange _yVisibleRangeLimit;
        private DoubleRange _y2VisibleRangeLimit;
        private DoubleRange _yOverviewVisibleRangeLimit;
        private DoubleRange _y2OverviewVisibleRangeLimit;
        private string _primaryAxisTitle;
        private string _secondaryAxisTitle;
        private double _primaryAxisWidth;
        private double _secondaryAxisWidth;
        private bool _twoSeriesAdded;
        private bool _showOverview;
        private bool _zoomXAxisOnly;
        private bool _showSelectedPointsInDataGrid;
        private OperationMode _operationMode;
        /// <summary>
        /// Surfaces assigned from outside. Most range methods check both for null and only suspend
        /// updates when both exist.
        /// </summary>
        private SciChartSurface _chart;
        /// <summary>
        /// Invisible elements placed in the chart's grid; their ActualWidth is forwarded as the
        /// axis widths.
        /// </summary>
        private FrameworkElement _primaryProxyElement;
        private FrameworkElement _secondaryProxyElement;
        private SciChartSurface _overviewChart;

        #endregion

        #region Public Properties

        public RelayCommand ResetZoomCommand { get; }
        public RelayCommand SetValueRangeCommand { get; }
        public RelayCommand ShowRemoveSeriesDialogCommand { get; }
        public RelayCommand CopyToClipboardCommand { get; }
        public RelayCommand SetLoggingValueRangeCommand { get; }
        public RelayCommand SetDefinitionValueRangeCommand { get; }
        /// <summary>
        /// The scroll commands are the main view model's own instances, shared rather than created
        /// here.
        /// </summary>
        public RelayCommand ScrollLeftCommand { get; }
        public RelayCommand ScrollRightCommand { get; }
        public RelayCommand CloseSelectedDataPointsGridCommand { get; }

        #endregion

        /// <summary>
        /// Requires processDataMonitorViewModel to be non-null, because its scroll commands and,
        /// for enumeration charts, its device info service are read here.
        /// </summary>
        public ChartElementViewModel(PlotType plotType, ProcessDataMonitorViewModel processDataMonitorViewModel)
        {
            PlotType = plotType;
            // Dispose removes this handler. Until then the localization singleton's event holds a
            // reference to this instance.
            LocalizationService.Instance.LanguageChanged += TextProviderOnLangIdChanged;
            MainViewModel = processDataMonitorViewModel;
            RenderableSeries = new ObservableCollectionEx<IRenderableSeries>();
            OverviewSeries = new ObservableCollectionEx<IRenderableSeries>();
            SeriesPackages = new ObservableCollectionEx<SeriesPackage>();
            Annotations = new AnnotationCollection();
            // Subscribed before any series exists, so every later add or remove recalculates axes,
            // ranges and titles.
            SeriesPackages.CollectionChanged += SeriesPackagesOnCollectionChanged;
            ViewportManager = new DefaultViewportManagerBase(this);

            ResetZoomCommand = new RelayCommand(ResetZoom);
            // The three value range commands can only execute on numerical charts.
            SetValueRangeCommand = new RelayCommand(SetValueRange, () => PlotType == PlotType.Numerical);
            ShowRemoveSeriesDialogCommand = new RelayCommand(ShowRemoveSeriesDialog);
            CopyToClipboardCommand = new RelayCommand(CopyToClipboard);
            SetLoggingValueRangeCommand = new RelayCommand(SetLoggingValueRange, () => PlotType == PlotType.Numerical);
            SetDefinitionValueRangeCommand =
                new RelayCommand(SetDefinitionValueRange, () => PlotType == PlotType.Numerical);
            CloseSelectedDataPointsGridCommand = new RelayCommand(CloseSelectedDataPointsGrid);
            ScrollLeftCommand = MainViewModel.ScrollLeftCommand;
            ScrollRightCommand = MainViewModel.ScrollRightCommand;

            // Non-numerical charts get fixed tick spacing, a label provider for their type built
            // over SeriesPackages, and X-only zoom. Numerical charts zoom both axes.
            if (PlotType != PlotType.Numerical)
            {
                if (PlotType == PlotType.Boolean)
                {
                    MajorDelta = 1;
                    MinorDelta = 0.5;
                    BooleanLabelProvider = new BooleanLabelProvider(SeriesPackages);
                }
                else if (PlotType == PlotType.Enumeration)
                {
                    MajorDelta = 1;
                    MinorDelta = 0.5;
                    EnumLabelProvider = new EnumLabelProvider(SeriesPackages,
                        processDataMonitorViewModel.RenlanixDeviceInfoService.DefinitionService.AlternativeTextType);
                }
                else if (PlotType == PlotType.ConstantLine)
                {
                    MajorDelta = 1;
                    MinorDelta = 0.5;
                    ConstantLabelProvider = new ConstantLabelProvider(SeriesPackages);
                }

                ZoomXAxisOnly = true;
            }
            else
            {
                ZoomXAxisOnly = false;
            }

            // Initial UI state: overview shown, selected points grid shown, and zoom mode.
            ShowOverview = true;
            ShowSelectedPointsInDataGrid = true;
            OperationMode = OperationMode.Zoom;
        }

        private void CloseSelectedDataPointsGrid()
        {
            ShowSelectedPointsInDataGrid = false;
        }

        /// <summary>
        /// After a language change, refreshes the axis titles and, for non-numerical series only,
        /// sets each data series name again from NameAndId.
        /// </summary>
        private void TextProviderOnLangIdChanged(object sender, EventArgs eventArgs)
        {
            UpdateTitles();
            foreach (var series in SeriesPackages.Where(s =>
                         s.DataSource.DataObject.PlotType != PlotType.Numerical))
            {
                series.RenderableSeries.DataSeries.SeriesName =
                    series.DataSource.DataObject.NameAndId;
            }
        }

        /// <summary>
        /// Renders the main chart to a bitmap, puts it on the clipboard, and confirms with a
        /// message box. Needs Chart to be set.
        /// </summary>
        private void CopyToClipboard()
        {
            ClipboardHelper.SetImage(Chart.ExportToBitmapSource(), Application.Current.MainWindow);
            MessageBoxEx.Show(SoftwareTexts.T_LangzeitaufzeichnungNeu_ChartWasCopiedToClipboar_4165,
                SoftwareTexts.T_Messages_Note_866, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Opens a modal dialog listing every series as a wrapper whose Remove flag the user
        /// toggles.
        /// </summary>
        private void ShowRemoveSeriesDialog()
        {
            var result = new RemoveSeriesDialogViewModel();
            foreach (var seriesPackage in SeriesPackages)
                result.CurrentSeries.Add(new SeriesPackageWrapper(seriesPackage));

            WindowHelper.ShowWindowModal(Application.Current.MainWindow, new RemoveSeriesDialog(), result);

            // When the dialog is cancelled, nothing changes.
            if (!result.Result)
            {
                return;
            }

            // When every series is marked, the whole chart is removed through the main view model.
            // The method then returns without unpinning or offset adjustment here.
            if (result.CurrentSeries.All(s => s.Remove))
            {
                MainViewModel.RemoveChart(this);
                return;
            }

            // ToList takes snapshots before the loops start removing pins and series.
            foreach (var item in result.CurrentSeries.Where(s => s.Remove).ToList())
            {
                // Only pins that belong to both this chart and this series are unpinned. Pins for
                // the same series in another chart stay.
                foreach (var pin in MainViewModel.PinnedDataPoints
                             .Where(x => x.SeriesPackage == item.SeriesPackage && x.ChartViewModel == this).ToList())
                {
                    MainViewModel.UnpinDataPoint(pin);
                }

                RemoveSeries(item.SeriesPackage);
            }

            // The remaining Boolean or constant-line series are renumbered from their new indices,
            // so their levels close the gaps left by removed ones.
            AdjustOffsets();
        }

        /// <summary>
        /// Reassigns offsets from each package's current index and has the main view model
        /// reposition that package's pins. Numerical and enumeration packages are skipped. Needs
        /// Chart to be set, because updates are suspended on it.
        /// </summary>
        public void AdjustOffsets()
        {
            using (Chart.SuspendUpdates())
            {
                for (int index = 0; index < SeriesPackages.Count; index++)
                {
                    var seriesPackage = SeriesPackages[index];
                    if (PlotType == PlotType.Boolean || PlotType == PlotType.ConstantLine)
                    {
                        byte nextOffset;
                        if (PlotType == PlotType.Boolean)
                        {
                            // Boolean levels step by 3: indices 0, 1 and 2 get offsets 0, 3 and 6.
                            // Convert.ToByte throws OverflowException once index*3 exceeds 255.
                            nextOffset = Convert.ToByte(index * 3);
                            seriesPackage.DataSource.Offset = nextOffset;
                            seriesPackage.DataSource.AdjustValues();
                        }
                        else
                        {
                            // Constant lines step by 1 starting at 1: indices 0, 1 and 2 get
                            // offsets 1, 2 and 3.
                            nextOffset = Convert.ToByte(index + 1);
                            seriesPackage.DataSource.Offset = nextOffset;
                            seriesPackage.DataSource.AdjustValues();
                        }

                        // Pins follow the shifted values of their series.
                        MainViewModel.AdjustPins(seriesPackage);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the package's two line series and the package itself. Removing from
        /// SeriesPackages raises the collection handler, which recomputes axes, ranges and titles.
        /// </summary>
        public void RemoveSeries(SeriesPackage seriesPackage)
        {
            RenderableSeries.Remove(seriesPackage.RenderableSeries);
            OverviewSeries.Remove(seriesPackage.OverviewSeries);
            SeriesPackages.Remove(seriesPackage);
        }

        /// <summary>
        /// Opens the range dialog seeded with the current visible ranges and the packages.
        /// </summary>
        private void SetValueRange()
        {
            var result = new AdjustValueRangeDialogViewModel(SeriesPackages, YVisibleRange, Y2VisibleRange);
            WindowHelper.ShowWindowModal(Application.Current.MainWindow, new AdjustValueRangeDialog(), result);

            if (!result.Result)
            {
                return;
            }

            // With exactly two series, each axis takes its own dialog values. Otherwise both axes
            // take the first-axis values, so they stay aligned.
            if (SeriesPackages.Count == 2)
            {
                using (Chart.SuspendUpdates())
                {
                    YVisibleRange = new DoubleRange(result.FirstAxisMin, result.FirstAxisMax);
                    Y2VisibleRange = new DoubleRange(result.SecondAxisMin, result.SecondAxisMax);
                }
            }
            else
            {
                using (Chart.SuspendUpdates())
                {
                    YVisibleRange = new DoubleRange(result.FirstAxisMin, result.FirstAxisMax);
                    Y2VisibleRange = new DoubleRange(result.FirstAxisMin, result.FirstAxisMax);
                }
            }
        }

        /// <summary>
        /// Restores the X window through the main view model's SetMinMaxDateCommand. It then sets
        /// both visible Y ranges back to their limits and copies those limits to the overview.
        /// </summary>
        private void ResetZoom()
        {
            if (Chart != null && OverviewChart != null)
            {
                // The chart's suspension is nested inside the overview's, so the overview limits
                // set after it still fall within one overview update batch.
                using (OverviewChart.SuspendUpdates())
                {
                    using (Chart.SuspendUpdates())
                    {
                        MainViewModel.SetMinMaxDateCommand.Execute(null);
                        YVisibleRange =
                            new DoubleRange(YVisibleRangeLimit.Min, YVisibleRangeLimit.Max);
                        Y2VisibleRange =
                            new DoubleRange(Y2VisibleRangeLimit.Min, Y2VisibleRangeLimit.Max);
                    }

                    // Overview limits are copied from the chart limits, not recomputed, so they
                    // match what UpdateRange last set.
                    YOverviewVisibleRangeLimit = new DoubleRange(YVisibleRangeLimit.Min, YVisibleRangeLimit.Max);
                    Y2OverviewVisibleRangeLimit = new DoubleRange(Y2VisibleRangeLimit.Min, Y2VisibleRangeLimit.Max);
                }
            }
            else
            {
                MainViewModel.SetMinMaxDateCommand.Execute(null);
                YVisibleRange = new DoubleRange(YVisibleRangeLimit.Min, YVisibleRangeLimit.Max);
                Y2VisibleRange = new DoubleRange(Y2VisibleRangeLimit.Min, Y2VisibleRangeLimit.Max);
                YOverviewVisibleRangeLimit = new DoubleRange(YVisibleRangeLimit.Min, YVisibleRangeLimit.Max);
                Y2OverviewVisibleRangeLimit = new DoubleRange(Y2VisibleRangeLimit.Min, Y2VisibleRangeLimit.Max);
            }
        }

        /// <summary>
        /// Runs SetDefinitionValueRangeImpl under update suspension on both surfaces when both
        /// exist, so the range changes render once.
        /// </summary>
        private void SetDefinitionValueRange()
        {
            if (Chart != null && OverviewChart != null)
            {
                using (OverviewChart.SuspendUpdates())
                using (Chart.SuspendUpdates())
                {
                    SetDefinitionValueRangeImpl();
                }
            }
            else
            {
                SetDefinitionValueRangeImpl();
            }
        }

        /// <summary>
        /// Fits the Y ranges to each data object's defined min/max, with 5% padding on each side.
        /// Min 0 and max 100 give -5 to 105. With no series the ranges are left unchanged.
        /// </summary>
        private void SetDefinitionValueRangeImpl()
        {
            // With two series, each axis fits its own data object's definition. A definition whose
            // min equals its max yields a zero-width range.
            if (SeriesPackages.Count == 2)
            {
                var minY1Value = SeriesPackages[0].DataSource.DataObject.MinValue;
                var maxY1Value = SeriesPackages[0].DataSource.DataObject.MaxValue;
                var delta = (maxY1Value - minY1Value) * 0.05;
                YVisibleRange = new DoubleRange(minY1Value - delta, maxY1Value + delta);

                var minY2Value = SeriesPackages[1].DataSource.DataObject.MinValue;
                var maxY2Value = SeriesPackages[1].DataSource.DataObject.MaxValue;
                delta = (maxY2Value - minY2Value) * 0.05;
                Y2VisibleRange = new DoubleRange(minY2Value - delta, maxY2Value + delta);
            }
            else
            {
                // Otherwise both axes share the union of all definitions. For example, 0..10 and
                // -5..20 give -5..20, which padding widens to -6.25..21.25.
                if (!SeriesPackages.Any())
                {
                    return;
                }

                double minY1Value = SeriesPackages.Select(s => s.DataSource.DataObject.MinValue).Min();
                double maxY1Value = SeriesPackages.Select(s => s.DataSource.DataObject.MaxValue).Max();

                var delta = (maxY1Value - minY1Value) * 0.05;
                minY1Value -= delta;
                maxY1Value += delta;

                YVisibleRange = new DoubleRange(minY1Value, maxY1Value);
                Y2VisibleRange = new DoubleRange(minY1Value, maxY1Value);
            }

            // The overview limits follow the new visible ranges.
            YOverviewVisibleRangeLimit = new DoubleRange(YVisibleRange.Min, YVisibleRange.Max);
            Y2OverviewVisibleRangeLimit = new DoubleRange(Y2VisibleRange.Min, Y2VisibleRange.Max);
        }

        /// <summary>
        /// Same suspension pattern as SetDefinitionValueRange, wrapped around a fit to the recorded
        /// data.
        /// </summary>
        private void SetLoggingValueRange()
        {
            if (Chart != null && OverviewChart != null)
            {
                using (OverviewChart.SuspendUpdates())
                using (Chart.SuspendUpdates())
                {
                    SetLoggingValueRangeImpl();
                }
            }
            else
            {
                SetLoggingValueRangeImpl();
            }
        }

        /// <summary>
        /// Fits the Y ranges to the logged Y values with 5% padding. Throws
        /// InvalidOperationException when a package's data series is not XyDataSeries&lt;DateTime,
        /// double&gt;.
        /// </summary>
        private void SetLoggingValueRangeImpl()
        {
            if (SeriesPackages.Count == 2)
            {
                if (SeriesPackages[0].DataSource.SciChartDataSeries is not XyDataSeries<DateTime, double> series1)
                {
                    throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
                }

                // NaN entries are filtered out before Min and Max. Values 2, NaN and 12 give span
                // 10, delta 0.5 and range 1.5..12.5.
                var y1Values = series1.YValues.Where(t => !double.IsNaN(t)).ToList();
                // If the first series has no real values, nothing changes.
                if (!y1Values.Any())
                {
                    return;
                }

                var minY1Value = y1Values.Min();
                var maxY1Value = y1Values.Max();
                var delta = (maxY1Value - minY1Value) * 0.05;
                YVisibleRange = new DoubleRange(minY1Value - delta, maxY1Value + delta);

                if (SeriesPackages[1].DataSource.SciChartDataSeries is not XyDataSeries<DateTime, double> series2)
                {
                    throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
                }

                var y2Values = series2.YValues.Where(t => !double.IsNaN(t)).ToList();
                // If the second series has no real values, the method returns after YVisibleRange
                // is already set. Y2VisibleRange and both overview limits then keep their previous
                // values.
                if (!y2Values.Any())
                {
                    return;
                }

                var minY2Value = y2Values.Min();
                var maxY2Value = y2Values.Max();
                delta = (maxY2Value - minY2Value) * 0.05;
                Y2VisibleRange = new DoubleRange(minY2Value - delta, maxY2Value + delta);
            }
            else
            {
                // All series' real values are pooled. The type check runs lazily inside
                // SelectMany, so a wrong type throws from ToList.
                var allY1Values = SeriesPackages.SelectMany(s =>
                {
                    if (s.DataSource.SciChartDataSeries is XyDataSeries<DateTime, double> series)
                    {
                        return series.YValues.Where(t => !double.IsNaN(t));
                    }
                    throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
                }).ToList();
                // If no series holds a real value, nothing changes.
                if (!allY1Values.Any())
                {
                    return;
                }

                var minY1Value = allY1Values.Min();
                var maxY1Value = allY1Values.Max();

                var delta = (maxY1Value - minY1Value) * 0.05;
                minY1Value -= delta;
                maxY1Value += delta;

                YVisibleRange = new DoubleRange(minY1Value, maxY1Value);
                Y2VisibleRange = new DoubleRange(minY1Value, maxY1Value);
            }

            YOverviewVisibleRangeLimit = new DoubleRange(YVisibleRange.Min, YVisibleRange.Max);
            Y2OverviewVisibleRangeLimit = new DoubleRange(Y2VisibleRange.Min, Y2VisibleRange.Max);
        }

        /// <summary>
        /// Detaches the scrollbar and drops both event subscriptions. It then empties the metadata
        /// and data of every series on both surfaces, disposes each package, unhooks the proxy size
        /// handlers and disposes both surfaces. Expects ScrollBar, View, Chart and OverviewChart to
        /// be set.
        /// </summary>
        public void Dispose()
        {
            ScrollBar.Axis = null;
            LocalizationService.Instance.LanguageChanged -= TextProviderOnLangIdChanged;
            // After this, changes to SeriesPackages no longer reach this instance.
            SeriesPackages.CollectionChanged -= SeriesPackagesOnCollectionChanged;
            foreach (var series in SeriesPackages)
            {
                series.OverviewSeries.DataSeries.Metadata.Clear();
                series.RenderableSeries.DataSeries.Metadata.Clear();
                series.OverviewSeries.DataSeries.Clear(false);
                series.RenderableSeries.DataSeries.Clear(false);

                series.Dispose();
            }

            // The proxy elements exist only after the deferred work in the Chart setter has run,
            // so they are checked for null.
            if (_primaryProxyElement is not null)
            {
                _primaryProxyElement.SizeChanged -= PrimaryProxyElementOnSizeChanged;
            }

            if (_secondaryProxyElement is not null)
            {
                _secondaryProxyElement.SizeChanged -= SecondaryProxyElementOnSizeChanged;
            }

            View.DataContext = null;
            // Axis ranges and limits on both surfaces are cleared before the surfaces are
            // disposed.
            Chart.XAxis.VisibleRange = null;
            Chart.XAxis.VisibleRangeLimit = null;
            OverviewChart.XAxis.VisibleRange = null;
            OverviewChart.XAxis.VisibleRangeLimit = null;
            Chart.SuspendUpdates().Dispose();
            Chart.Dispose();
            OverviewChart.SuspendUpdates().Dispose();
            OverviewChart.Dispose();
        }

        /// <summary>
        /// The double.Epsilon comparison makes the setter raise PropertyChanged only on an actual
        /// change. The same guard is used by MinorDelta and the axis widths.
        /// </summary>
        public double MajorDelta
        {
            get => _majorDelta;
            private set
            {
                if (Math.Abs(value - _majorDelta) < double.Epsilon)
                {
                    return;
                }

                _majorDelta = value;
                RaisePropertyChanged();
            }
        }

        public double MinorDelta
        {
            get => _minorDelta;
            private set
            {
                if (Math.Abs(value - _minorDelta) < double.Epsilon)
                {
                    return;
                }

                _minorDelta = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Runs on every add, remove or reset of SeriesPackages. It is the single place where axis
        /// assignment, point total, ranges and titles are recomputed, in that order.
        /// </summary>
        private void SeriesPackagesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            TwoSeriesAdded = SeriesPackages.Count == 2;
            for (int index = 0; index < SeriesPackages.Count; index++)
            {
                // Index 1 gets the right axis and every other index the left, so remaining series
                // are reassigned after removals. With three series, the third goes back to the
                // left axis, where the shared ranges keep it aligned.
                var axisId = index == 1 ? RightAxisId : LeftAxisId;
                SeriesPackages[index].RenderableSeries.YAxisId = axisId;
                SeriesPackages[index].OverviewSeries.YAxisId = axisId;
            }
            // Sum of DataPointsCount over all packages, 0 when there are none.
            TotalPointCount = SeriesPackages.Sum(s => s.DataSource.DataObject.DataPointsCount);
            // UpdateRange reads the new package count, so it runs after the collection has
            // changed.
            UpdateRange();
            UpdateTitles();
        }

        /// <summary>
        /// One series titles both axes with its name and unit, and two series title one axis each.
        /// Zero series, or more than two, leave a single space on both axes.
        /// </summary>
        private void UpdateTitles()
        {
            if (SeriesPackages.Count == 0 || SeriesPackages.Count > 2)
            {
                PrimaryAxisTitle = " ";
                SecondaryAxisTitle = " ";
            }
            else if (SeriesPackages.Count == 1)
            {
                PrimaryAxisTitle = SeriesPackages[0].DataSource.DataObject.NameAndUnit;
                SecondaryAxisTitle = PrimaryAxisTitle;
            }
            else if (SeriesPackages.Count == 2)
            {
                PrimaryAxisTitle = SeriesPackages[0].DataSource.DataObject.NameAndUnit;
                SecondaryAxisTitle = SeriesPackages[1].DataSource.DataObject.NameAndUnit;
            }
        }

        public BooleanLabelProvider BooleanLabelProvider { get; }
        public EnumLabelProvider EnumLabelProvider { get; }

        public ConstantLabelProvider ConstantLabelProvider { get; }

        public ObservableCollectionEx<IRenderableSeries> RenderableSeries { get; }
        public ObservableCollectionEx<IRenderableSeries> OverviewSeries { get; }

        public IViewportManager ViewportManager { get; }

        /// <summary>
        /// Tooltip data context factory, exposed as a delegate so each hovered point gets its own
        /// ToolTipViewModel.
        /// </summary>
        public Func<SeriesInfo, object> ToolTipDataContext => GetToolTipViewModel;

        /// <summary>
        /// Marks the hovered series as selected, then builds the tooltip from the point metadata
        /// and the line's stroke colour. Throws when the series is not a FastLineRenderableSeries
        /// or its Tag is not a UiDataObject. Metadata of any other type arrives as null.
        /// </summary>
        private ToolTipViewModel GetToolTipViewModel(SeriesInfo seriesInfo)
        {
            seriesInfo.RenderableSeries.IsSelected = true;
            if (seriesInfo.RenderableSeries is not FastLineRenderableSeries fastLineRenderableSeries)
            {
                throw new InvalidOperationException("No FastLineRenderableSeries");
            }

            var metadata = seriesInfo.PointMetadata as DataPointMetadata;

            if (fastLineRenderableSeries.Tag is not UiDataObject dataObject)
            {
                throw new InvalidOperationException("No UiDataObject");
            }

            // Fill and Stroke are separate brushes of the same colour, the line's stroke.
            var viewModel = new ToolTipViewModel
            {
                Metadata = metadata,
                Fill = new SolidColorBrush(fastLineRenderableSeries.Stroke),
                Stroke = new SolidColorBrush(fastLineRenderableSeries.Stroke)
            };

            return viewModel;
        }

        /// <summary>
        /// Total points over all shown series, updated by the collection handler.
        /// </summary>
        public int TotalPointCount
        {
            get => _totalPointCount;
            set
            {
                if (value == _totalPointCount) return;
                _totalPointCount = value;
                RaisePropertyChanged();
            }
        }

        public PlotType PlotType { get; }


        /// <summary>
        /// Shows the copy effect only for a UiDataObject of this chart's plot type whose
        /// DataObjectId is not already present. Everything else shows no drop effect.
        /// </summary>
        public void DragOver(IDropInfo dropInfo)
        {
            if (dropInfo.Data is not UiDataObject dataObject || dataObject.PlotType != PlotType ||
                SeriesPackages.Any(s => s.DataSource.DataObject.DataObjectId == dataObject.DataObjectId))
            {
                dropInfo.Effects = DragDropEffects.None;
            }
            else
            {
                dropInfo.Effects = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Enter and leave need no handling; the verdict comes from DragOver.
        /// </summary>
        public void DragLeave(IDropInfo dropInfo)
        {
        }

        public void DragEnter(IDropInfo dropInfo)
        {
        }

        /// <summary>
        /// Repeats the acceptance checks, comparing the inner DataObject.ID.
        /// </summary>
        public async void Drop(IDropInfo dropInfo)
        {
            if (dropInfo.Data is not UiDataObject dataObject || dataObject.PlotType != PlotType ||
                SeriesPackages.Any(s => s.DataSource.DataObject.DataObject.ID == dataObject.DataObject.ID))
            {
                return;
            }

            // A data object that has not been added yet is first registered with the main view
            // model and awaited, so the wrapper below is built only after that step finishes.
            if (dataObject.Added == false)
            {
                await MainViewModel.AddDataObject(dataObject);
            }


            // The wrapper covers the main view model's current MinDate to MaxDate window and uses
            // the alternative text type for the product type.
            var wrapper = SeriesWrapperFactory.Create(dataObject, TextHelper.GetAlternativeTextType(MainViewModel.ProductType), MainViewModel.MinDate, MainViewModel.MaxDate);
            AddSeries(wrapper);
        }

        /// <summary>
        /// Builds the main and overview line series for a wrapper and adds them. Returns silently
        /// for a wrong plot type or a data object already in the chart.
        /// </summary>
        public void AddSeries(SeriesWrapper wrapper)
        {
            if (wrapper.DataObject.PlotType != PlotType)
            {
                return;
            }

            if (SeriesPackages.Any(x => x.DataSource.DataObject.DataObject.ID == wrapper.DataObject.DataObject.ID))
            {
                return;
            }

            // Both line series share this one data series, so data changes show on the main and
            // overview charts alike.
            var dataSource = wrapper.SciChartDataSeries;
            switch (PlotType)
            {
                case PlotType.Boolean:
                {
                    dataSource.SeriesName = wrapper.SciChartDataSeries.SeriesName;
                    // The offset comes from the current series count, so the third Boolean series
                    // (count 2) gets 6, the same value AdjustOffsets assigns at index 2.
                    var nextOffset = Convert.ToByte(RenderableSeries.Count * 3);
                    wrapper.Offset = nextOffset;
                    wrapper.AdjustValues();
                    break;
                }
                // Enumeration series keep their values unshifted. They get separate axes only when
                // exactly two are present.
                case PlotType.Enumeration:
                    dataSource.SeriesName = wrapper.SciChartDataSeries.SeriesName;
                    break;
                case PlotType.ConstantLine:
                {
                    dataSource.SeriesName = wrapper.SciChartDataSeries.SeriesName;
                    // Constant lines are placed at count+1, so the first sits at 1 and the second
                    // at 2.
                    var nextOffset = Convert.ToByte(RenderableSeries.Count + 1);
                    wrapper.Offset = nextOffset;
                    wrapper.AdjustValues();
                    break;
                }
            }

            // The main line is drawn as a digital (step) line, and its Tag carries the data object
            // that the tooltip factory requires. YAxisId is chosen from the count before adding,
            // so the second series goes right; the collection handler reassigns it anyway.
            var lineSeries = new FastLineRenderableSeries
            {
                DataSeries = dataSource,
                IsDigitalLine = true,
                Stroke = wrapper.LineColor,
                AntiAliasing = true,
                Tag = wrapper.DataObject,
                XAxisId = BottomAxisId,
                YAxisId = SeriesPackages.Count == 1 ? RightAxisId : LeftAxisId
            };

            var overviewLineSeries = new FastLineRenderableSeries
            {
                DataSeries = dataSource,
                IsDigitalLine = true,
                Stroke = wrapper.LineColor,
                AntiAliasing = true,
                XAxisId = BottomAxisId,
                YAxisId = SeriesPackages.Count == 1 ? RightAxisId : LeftAxisId
            };

            // All three markers are built over the same Metadata collection of the shared data
            // series. The overview uses its own marker variant and gets no selected marker.
            lineSeries.PointMarker = PointMarkerFactory.CreateDefaultStatusPointMarker(wrapper.MarkerColor, dataSource.Metadata);
            lineSeries.SelectedPointMarker =
                PointMarkerFactory.CreateSelectedStatusPointMarker(wrapper.SelectedMarkerColor, dataSource.Metadata);
            overviewLineSeries.PointMarker = PointMarkerFactory.CreateOverviewStatusPointMarker(wrapper.MarkerColor, dataSource.Metadata);

            // The tooltip template and container style come from resources. The as casts leave
            // null when a resource has another type.
            var toolTipLabelTemplate = ProcessDataMonitorResourceHelper.GetResource("ToolTipLabelTemplate") as DataTemplate;
            TooltipModifier.SetTooltipTemplate(lineSeries, toolTipLabelTemplate);


            var tooltipContainerStyle = ProcessDataMonitorResourceHelper.GetResource("ToolTipContainerStyle") as Style;
            TooltipModifier.SetTooltipContainerStyle(lineSeries, tooltipContainerStyle);

            // Adding to SeriesPackages first raises the collection handler, which sets axes and
            // ranges before the line series reach the bound collections.
            var seriesPackage = new SeriesPackage(lineSeries, overviewLineSeries, wrapper);
            SeriesPackages.Add(seriesPackage);
            RenderableSeries.Add(lineSeries);
            OverviewSeries.Add(overviewLineSeries);

            // Finishes with a reset to the full time window and the freshly computed Y limits.
            ResetZoom();
        }

        /// <summary>
        /// Computes left and right Y bounds for the plot type, then writes them as both visible
        /// ranges and limits, first to the chart and then to the overview.
        /// </summary>
        private void UpdateRange()
        {
            double minY1Value, maxY1Value, minY2Value, maxY2Value;
            switch (PlotType)
            {
                case PlotType.Numerical:
                {
                    // With two numerical series, each axis spans its own definition range plus 5%
                    // on each side.
                    if (SeriesPackages.Count == 2)
                    {
                        minY1Value = SeriesPackages[0].DataSource.DataObject.MinValue;
                        maxY1Value = SeriesPackages[0].DataSource.DataObject.MaxValue;
                        var delta1 = (maxY1Value - minY1Value) * 0.05;
                        minY1Value -= delta1;
                        maxY1Value += delta1;

                        minY2Value = SeriesPackages[1].DataSource.DataObject.MinValue;
                        maxY2Value = SeriesPackages[1].DataSource.DataObject.MaxValue;
                        var delta2 = (maxY2Value - minY2Value) * 0.05;
                        minY2Value -= delta2;
                        maxY2Value += delta2;
                    }
                    else
                    {
                        // Otherwise both axes share the overall min and max. Dividing by 20 equals
                        // 5%, so 10..30 gives delta 1 and 9..31. Needs at least one package, since
                        // Min on an empty sequence throws InvalidOperationException.
                        minY1Value = SeriesPackages.Select(s => s.DataSource.DataObject.MinValue)
                            .Min();
                        maxY1Value = SeriesPackages.Select(s => s.DataSource.DataObject.MaxValue)
                            .Max();
                        var delta = (maxY1Value - minY1Value) / 20;
                        minY1Value -= delta;
                        maxY1Value += delta;

                        minY2Value = minY1Value;
                        maxY2Value = maxY1Value;
                    }

                    break;
                }
                // Boolean axes run from 0.5 up to count*3 + 0.5, so one series gives 0.5..3.5.
                case PlotType.Boolean:
                    minY1Value = BooleanMinValue;
                    maxY1Value = SeriesPackages.Count * 3 + BooleanMaxValueOffset;
                    minY2Value = minY1Value;
                    maxY2Value = maxY1Value;
                    break;
                // Enumeration axes run from -0.5 to elementCount - 1 + 0.5. With two series each
                // axis uses its own list size; otherwise both use the largest list.
                case PlotType.Enumeration:
                    if (SeriesPackages.Count == 2)
                    {
                        minY1Value = EnumMinValue;
                        maxY1Value = SeriesPackages[0].DataSource.DataObject.ValueListElements.Count - 1 +
                                     EnumMaxValueOffset;
                        minY2Value = EnumMinValue;
                        maxY2Value = SeriesPackages[1].DataSource.DataObject.ValueListElements.Count - 1 +
                                     EnumMaxValueOffset;
                    }
                    else
                    {
                        minY1Value = EnumMinValue;
                        maxY1Value = SeriesPackages.Max(s => s.DataSource.DataObject.ValueListElements.Count) - 1 +
                                     EnumMaxValueOffset;
                        minY2Value = EnumMinValue;
                        maxY2Value = maxY1Value;
                    }

                    break;
                // Constant-line axes run from 0.5 to count + 0.5, one level per series.
                case PlotType.ConstantLine:
                    minY1Value = ConstantMinValue;
                    maxY1Value = SeriesPackages.Count + ConstantMaxValueOffset;
                    minY2Value = minY1Value;
                    maxY2Value = maxY1Value;
                    break;
                // Any other plot type is rejected with ArgumentOutOfRangeException.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The two-axis setters are used only for exactly two packages; any other count writes
            // the same range to both axes.
            if (SeriesPackages.Count == 2)
            {
                if (Chart != null && OverviewChart != null)
                {
                    using (OverviewChart.SuspendUpdates())
                    {
                        using (Chart.SuspendUpdates())
                        {
                            SetTwoSeriesChartLimits(minY1Value, maxY1Value, minY2Value, maxY2Value);
                        }

                        SetTwoSeriesOverviewLimits(minY1Value, maxY1Value, minY2Value, maxY2Value);
                    }
                }
                else
                {
                    SetTwoSeriesChartLimits(minY1Value, maxY1Value, minY2Value, maxY2Value);
                    SetTwoSeriesOverviewLimits(minY1Value, maxY1Value, minY2Value, maxY2Value);
                }
            }
            else
            {
                if (Chart != null && OverviewChart != null)
                {
                    using (OverviewChart.SuspendUpdates())
                    {
                        using (Chart.SuspendUpdates())
                        {
                            SetChartLimits(minY1Value, maxY1Value);
                        }

                        SetOverviewLimits(minY1Value, maxY1Value);
                    }
                }
                else
                {
                    SetChartLimits(minY1Value, maxY1Value);
                    SetOverviewLimits(minY1Value, maxY1Value);
                }
            }
        }

        private void SetOverviewLimits(double minY1Value, double maxY1Value)
        {
            YOverviewVisibleRangeLimit = new DoubleRange(minY1Value, maxY1Value);
            Y2OverviewVisibleRangeLimit = new DoubleRange(minY1Value, maxY1Value);
        }

        /// <summary>
        /// Visible ranges and limits are set together, which also clears any Y zoom. Both axes get
        /// identical values.
        /// </summary>
        private void SetChartLimits(double minY1Value, double maxY1Value)
        {
            YVisibleRange = new DoubleRange(minY1Value, maxY1Value);
            YVisibleRangeLimit = new DoubleRange(minY1Value, maxY1Value);
            Y2VisibleRange = new DoubleRange(minY1Value, maxY1Value);
            Y2VisibleRangeLimit = new DoubleRange(minY1Value, maxY1Value);
        }

        private void SetTwoSeriesOverviewLimits(double minY1Value, double maxY1Value, double minY2Value, double maxY2Value)
        {
            YOverviewVisibleRangeLimit = new DoubleRange(minY1Value, maxY1Value);
            Y2OverviewVisibleRangeLimit = new DoubleRange(minY2Value, maxY2Value);
        }

        /// <summary>
        /// Left values go to the primary axis and right values to the secondary axis, as both
        /// visible range and limit.
        /// </summary>
        private void SetTwoSeriesChartLimits(double minY1Value, double maxY1Value, double minY2Value, double maxY2Value)
        {
            YVisibleRange = new DoubleRange(minY1Value, maxY1Value);
            YVisibleRangeLimit = new DoubleRange(minY1Value, maxY1Value);
            Y2VisibleRange = new DoubleRange(minY2Value, maxY2Value);
            Y2VisibleRangeLimit = new DoubleRange(minY2Value, maxY2Value);
        }

        /// <summary>
        /// Bound to the left axis and publicly settable, unlike the limits. The Equals guard skips
        /// redundant notifications.
        /// </summary>
        public DoubleRange YVisibleRange
        {
            get => _yVisibleRange;
            set
            {
                if (Equals(value, _yVisibleRange))
                {
                    return;
                }

                _yVisibleRange = value;
                RaisePropertyChanged();
            }
        }

        public DoubleRange Y2VisibleRange
        {
            get => _y2VisibleRange;
            set
            {
                if (Equals(value, _y2VisibleRange))
                {
                    return;
                }

                _y2VisibleRange = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Written only by the range methods here; ResetZoom restores the visible ranges to these
        /// values.
        /// </summary>
        public DoubleRange YVisibleRangeLimit
        {
            get => _yVisibleRangeLimit;
            private set
            {
                if (Equals(value, _yVisibleRangeLimit))
                {
                    return;
                }

                _yVisibleRangeLimit = value;
                RaisePropertyChanged();
            }
        }

        public DoubleRange Y2VisibleRangeLimit
        {
            get => _y2VisibleRangeLimit;
            private set
            {
                if (Equals(value, _y2VisibleRangeLimit))
                {
                    return;
                }

                _y2VisibleRangeLimit = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Set by UpdateRange and by the value range and reset commands, always together with the
        /// second overview limit.
        /// </summary>
        public DoubleRange YOverviewVisibleRangeLimit
        {
            get => _yOverviewVisibleRangeLimit;
            private set
            {
                if (Equals(value, _yOverviewVisibleRangeLimit))
                {
                    return;
                }

                _yOverviewVisibleRangeLimit = value;
                RaisePropertyChanged();
            }
        }

        public DoubleRange Y2OverviewVisibleRangeLimit
        {
            get => _y2OverviewVisibleRangeLimit;
            private set
            {
                if (Equals(value, _y2OverviewVisibleRangeLimit))
                {
                    return;
                }

                _y2OverviewVisibleRangeLimit = value;
                RaisePropertyChanged();
            }
        }

        public string PrimaryAxisTitle
        {
            get => _primaryAxisTitle;
            set
            {
                if (value == _primaryAxisTitle) return;
                _primaryAxisTitle = value;
                RaisePropertyChanged();
            }
        }

        public string SecondaryAxisTitle
        {
            get => _secondaryAxisTitle;
            set
            {
                if (value == _secondaryAxisTitle) return;
                _secondaryAxisTitle = value;
                RaisePropertyChanged();
            }
        }

        public ObservableCollectionEx<SeriesPackage> SeriesPackages { get; }
        public AnnotationCollection Annotations { get; }

        /// <summary>
        /// Assigning a surface calls its OnLoad; assigning null skips that call.
        /// </summary>
        public SciChartSurface OverviewChart
        {
            get => _overviewChart;
            set
            {
                _overviewChart = value;
                _overviewChart?.OnLoad();
            }
        }

        /// <summary>
        /// After OnLoad, the proxy setup is queued on the current dispatcher at Input priority
        /// instead of running inside the setter.
        /// </summary>
        public SciChartSurface Chart
        {
            get => _chart;
            set
            {
                _chart = value;
                _chart?.OnLoad();
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                {
                    // A root grid of any other type throws InvalidOperationException from the
                    // queued action.
                    if (_chart.RootGrid is not MainGrid mainGrid)
                    {
                        throw new InvalidOperationException("No MainGrid");
                    }

                    // The proxies are not hit-test visible, so they never take mouse input meant
                    // for the chart.
                    _primaryProxyElement = new FrameworkElement { IsHitTestVisible = false };
                    _primaryProxyElement.Loaded += PrimaryProxyElementOnLoaded;

                    _secondaryProxyElement = new FrameworkElement { IsHitTestVisible = false };
                    _secondaryProxyElement.Loaded += SecondaryProxyElementOnLoaded;

                    mainGrid.Children.Add(_primaryProxyElement);
                    Grid.SetColumn(_primaryProxyElement, 1);
                    mainGrid.Children.Add(_secondaryProxyElement);
                    // The secondary proxy goes into the second-to-last column, so with 5 columns
                    // that is column 3.
                    Grid.SetColumn(_secondaryProxyElement, mainGrid.ColumnDefinitions.Count - 2);
                }), DispatcherPriority.Input, Array.Empty<object>());
            }
        }

        /// <summary>
        /// Runs once: the handler removes itself, subscribes to SizeChanged and reads the initial
        /// width. The secondary handler does the same.
        /// </summary>
        private void PrimaryProxyElementOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            _primaryProxyElement.Loaded -= PrimaryProxyElementOnLoaded;
            _primaryProxyElement.SizeChanged += PrimaryProxyElementOnSizeChanged;
            UpdatePrimaryAxisWidth();
        }

        private void SecondaryProxyElementOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            _secondaryProxyElement.Loaded -= SecondaryProxyElementOnLoaded;
            _secondaryProxyElement.SizeChanged += SecondaryProxyElementOnSizeChanged;
            UpdateSecondaryAxisWidth();
        }

        private void PrimaryProxyElementOnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            UpdatePrimaryAxisWidth();
        }

        /// <summary>
        /// Publishes the proxy's ActualWidth, which the layout gives it within its grid column.
        /// </summary>
        private void UpdatePrimaryAxisWidth()
        {
            PrimaryAxisWidth = _primaryProxyElement.ActualWidth;
        }

        private void UpdateSecondaryAxisWidth()
        {
            SecondaryAxisWidth = _secondaryProxyElement.ActualWidth;
        }

        private void SecondaryProxyElementOnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            UpdateSecondaryAxisWidth();
        }

        /// <summary>
        /// Updated only from the proxy elements' Loaded and SizeChanged handlers.
        /// </summary>
        public double PrimaryAxisWidth
        {
            get => _primaryAxisWidth;
            set
            {
                if (Math.Abs(value - _primaryAxisWidth) < double.Epsilon)
                {
                    return;
                }

                _primaryAxisWidth = value;
                RaisePropertyChanged();
            }
        }

        public double SecondaryAxisWidth
        {
            get => _secondaryAxisWidth;
            set
            {
                if (Math.Abs(value - _secondaryAxisWidth) < double.Epsilon)
                {
                    return;
                }

                _secondaryAxisWidth = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// True exactly when two packages are present, as set by the collection handler.
        /// </summary>
        public bool TwoSeriesAdded
        {
            get => _twoSeriesAdded;
            private set
            {
                if (value == _twoSeriesAdded) return;
                _twoSeriesAdded = value;
                RaisePropertyChanged();
            }
        }

        public bool ShowOverview
        {
            get => _showOverview;
            set
            {
                if (value == _showOverview) return;
                _showOverview = value;
                RaisePropertyChanged();
            }
        }

        public bool ZoomXAxisOnly
        {
            get => _zoomXAxisOnly;
            set
            {
                if (value == _zoomXAxisOnly) return;
                _zoomXAxisOnly = value;
                RaisePropertyChanged();
            }
        }

        public bool ShowSelectedPointsInDataGrid
        {
            get => _showSelectedPointsInDataGrid;
            set
            {
                if (value == _showSelectedPointsInDataGrid) return;
                _showSelectedPointsInDataGrid = value;
                RaisePropertyChanged();
            }
        }

        public OperationMode OperationMode
        {
            get => _operationMode;
            set
            {
                if (value == _operationMode) return;
                _operationMode = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Assigned from outside. Dispose reads ScrollBar and clears its Axis.
        /// </summary>
        public CustomDataPointSelectionModifier DataPointSelectionModifier { get; set; }
        public SciChartScrollbar ScrollBar { get; set; }

        public ProcessDataMonitorViewModel MainViewModel { get; }

        public ChartElementUserControl View { get; set; }


        /// <summary>
        /// Markers are kept by the main view model; this method only forwards the time stamp.
        /// </summary>
        public void AddMarker(DateTime timeStamp)
        {
            MainViewModel.AddMarker(timeStamp);
        }
    }
}
