/*
 * Backs one chart element of a long-term recording view. It holds the series dropped onto it and
 * builds a main and an overview FastLineRenderableSeries per series, both sharing one data series.
 * It also keeps the primary and secondary Y ranges, their limits and the overview limits in step.
 * Every change to SeriesPackages runs SeriesPackagesOnCollectionChanged, which recomputes point
 * counts, ranges and axis titles and notifies the parent LongTermRecordingViewModel. Boolean and
 * constant-line series are cloned and shifted into separate horizontal bands by byte offsets, and
 * the remove dialog shifts them again. The view must assign Chart and OverviewChart before series
 * are added, and Dispose detaches everything again.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart.SeriesOverview;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart.ValueRange;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GongSolutions.Wpf.DragDrop;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Model.ChartData;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.ViewportManagers;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core.Framework;
using SciChart.Data.Model;
using DataObject = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.DataObject;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxResult = System.Windows.MessageBoxResult;
using Point = System.Windows.Point;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
    /// <summary>
    ///     View model class for a chart element
    /// </summary>
    public class ChartElementViewModel : ViewModelBase, IDropTarget
    {
        #region Fields
        /// <summary>
        /// Axis identifiers used by every series added here: BottomAxisId for X, and LeftAxisId or
        /// RightAxisId for Y, depending on how many packages existed when the series was added.
        /// </summary>
        public const string BottomAxisId = "BottomAxis";
        public const string LeftAxisId = "LeftAxis";
        public const string RightAxisId = "RightAxis";

        /// <summary>
        /// Y grid spacing. Only the non-numerical plot types set it, to 1 and 0.5, in the
        /// constructor; a numerical chart keeps 0.
        /// </summary>
        private double _majorDelta;
        private double _minorDelta;

        /// <summary>
        /// Padding constants for the non-numerical Y ranges built in UpdateRange. Boolean bands sit
        /// at 1..3, 4..6 and so on, so 0.5 to count * 3 + 0.5 shows every band with half a unit to
        /// spare. Constant lines sit at 1, 2, ..., giving 0.5 to count + 0.5. Enumeration indexes
        /// start at 0, hence the -0.5 minimum.
        /// </summary>
        private const double ConstantMinValue = 0.5;
        private const double ConstantMaxValueOffset = 0.5;
        private const double EnumMinValue = -0.5;
        private const double EnumMaxValueOffset = 0.5;
        private const double BooleanMinValue = 0.5;
        private const double BooleanMaxValueOffset = 0.5;

        /// <summary>
        /// Current Y ranges of the left and right axes, the limits UpdateRange computed for them,
        /// and the matching limits for the overview chart. ResetZoom copies the computed limits
        /// back into the visible ranges.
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
        private OperationMode _operationMode;
        /// <summary>
        /// Assigned by the view through Chart and OverviewChart. The two proxy elements are
        /// invisible children added to the chart's MainGrid so that their widths can be observed.
        /// </summary>
        private SciChartSurface _chart;
        private FrameworkElement _primaryProxyElement;
        private FrameworkElement _secondaryProxyElement;
        /// <summary>
        /// Dispatcher of the thread that built this view model. AddSeries posts the additions to
        /// RenderableSeries and OverviewSeries to it.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        private SciChartSurface _overviewChart;
        #endregion

        #region Public properties
        /// <summary>
        ///     Gets the command which resets the zoom of the chart elemt
        /// </summary>
        public RelayCommand ResetZoomCommand { private set; get; }

        /// <summary>
        ///     Gets the command which sets the value range manually
        /// </summary>
        public RelayCommand SetValueRangeCommand { get; private set; }

        /// <summary>
        ///     Gets the command which sets the value range according to LTR item value limits
        /// </summary>
        public RelayCommand SetLtrValueRangeCommand { get; private set; }

        /// <summary>
        ///     Gets the command which sets the value range according to data definition value limits
        /// </summary>
        public RelayCommand SetDefinitionValueRangeCommand { get; private set; }

        /// <summary>
        ///     Gets the command which shows the dialog to select and remove series
        /// </summary>
        public RelayCommand ShowRemoveSeriesDialogCommand { get; private set; }

        /// <summary>
        ///     Gets the command which copies the chart to the clipboard as image
        /// </summary>
        public RelayCommand CopyToClipboardCommand { get; private set; }

        /// <summary>
        ///     Gets the command which scrolls the chart to the left
        /// </summary>
        public RelayCommand ScrollLeftCommand { get; }

        /// <summary>
        ///     Gets the command which scrolls the chart to the right
        /// </summary>
        public RelayCommand ScrollRightCommand { get; }

        /// <summary>
        ///     Gets the command which creates a derivation of all series in the chart element
        /// </summary>
        public RelayCommand CreateDerivationCommand { get; }
        #endregion

        #region Methods
        /// <summary>
        ///     Constructor
        /// </summary>
        public ChartElementViewModel(PlotType plotType, LongTermRecordingViewModel longTermRecordingViewModel)
        {
            // Captured at construction, so the later posts in AddSeries always go to this thread's
            // dispatcher.
            _dispatcher = Dispatcher.CurrentDispatcher;
            PlotType = plotType;
            // Stays subscribed until Dispose, which removes both this handler and the
            // CollectionChanged handler.
            LocalizationService.Instance.LanguageChanged += TextProviderOnLangIdChanged;
            LongTermRecordingViewModel = longTermRecordingViewModel;
            RenderableSeries = new ObservableCollectionEx<IRenderableSeries>();
            OverviewSeries = new ObservableCollectionEx<IRenderableSeries>();
            SeriesPackages = new ObservableCollectionEx<SeriesPackage>();
            Annotations = new AnnotationCollection();
            // From here on, every add or remove on SeriesPackages recomputes ranges, titles and
            // point counts. That handler calls SuspendUpdates on Chart and OverviewChart without
            // null checks, so both must be assigned before the first series arrives.
            SeriesPackages.CollectionChanged += SeriesPackagesOnCollectionChanged;
            ViewportManager = new DefaultViewportManagerBase(this);

            // The value-range and derivation commands can execute only for numerical plots. Reset,
            // remove and copy have no condition, and the scroll commands are the parent's own
            // instances.
            ResetZoomCommand = new RelayCommand(ResetZoom);
            SetValueRangeCommand = new RelayCommand(SetValueRange, () =>  PlotType == PlotType.Numerical);
            ShowRemoveSeriesDialogCommand = new RelayCommand(ShowRemoveSeriesDialog);
            CopyToClipboardCommand = new RelayCommand(CopyToClipboard);
            
            SetLtrValueRangeCommand = new RelayCommand(SetLtrValueRange, () => PlotType == PlotType.Numerical);
            SetDefinitionValueRangeCommand = new RelayCommand(SetDefinitionValueRange, () => PlotType == PlotType.Numerical);
            ScrollLeftCommand = LongTermRecordingViewModel.ScrollLeftCommand;
            ScrollRightCommand = LongTermRecordingViewModel.ScrollRightCommand;
            CreateDerivationCommand = new RelayCommand(CreateDerivation, () => PlotType == PlotType.Numerical);

            // Non-numerical plots get unit major ticks and the label provider matching their type.
            // The enumeration provider also receives the alternative text type derived from the
            // product type. The other two providers stay null.
            if(PlotType != PlotType.Numerical)
            {
                if (PlotType == PlotType.Boolean)
                {
                    MajorDelta = 1;
                    MinorDelta = 0.5;
                    BooleanLabelProvider = new BooleanLabelProvider(SeriesPackages);
                }
                else if(PlotType == PlotType.Enumeration)
                {
                    MajorDelta = 1;
                    MinorDelta = 0.5;
                    EnumLabelProvider = new EnumLabelProvider(SeriesPackages, TextHelper.GetAlternativeTextType(longTermRecordingViewModel.DataDefinitionServiceRenlanix.ProductVariant.ProductType));
                }
                else if(PlotType == PlotType.ConstantLine)
                {
                    MajorDelta = 1;
                    MinorDelta = 0.5;
                    ConstantLabelProvider = new ConstantLabelProvider(SeriesPackages);
                }
            }

            // Defaults for a new element: overview shown, zoom mode, and zooming restricted to the
            // X axis.
            ShowOverview = true;
            OperationMode = OperationMode.Zoom;

            ZoomXAxisOnly = true;
        }

        /// <summary>
        /// Adds the first derivation of each series as an extra renderable on the main chart only.
        /// It is not added to SeriesPackages or OverviewSeries, so ranges, titles and point counts
        /// stay as they were. ToList iterates over a snapshot of the packages.
        /// </summary>
        private void CreateDerivation()
        {
            foreach (var seriesPackage in SeriesPackages.ToList())
            {
                seriesPackage.CreateFirstDerivation();
                RenderableSeries.Add(seriesPackage.FirstDerivationSeries);
            }
        }

        /// <summary>
        /// On a language change the axis titles are rebuilt, and each non-numerical series has its
        /// legend name reset to NameAndId. Those series are clones made in AddSeries, so renaming
        /// them leaves the wrapper's own series alone.
        /// </summary>
        private void TextProviderOnLangIdChanged(object sender, EventArgs eventArgs)
        {
            UpdateTitles();
            //Update chart legends
            foreach (var serie in SeriesPackages.Where(s => s.SeriesWrapper.DataSeries.PlotType != PlotType.Numerical))
            {
                serie.RenderableSeries.DataSeries.SeriesName = serie.SeriesWrapper.DataSeries.NameAndId;
            }
        }

        private void CopyToClipboard()
        {
            // Exports only the main chart surface, not the overview, and then confirms with a note
            // box. Chart must be assigned.
            ClipboardHelper.SetImage(Chart.ExportToBitmapSource(), Application.Current.MainWindow);
            MessageBoxEx.Show(SoftwareTexts.T_LangzeitaufzeichnungNeu_ChartWasCopiedToClipboar_4165, SoftwareTexts.T_Messages_Note_866, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Shows a modal list of the current packages, and does nothing if the dialog is cancelled.
        /// Marking every series removes the whole chart through the parent rather than leaving an
        /// empty one.
        /// </summary>
        private void ShowRemoveSeriesDialog()
        {
            var viewModel = new RemoveSeriesDialogViewModel();
            foreach (var seriesPackage in SeriesPackages)
            {
                viewModel.CurrentSeries.Add(new SeriesPackageWrapper(seriesPackage));
            }

            WindowHelper.ShowWindowModal(Application.Current.MainWindow, new RemoveSeriesDialog(), viewModel);
            if(!viewModel.Result)
            {
                return;
            }

            if(viewModel.CurrentSeries.All(s => s.Remove))
            {
                //Remove Chart
                LongTermRecordingViewModel.RemoveChart(this);
                return;
            }
            
            // ToList takes the selection before removal starts. Each RemoveSeries call changes
            // SeriesPackages, so UpdateRange runs once per removed series.
            foreach (var seriesPackageWrapper in viewModel.CurrentSeries.Where(s => s.Remove).ToList())
            {
                RemoveSeries(seriesPackageWrapper.SeriesPackage);
            }

            // Remaining boolean and constant-line series move into the bands their new indexes
            // give, with one redraw when the suspension ends. For example, removing the first of
            // two boolean series moves the second from offset 3 (values 4 and 6) to offset 0
            // (values 1 and 3). Enumeration and numerical series carry no offset and are left
            // alone.
            using (Chart.SuspendUpdates())
            {
                //Adjust series position in chart
                for (var i = 0; i < SeriesPackages.Count; i++)
                {
                    var seriesPackage = SeriesPackages[i];

                    //We need to adjust boolean values again
                    if (PlotType == PlotType.Boolean || PlotType == PlotType.ConstantLine)
                    {
                        // Uses the same offsets as AddSeries: index * 3 for boolean series, index
                        // + 1 for constant lines. Constant lines are simply overwritten with the
                        // new offset. Convert.ToByte throws OverflowException for results above
                        // 255.
                        var offset = Convert.ToByte(PlotType == PlotType.Boolean ? i * 3 : i + 1);

                        if (PlotType == PlotType.Boolean)
                        {
                            // The unshifted values are restored from the source series first,
                            // because AdjustBooleanValues expects unshifted values.
                            var shiftedSeries = (XyDataSeries<DateTime, byte>)seriesPackage.RenderableSeries.DataSeries;
                            // Copies each original Y value from the wrapper's source series by
                            // index. This requires the clone and the source to hold the same
                            // number of points.
                            for (var j = 0; j < shiftedSeries.XValues.Count; j++)
                                shiftedSeries.Update(j, (byte)seriesPackage.SeriesWrapper.SciChartDataSeries.YValues[j]);
                            AdjustBooleanValues(shiftedSeries, offset);
                        }
                        else
                            AdjustConstantValues(seriesPackage.RenderableSeries.DataSeries, offset);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the main and overview renderables first, then the package. The CollectionChanged
        /// handler therefore recomputes ranges once the package is already gone from
        /// SeriesPackages.
        /// </summary>
        private void RemoveSeries(SeriesPackage seriesPackage)
        {
            RenderableSeries.Remove(seriesPackage.RenderableSeries);
            OverviewSeries.Remove(seriesPackage.OverviewSeries);
            SeriesPackages.Remove(seriesPackage);
        }

        /// <summary>
        /// Lets the user type axis limits, starting from the current ranges. With exactly two
        /// series each axis gets its own range; otherwise both axes take the first axis values.
        /// Only the visible ranges change; the limits and overview limits stay, so ResetZoom
        /// returns to the computed limits.
        /// </summary>
        private void SetValueRange()
        {
            var viewModel = new AdjustValueRangeDialogViewModel(SeriesPackages, YVisibleRange, Y2VisibleRange);
            WindowHelper.ShowWindowModal(Application.Current.MainWindow, new AdjustValueRangeDialog(), viewModel);
            if (viewModel.Result)
            {
                if (SeriesPackages.Count == 2)
                {
                    using (Chart.SuspendUpdates())
                    {
                        YVisibleRange = new DoubleRange(viewModel.FirstAxisMin, viewModel.FirstAxisMax);
                        Y2VisibleRange = new DoubleRange(viewModel.SecondAxisMin, viewModel.SecondAxisMax);
                    }
                }
                else
                {
                    using (Chart.SuspendUpdates())
                    {
                        YVisibleRange = new DoubleRange(viewModel.FirstAxisMin, viewModel.FirstAxisMax);
                        Y2VisibleRange = new DoubleRange(viewModel.FirstAxisMin, viewModel.FirstAxisMax);
                    }
                }
            }
        }

        /// <summary>
        /// Restores the full view. The parent's SetMinMaxDateCommand runs first, then each Y range
        /// that has a computed limit is copied back from it, and the overview limits get the same
        /// values. Fresh DoubleRange instances are created rather than sharing the limit objects. A
        /// null limit, before UpdateRange has run, leaves that axis unchanged.
        /// </summary>
        private void ResetZoom()
        {
            // When both surfaces exist, their updates are suspended so the chart redraws once.
            // Otherwise the same assignments run without suspension.
            if (Chart != null && OverviewChart != null)
            {
                using (OverviewChart?.SuspendUpdates())
                {
                    using (Chart?.SuspendUpdates())
                    {
                        LongTermRecordingViewModel?.SetMinMaxDateCommand.Execute(null);

                        if (YVisibleRangeLimit != null)
                            YVisibleRange = new DoubleRange(YVisibleRangeLimit.Min, YVisibleRangeLimit.Max);
                        if (Y2VisibleRangeLimit != null)
                            Y2VisibleRange = new DoubleRange(Y2VisibleRangeLimit.Min, Y2VisibleRangeLimit.Max);
                    }

                    if (YVisibleRangeLimit != null)
                        YOverviewVisibleRangeLimit = new DoubleRange(YVisibleRangeLimit.Min, YVisibleRangeLimit.Max);
                    if (Y2VisibleRangeLimit != null)
                        Y2OverviewVisibleRangeLimit = new DoubleRange(Y2VisibleRangeLimit.Min, Y2VisibleRangeLimit.Max);
                }
            }
            else
            {
                LongTermRecordingViewModel?.SetMinMaxDateCommand.Execute(null);

                if (YVisibleRangeLimit != null)
                    YVisibleRange = new DoubleRange(YVisibleRangeLimit.Min, YVisibleRangeLimit.Max);
                if (Y2VisibleRangeLimit != null)
                    Y2VisibleRange = new DoubleRange(Y2VisibleRangeLimit.Min, Y2VisibleRangeLimit.Max);

                if (YVisibleRangeLimit != null)
                    YOverviewVisibleRangeLimit = new DoubleRange(YVisibleRangeLimit.Min, YVisibleRangeLimit.Max);
                if (Y2VisibleRangeLimit != null)
                    Y2OverviewVisibleRangeLimit = new DoubleRange(Y2VisibleRangeLimit.Min, Y2VisibleRangeLimit.Max);
            }
        }
        /// <summary>
        /// Sets the axes from the value limits declared on each series' data definition, MinValue
        /// and MaxValue, plus a 5% margin on each side. For example, min 0 and max 200 give a
        /// margin of 10 and a range of -10 to 210. The overview limits then copy whatever visible
        /// ranges resulted.
        /// </summary>
        private void SetDefinitionValueRange()
        {
            // Requires OverviewChart and Chart to be assigned. The early return below still ends
            // the suspension, because it leaves a using block.
            using (OverviewChart.SuspendUpdates())
            {
                if (SeriesPackages.Count == 2)
                {
                    using (Chart.SuspendUpdates())
                    {
                        var min = SeriesPackages[0].SeriesWrapper.DataSeries.MinValue;
                        var max = SeriesPackages[0].SeriesWrapper.DataSeries.MaxValue;
                        var margin = (max - min) * 0.05;
                        YVisibleRange = new DoubleRange(min - margin, max + margin);
                        var min1 = SeriesPackages[1].SeriesWrapper.DataSeries.MinValue;
                        var max1 = SeriesPackages[1].SeriesWrapper.DataSeries.MaxValue;
                        margin = (max1 - min1) * 0.05;
                        Y2VisibleRange = new DoubleRange(min1 - margin, max1 + margin);
                    }
                }
                else
                {
                    // A chart left without series, e.g. by a loaded configuration whose data
                    // objects are missing, has no definition range, so the ranges stay unchanged.
                    if (!SeriesPackages.Any())
                    {
                        return;
                    }

                    // With one, or three or more, series the widest definition bounds across all
                    // packages are shared by both axes.
                    var min = SeriesPackages.Min(s => s.SeriesWrapper.DataSeries.MinValue);
                    var max = SeriesPackages.Max(s => s.SeriesWrapper.DataSeries.MaxValue);
                    var margin = (max - min) * 0.05;
                    min -= margin;
                    max += margin;
                    using (Chart.SuspendUpdates())
                    {
                        YVisibleRange = new DoubleRange(min, max);
                        Y2VisibleRange = new DoubleRange(min, max);
                    }
                }

                YOverviewVisibleRangeLimit = new DoubleRange(YVisibleRange.Min, YVisibleRange.Max);
                Y2OverviewVisibleRangeLimit = new DoubleRange(Y2VisibleRange.Min, Y2VisibleRange.Max);
            }
        }

        /// <summary>
        /// Works like SetDefinitionValueRange, but the bounds come from the Y values actually held
        /// in each SciChart series rather than from the definition. A series that is not an
        /// XyDataSeries&lt;DateTime, double&gt; raises InvalidOperationException. An axis whose
        /// series has no points keeps its current range.
        /// </summary>
        private void SetLtrValueRange()
        {
            using (OverviewChart.SuspendUpdates())
            {
                if (SeriesPackages.Count == 2)
                {
                    using (Chart.SuspendUpdates())
                    {
                        // Update first axis
                        var firstSeries = SeriesPackages[0];
                        var firstDataSeries = firstSeries.SeriesWrapper.SciChartDataSeries as XyDataSeries<DateTime, double>;
                        if (firstDataSeries == null)
                        {
                            throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
                        }
                        var yValuesFirstSeries = firstDataSeries.YValues.ToList();
                        if (yValuesFirstSeries.Any())
                        {
                            var min = yValuesFirstSeries.Min();
                            var max = yValuesFirstSeries.Max();
                            // For example, values from 10 to 30 give a margin of 1 and a range of
                            // 9 to 31.
                            var marginMax = (max - min) * 0.05;
                            YVisibleRange = new DoubleRange(min - marginMax, max + marginMax);
                        }

                        // Update second axis
                        var secondSeries = SeriesPackages[1];
                        var secondDataSeries = secondSeries.SeriesWrapper.SciChartDataSeries as XyDataSeries<DateTime, double>;
                        if (secondDataSeries == null)
                        {
                            throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
                        }
                        var yValuesSecondSeries = secondDataSeries.YValues.ToList();
                        if (yValuesSecondSeries.Any())
                        {
                            var min1 = yValuesSecondSeries.Min();
                            var max1 = yValuesSecondSeries.Max();
                            var marginMax = (max1 - min1) * 0.05;
                            Y2VisibleRange = new DoubleRange(min1 - marginMax, max1 + marginMax);
                        }
                    }
                }
                else
                {
                    // Flattens the Y values of all series into one list. If no series has any
                    // point, both ranges stay as they are, and the overview limits below still
                    // copy them.
                    var yVisibleRanges = SeriesPackages.SelectMany(s =>
                    {
                        var dataSeries = s.SeriesWrapper.SciChartDataSeries as XyDataSeries<DateTime, double>;
                        if (dataSeries != null)
                            return dataSeries.YValues;
                        throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
                    }).ToList();

                    if (yVisibleRanges.Any())
                    {
                        var min = yVisibleRanges.Min();
                        var max = yVisibleRanges.Max();
                        var margin = (max - min) * 0.05;
                        min -= margin;
                        max += margin;
                        using (Chart.SuspendUpdates())
                        {
                            YVisibleRange = new DoubleRange(min, max);
                            Y2VisibleRange = new DoubleRange(min, max);
                        }
                    }
                }

                YOverviewVisibleRangeLimit = new DoubleRange(YVisibleRange.Min, YVisibleRange.Max);
                Y2OverviewVisibleRangeLimit = new DoubleRange(Y2VisibleRange.Min, Y2VisibleRange.Max);
            }
        }

        /// <summary>
        /// Tears the element down. The localization and collection handlers are always unhooked.
        /// Only with forceDelete are the marker metadata, metadata, data and packages of every
        /// series cleared and disposed. Chart, OverviewChart, View and ScrollBar must all be
        /// assigned, because they are dereferenced without null checks.
        /// </summary>
        public void Dispose(bool forceDelete)
        {
            // Detaches the scrollbar from its axis before the surfaces are disposed.
            ScrollBar.Axis = null;

            LocalizationService.Instance.LanguageChanged -= TextProviderOnLangIdChanged;
            SeriesPackages.CollectionChanged -= SeriesPackagesOnCollectionChanged;
            if (forceDelete)
            {
                foreach (var seriesPackage in SeriesPackages)
                {
                    if (seriesPackage.RenderableSeries.PointMarker is IMetadataEllipsePointMarker markerPl)
                        markerPl.DataPointMetaData.Clear();
                    if (seriesPackage.RenderableSeries.SelectedPointMarker is IMetadataEllipsePointMarker selectPl)
                        selectPl.DataPointMetaData.Clear();

                    seriesPackage.OverviewSeries.DataSeries.Metadata.Clear();
                    seriesPackage.RenderableSeries.DataSeries.Metadata.Clear();
                    seriesPackage.OverviewSeries.DataSeries.Clear(false);
                    seriesPackage.RenderableSeries.DataSeries.Clear(false);

                    seriesPackage.Dispose();
                }
            }

            // The SizeChanged handlers were attached only after each proxy loaded; removing a
            // handler that was never attached has no effect.
            if (_primaryProxyElement != null)
            {
                _primaryProxyElement.SizeChanged -= PrimaryProxyElementOnSizeChanged;
            }
            if (_secondaryProxyElement != null)
            {
                _secondaryProxyElement.SizeChanged -= SecondaryProxyElementOnSizeChanged;
            }
            // Clears the view's DataContext and nulls the X ranges and limits of both surfaces
            // before they are disposed. Each SuspendUpdates token is taken and released at once,
            // just before Dispose.
            View.DataContext = null;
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
        ///     Gets the height of major gridline and ticks.
        /// </summary>
        public double MajorDelta
        {
            // Raises PropertyChanged only when the value differs by at least double.Epsilon. The
            // setter is private, so only the constructor changes it.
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

        /// <summary>
        ///     Gets the height of minor gridline and ticks.
        /// </summary>
        public double MinorDelta
        {
            // Same change test as MajorDelta; set only in the constructor, to 0.5 for
            // non-numerical plots.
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
        /// Runs on every add or remove. TotalPointCount sums the definition points of each package,
        /// not those of the renderables or derivations. Ranges and titles are then recomputed, and
        /// the parent's visible point count is refreshed.
        /// </summary>
        private void SeriesPackagesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            TwoSeriesAdded = SeriesPackages.Count == 2;
            TotalPointCount = SeriesPackages.Sum(s => s.SeriesWrapper.DataSeries.Points.Count);
            UpdateRange();
            UpdateTitles();
            LongTermRecordingViewModel.UpdateVisiblePointsCount();
        }

        /// <summary>
        /// With zero or more than two series, both titles become a single space. One series titles
        /// both axes with its NameAndUnit. Two series title each axis after its own series,
        /// matching the left/right assignment made in AddSeries.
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
                PrimaryAxisTitle = SeriesPackages[0].SeriesWrapper.DataSeries.NameAndUnit;
                SecondaryAxisTitle = PrimaryAxisTitle;
            }
            else if (SeriesPackages.Count == 2)
            {
                PrimaryAxisTitle = SeriesPackages[0].SeriesWrapper.DataSeries.NameAndUnit;
                SecondaryAxisTitle = SeriesPackages[1].SeriesWrapper.DataSeries.NameAndUnit;
            }
        }

        /// <summary>
        /// Only the provider matching PlotType is created in the constructor; the other two are
        /// null.
        /// </summary>
        public BooleanLabelProvider BooleanLabelProvider { get; }
        public EnumLabelProvider EnumLabelProvider { get; }
        public ConstantLabelProvider ConstantLabelProvider { get; }
        /// <summary>
        /// Renderables for the main and overview charts. AddSeries adds to them through the
        /// dispatcher after the package itself is already in SeriesPackages.
        /// </summary>
        public ObservableCollectionEx<IRenderableSeries> RenderableSeries { get; }
        public ObservableCollectionEx<IRenderableSeries> OverviewSeries { get; }

        public IViewportManager ViewportManager { get; }

        public LongTermRecordingViewModel LongTermRecordingViewModel { get; }

        /// <summary>
        /// Exposed as a delegate, so a tooltip view model is built for each SeriesInfo passed in.
        /// </summary>
        public Func<SeriesInfo, object> ToolTipDataContext => GetToolTipViewModel;

        /// <summary>
        /// Building a tooltip marks the hovered series as selected as a side effect. Only
        /// FastLineRenderableSeries, the type AddSeries creates, are accepted. Freeze makes the
        /// brushes immutable. PointMetadata that is not DataPointMetadata gives null Metadata.
        /// </summary>
        private ToolTipViewModel GetToolTipViewModel(SeriesInfo seriesInfo)
        {
            seriesInfo.RenderableSeries.IsSelected = true;

            if (!(seriesInfo.RenderableSeries is FastLineRenderableSeries serie))
            {
                throw new InvalidOperationException("No FastLineRenderableSeries");
            }

            var dataPointMetadata = seriesInfo.PointMetadata as DataPointMetadata;
            var brush = new SolidColorBrush(serie.Stroke);
            brush.Freeze();
            var borderBrush = new SolidColorBrush(serie.Stroke);
            borderBrush.Freeze();
            var toolTipViewModel = new ToolTipViewModel()
            {
                Metadata = dataPointMetadata,
                Fill = brush,
                Stroke = borderBrush
            };
            return toolTipViewModel;
        }

        private int _totalPointCount;

        /// <summary>
        /// Set from SeriesPackagesOnCollectionChanged. PropertyChanged is raised only on a real
        /// change.
        /// </summary>
        public int TotalPointCount
        {
            get => _totalPointCount;
            set
            {
                if (value == _totalPointCount)
                {
                    return;
                }

                _totalPointCount = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Fixed at construction. Series of any other plot type are refused by DragOver, Drop and
        /// AddSeries.
        /// </summary>
        public PlotType PlotType { get; }

        /// <summary>
        /// Accepts only a SeriesWrapper of this chart's plot type whose DataObjectId is not already
        /// present. The Copy effect leaves the dragged source in place.
        /// </summary>
        public void DragOver(IDropInfo dropInfo)
        {
            var data = dropInfo.Data as SeriesWrapper;
            //Check if data is not null and plotType is allowed here
            if (data is null
                || data.DataSeries.PlotType != PlotType
                || SeriesPackages.Any(s => s.SeriesWrapper.DataSeries.DataObjectId == data.DataSeries.DataObjectId))
            {
                dropInfo.Effects = DragDropEffects.None;
                return;
            }

            dropInfo.Effects = DragDropEffects.Copy;
        }

        public void DragLeave(IDropInfo dropInfo) { }

        public void DragEnter(IDropInfo dropInfo) { }

        public void Drop(IDropInfo dropInfo)
        {
            // Repeats the DragOver checks before adding; AddSeries checks the plot type and
            // duplicates once more.
            var data = dropInfo.Data as SeriesWrapper;
            //Check if data is not null and plotType is allowed here
            if (data is null
                || data.DataSeries.PlotType != PlotType
                || SeriesPackages.Any(s => s.SeriesWrapper.DataSeries.DataObjectId == data.DataSeries.DataObjectId))
            {
                return;
            }

            AddSeries(data);
        }

        /// <summary>
        /// Being async void, any exception it throws is raised on the caller's synchronization
        /// context rather than returned to the caller. It validates the series, clones
        /// non-numerical data, shifts boolean and constant values into their band, and builds main
        /// and overview renderables around one data series. It then adds the package and posts the
        /// renderables to the dispatcher.
        /// </summary>
        public async void AddSeries(SeriesWrapper data)
        {
            if (data.DataSeries.PlotType != PlotType)
                return;

            // Duplicates are detected by DataObjectId, so the same data object cannot appear twice
            // in one chart.
            if (SeriesPackages.Any(x => x.SeriesWrapper.DataSeries.DataObjectId == data.DataSeries.DataObjectId))
            {
                return;
            }

            IDataSeries dataSeries = data.SciChartDataSeries;

            //Clone data for boolean and enumeration plots, so we can put them further up to allow more space for them in chart
            if (PlotType != PlotType.Numerical)
            {
                // AdjustBooleanValues and AdjustConstantValues then write into the clone rather
                // than the wrapper's series, which ShowRemoveSeriesDialog later reads to restore
                // unshifted booleans. Numerical series are used as they are. A failed cast of the
                // clone leaves dataSeries null, which the check below turns into
                // InvalidOperationException.
                switch (data.DataSeries.PlotType)
                {
                    case PlotType.Boolean:
                        if (!(data.SciChartDataSeries is XyDataSeries<DateTime, byte> booleanSeries))
                        {
                            throw new InvalidOperationException("No XyDataSeries<DateTime, byte>");
                        }

                        dataSeries = booleanSeries.Clone() as XyDataSeries<DateTime, byte>;
                        break;
                    case PlotType.Enumeration:
                        if (!(data.SciChartDataSeries is XyDataSeries<DateTime, ushort> enumSeries))
                        {
                            throw new InvalidOperationException("No XyDataSeries<DateTime, ushort>");
                        }

                        dataSeries = enumSeries.Clone() as XyDataSeries<DateTime, ushort>;
                        break;
                    case PlotType.ConstantLine:
                        if (!(data.SciChartDataSeries is XyDataSeries<DateTime, byte> constLineSeries))
                        {
                            throw new InvalidOperationException("No XyDataSeries<DateTime, byte>");
                        }

                        dataSeries = constLineSeries.Clone() as XyDataSeries<DateTime, byte>;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }


            if (dataSeries == null)
            {
                throw new InvalidOperationException("No XyDataSeries<DateTime, IComparable>");
            }

            // The series is not attached to any renderable series yet at this point.
            await Task.Run(() =>
            {
                // Only the non-numerical clones need the source's SeriesName copied; for numerical
                // plots dataSeries is the wrapper's series itself.
                switch (PlotType)
                {
                    case PlotType.Numerical:
                        break;
                    case PlotType.Boolean:
                        dataSeries.SeriesName = data.SciChartDataSeries.SeriesName;
                        break;
                    case PlotType.Enumeration:
                        dataSeries.SeriesName = data.SciChartDataSeries.SeriesName;
                        break;
                    case PlotType.ConstantLine:
                        dataSeries.SeriesName = data.SciChartDataSeries.SeriesName;
                        break;

                    default:
                        break;
                }
            });

            // The band index is taken from SeriesPackages.Count on the UI thread, with no await
            // before SeriesPackages.Add, so every boolean series and constant line gets its own band.
            if (PlotType == PlotType.Boolean)
            {
                // For example, the third boolean series sees Count 2, so its offset is 6 and its
                // values become 7 and 9. The second constant line sees Count 1 and sits at 2.
                byte booleanOffset = Convert.ToByte(SeriesPackages.Count * 3);
                AdjustBooleanValues(dataSeries, booleanOffset);
            }
            else if (PlotType == PlotType.ConstantLine)
            {
                byte constOffset = Convert.ToByte(SeriesPackages.Count + 1);
                AdjustConstantValues(dataSeries, constOffset);
            }

            // The second series added, with Count 1 at this point, goes to the right axis; the
            // first and any third or later series use the left axis.
            var mainSeries = new FastLineRenderableSeries
            {
                DataSeries = dataSeries,
                IsDigitalLine = true,
                Stroke = data.LineColor,
                AntiAliasing = true,
                Tag = data.DataSeries,
                XAxisId = BottomAxisId,
                YAxisId = SeriesPackages.Count == 1 ? RightAxisId : LeftAxisId
            };

            // Shares the main renderable's data series, so values rewritten in place by
            // ShowRemoveSeriesDialog appear in both charts.
            var overviewSeries = new FastLineRenderableSeries
            {
                DataSeries = dataSeries,
                IsDigitalLine = true,
                Stroke = data.LineColor,
                AntiAliasing = true,
                XAxisId = BottomAxisId,
                YAxisId = SeriesPackages.Count == 1 ? RightAxisId : LeftAxisId
            };

            // When every point's Status is true, the default markers are used, and the overview
            // gets a marker only for constant lines. If any status is false, status markers are
            // used on both charts. Every marker receives the data series metadata.
            if (data.DataSeries.Points.All(s => s.Status))
            {
                mainSeries.PointMarker = PointMarkerFactory.CreateDefaultPointMarker(data.MarkerColor, dataSeries.Metadata);
                mainSeries.SelectedPointMarker = PointMarkerFactory.CreateSelectedPointMarker(data.SelectedMarkerColor, dataSeries.Metadata);
                if (PlotType == PlotType.ConstantLine)
                    overviewSeries.PointMarker = PointMarkerFactory.CreateOverviewPointMarker(data.MarkerColor, dataSeries.Metadata);
            }
            else
            {
                mainSeries.PointMarker = PointMarkerFactory.CreateDefaultStatusPointMarker(data.MarkerColor, dataSeries.Metadata);
                mainSeries.SelectedPointMarker = PointMarkerFactory.CreateSelectedStatusPointMarker(data.SelectedMarkerColor, dataSeries.Metadata);
                overviewSeries.PointMarker = PointMarkerFactory.CreateOverviewStatusPointMarker(data.MarkerColor, dataSeries.Metadata);
            }


            // Here we create our tooltip and provide a custom string through a template
            var toolTipLabelTemplate = LtrResourceHelper.GetResource("ToolTipLabelTemplate") as DataTemplate;
            // Attaches the tooltip template and container style from the resources to the main
            // series only; the overview series gets no tooltip here.
            TooltipModifier.SetTooltipTemplate(mainSeries, toolTipLabelTemplate);

            // Here we can also re-style the container of the tooltip
            var toolTipStyle = LtrResourceHelper.GetResource("ToolTipContainerStyle") as Style;
            TooltipModifier.SetTooltipContainerStyle(mainSeries, toolTipStyle);

            var seriesPackage =
                new SeriesPackage(mainSeries, overviewSeries, data, TextHelper.GetAlternativeTextType(LongTermRecordingViewModel.DataDefinitionServiceRenlanix.ProductVariant.ProductType));
            // Adding the package fires the collection handler, which sets ranges and titles before
            // the renderables reach the charts.
            SeriesPackages.Add(seriesPackage);

            // Adds the renderables at ContextIdle priority, main chart first. Each await lasts
            // until its dispatcher operation has run.
            await _dispatcher.BeginInvoke(new Action(() =>
            {
                RenderableSeries.Add(mainSeries);
            }), DispatcherPriority.ContextIdle);
            await _dispatcher.BeginInvoke(new Action(() =>
            {
                OverviewSeries.Add(overviewSeries);
            }), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Overwrites every Y value with offset, turning the series into a flat line at its band
        /// height; the original values are not kept. For example, offset 2 sets every point to 2. A
        /// series of any type other than byte values raises InvalidOperationException.
        /// </summary>
        private void AdjustConstantValues(IDataSeries dataSeries, byte offset)
        {
            var booleanSeries = dataSeries as XyDataSeries<DateTime, byte>;
            if (booleanSeries == null)
            {
                throw new InvalidOperationException("No XyDataSeries<DateTime, byte>");
            }

            for (int i = 0; i < booleanSeries.XValues.Count; i++)
            {
                booleanSeries.Update(i, offset);
            }
        }

        /// <summary>
        /// Maps each unshifted value into the band above offset: even values go to offset + 1, odd
        /// values to offset + 3. For example, with offset 3, value 0 becomes 4 and value 1 becomes
        /// 6. Convert.ToByte throws OverflowException once offset + 3 exceeds 255.
        /// </summary>
        private void AdjustBooleanValues(IDataSeries dataSeries, byte offset)
        {
            var booleanSeries = dataSeries as XyDataSeries<DateTime, byte>;
            if (booleanSeries == null)
            {
                throw new InvalidOperationException($"{dataSeries.GetType()} is not of type XyDataSeries<DateTime, byte>");
            }

            byte low = Convert.ToByte(offset + 1);
            byte high = Convert.ToByte(offset + 3);

            for (int i = 0; i < booleanSeries.XValues.Count; i++)
            {
                // The even/odd test reads the value currently stored in the series. The series
                // must therefore hold the unshifted values when this is called.
                byte originalValue = (byte)dataSeries.YValues[i];
                // calculate the new value
                booleanSeries.Update(i, originalValue % 2 == 0 ? low : high);
            }
        }

        /// <summary>
        /// Computes the primary and secondary ranges for the plot type and writes them to the
        /// visible ranges, the limits and the overview limits in one pass. Numerical ranges come
        /// from the definition bounds with a 5% margin; (max - min) / 20 equals multiplying by
        /// 0.05. Three boolean series give 0.5 to 9.5, and four enumeration items give -0.5 to 3.5.
        /// </summary>
        private void UpdateRange()
        {
            double primaryMin, primaryMax, secondaryMin, secondaryMax;
            switch (PlotType)
            {
                case PlotType.Numerical:
                    // Two series get independent ranges, one per axis. Any other count shares the
                    // combined range on both axes.
                    if (SeriesPackages.Count == 2)
                    {
                        primaryMin = SeriesPackages[0].SeriesWrapper.DataSeries.MinValue;
                        primaryMax = SeriesPackages[0].SeriesWrapper.DataSeries.MaxValue;

                        var margin = (primaryMax - primaryMin) * 0.05;
                        primaryMin -= margin;
                        primaryMax += margin;

                        secondaryMin = SeriesPackages[1].SeriesWrapper.DataSeries.MinValue;
                        secondaryMax = SeriesPackages[1].SeriesWrapper.DataSeries.MaxValue;

                        margin = (secondaryMax - secondaryMin) * 0.05;
                        secondaryMin -= margin;
                        secondaryMax += margin;
                    }
                    else
                    {
                        primaryMin = SeriesPackages.Select(s => s.SeriesWrapper.DataSeries.MinValue).Min();
                        primaryMax = SeriesPackages.Select(s => s.SeriesWrapper.DataSeries.MaxValue).Max();

                        var margin = (primaryMax - primaryMin) / 20;
                        primaryMin -= margin;
                        primaryMax += margin;

                        secondaryMin = primaryMin;
                        secondaryMax = primaryMax;
                    }

                    break;
                case PlotType.Boolean:

                    primaryMin = BooleanMinValue;
                    primaryMax = SeriesPackages.Count * 3 + BooleanMaxValueOffset;

                    secondaryMin = primaryMin;
                    secondaryMax = primaryMax;
                    break;
                case PlotType.Enumeration:
                    // With two series, each axis is sized by its own enumeration's selectable item
                    // count; otherwise the largest item count decides both axes.
                    if (SeriesPackages.Count == 2)
                    {
                        primaryMin = EnumMinValue;

                        primaryMax = (SeriesPackages[0].SeriesWrapper.DataSeries.DataObject.ValueAbstract as DataObjectValueEnum).SelectableValueList.SelectableItems.Count - 1 + EnumMaxValueOffset;

                        secondaryMin = EnumMinValue;
                        secondaryMax = (SeriesPackages[1].SeriesWrapper.DataSeries.DataObject.ValueAbstract as DataObjectValueEnum).SelectableValueList.SelectableItems.Count - 1 + EnumMaxValueOffset;
                    }
                    else
                    {
                        primaryMin = EnumMinValue;
                        primaryMax = SeriesPackages.Max(s => ((DataObjectValueEnum)s.SeriesWrapper.DataSeries.DataObject.ValueAbstract).SelectableValueList.SelectableItems.Count) - 1 + EnumMaxValueOffset;
                        secondaryMin = EnumMinValue;
                        secondaryMax = primaryMax;
                    }
                    break;
                case PlotType.ConstantLine:
                    primaryMin = ConstantMinValue;
                    primaryMax = SeriesPackages.Count + ConstantMaxValueOffset;
                    secondaryMin = primaryMin;
                    secondaryMax = primaryMax;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // Only with two series does the secondary axis receive its own values; other counts
            // copy the primary range to both axes. Both surfaces are suspended, so a single redraw
            // follows.
            if (SeriesPackages.Count == 2)
            {
                using (OverviewChart.SuspendUpdates())
                {
                    using (Chart.SuspendUpdates())
                    {
                        YVisibleRange = new DoubleRange(primaryMin, primaryMax);
                        YVisibleRangeLimit = new DoubleRange(primaryMin, primaryMax);
                        Y2VisibleRange = new DoubleRange(secondaryMin, secondaryMax);
                        Y2VisibleRangeLimit = new DoubleRange(secondaryMin, secondaryMax);
                    }

                    YOverviewVisibleRangeLimit = new DoubleRange(primaryMin, primaryMax);
                    Y2OverviewVisibleRangeLimit = new DoubleRange(secondaryMin, secondaryMax);
                }
            }
            else
            {
                using (OverviewChart.SuspendUpdates())
                {
                    using (Chart.SuspendUpdates())
                    {
                        YVisibleRange = new DoubleRange(primaryMin, primaryMax);
                        YVisibleRangeLimit = new DoubleRange(primaryMin, primaryMax);
                        Y2VisibleRange = new DoubleRange(primaryMin, primaryMax);
                        Y2VisibleRangeLimit = new DoubleRange(primaryMin, primaryMax);
                    }

                    YOverviewVisibleRangeLimit = new DoubleRange(primaryMin, primaryMax);
                    Y2OverviewVisibleRangeLimit = new DoubleRange(primaryMin, primaryMax);
                }
            }
        }
        #endregion

        /// <summary>
        /// Public setters, written by UpdateRange, ResetZoom and the value range commands.
        /// PropertyChanged is raised only when Equals reports a different value.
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
        /// Private setters: only UpdateRange assigns these limits, and ResetZoom copies them back
        /// into the visible ranges.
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
        /// Overview limits. UpdateRange, ResetZoom and the two bound-based value range commands set
        /// them; SetValueRange does not.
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

        /// <summary>
        /// Set by UpdateTitles; a single space is used when no single series owns the axis.
        /// </summary>
        public string PrimaryAxisTitle
        {
            get => _primaryAxisTitle;
            set
            {
                if (value == _primaryAxisTitle)
                {
                    return;
                }

                _primaryAxisTitle = value;
                RaisePropertyChanged();
            }
        }

        public string SecondaryAxisTitle
        {
            get => _secondaryAxisTitle;
            set
            {
                if (value == _secondaryAxisTitle)
                {
                    return;
                }

                _secondaryAxisTitle = value;
                RaisePropertyChanged();
            }
        }

        public ObservableCollectionEx<SeriesPackage> SeriesPackages { get; }
        public AnnotationCollection Annotations { get; }
        /// <summary>
        /// Each assignment calls OnLoad on the new surface; assigning null skips the call.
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
        /// Besides calling OnLoad, posts work at Loaded priority. It adds two invisible,
        /// non-hit-testable proxy elements to column 1 and to the second-to-last column of the
        /// chart's MainGrid, and their widths feed PrimaryAxisWidth and SecondaryAxisWidth. A
        /// RootGrid that is not a MainGrid raises InvalidOperationException.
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
                        if (!(_chart.RootGrid is MainGrid mainGrid))
                        {
                            throw new InvalidOperationException("No MainGrid");
                        }

                        _primaryProxyElement = new FrameworkElement { IsHitTestVisible = false };
                        _primaryProxyElement.Loaded += PrimaryProxyElementOnLoaded;
                        _secondaryProxyElement = new FrameworkElement { IsHitTestVisible = false };
                        _secondaryProxyElement.Loaded += SecondaryProxyElementOnLoaded;
                        mainGrid.Children.Add(_primaryProxyElement);
                        Grid.SetColumn(_primaryProxyElement, 1);
                        mainGrid.Children.Add(_secondaryProxyElement);
                        Grid.SetColumn(_secondaryProxyElement, mainGrid.ColumnDefinitions.Count - 2);
                    }),
                    DispatcherPriority.Loaded);
            }
        }

        /// <summary>
        /// The Loaded handler removes itself, so it runs once per proxy, and only then subscribes
        /// SizeChanged. Dispose removes the SizeChanged handlers.
        /// </summary>
        private void PrimaryProxyElementOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            _primaryProxyElement.Loaded -= PrimaryProxyElementOnLoaded;
            _primaryProxyElement.SizeChanged += PrimaryProxyElementOnSizeChanged;
        }
        private void SecondaryProxyElementOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            _secondaryProxyElement.Loaded -= SecondaryProxyElementOnLoaded;
            _secondaryProxyElement.SizeChanged += SecondaryProxyElementOnSizeChanged;
        }
        /// <summary>
        /// Mirrors the proxy's ActualWidth, which follows the grid column it sits in.
        /// </summary>
        private void PrimaryProxyElementOnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            PrimaryAxisWidth = _primaryProxyElement.ActualWidth;
        }
        private void SecondaryProxyElementOnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            SecondaryAxisWidth = _secondaryProxyElement.ActualWidth;
        }

        /// <summary>
        /// Axis widths published for the view; changes smaller than double.Epsilon are ignored.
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
        /// True exactly when two packages are present; updated on each collection change.
        /// </summary>
        public bool TwoSeriesAdded
        {
            get => _twoSeriesAdded;
            private set
            {
                if (value == _twoSeriesAdded)
                {
                    return;
                }

                _twoSeriesAdded = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Starts as true in the constructor; PropertyChanged is raised only on a real change.
        /// </summary>
        public bool ShowOverview
        {
            get => _showOverview;
            set
            {
                if (value == _showOverview)
                {
                    return;
                }

                _showOverview = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Starts as true in the constructor.
        /// </summary>
        public bool ZoomXAxisOnly
        {
            get => _zoomXAxisOnly;
            set
            {
                if (value == _zoomXAxisOnly)
                {
                    return;
                }

                _zoomXAxisOnly = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Starts as OperationMode.Zoom in the constructor.
        /// </summary>
        public OperationMode OperationMode
        {
            get => _operationMode;
            set
            {
                if (value == _operationMode)
                {
                    return;
                }

                _operationMode = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Assigned from outside. Dispose reads ScrollBar and View, so both must be set by then.
        /// </summary>
        public CustomDataPointSelectionModifier DataPointSelectionModifier { get; set; }
        public SciChartScrollbar ScrollBar { get; set; }
        public ChartElementUserControl View { get; set; }

        /// <summary>
        /// Forwards the timestamp to the parent LongTermRecordingViewModel, which handles the
        /// marker.
        /// </summary>
        public void AddMarker(DateTime timeStamp)
        {
            LongTermRecordingViewModel.AddMarker(timeStamp);
        }
    }
}
