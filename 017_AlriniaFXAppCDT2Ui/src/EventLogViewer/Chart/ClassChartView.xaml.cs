/*
 * Code-behind for a chart view. It takes its view model from DataContext and keeps a grid of rows
 * below the chart in step with the view model's Y axes. It also handles mouse and keyboard
 * interaction with time markers and points. A DataContext change subscribes to the view model's
 * events and keeps only the X axis that matches the view model's kind. The Loaded event, the
 * grid's Initialized event and the data-updated event all lead to UpdateChart, which rebuilds the
 * grid rows. Filtering collapses rows whose event identifiers are not visible, and marker add,
 * select, delete and scroll requests go back to the view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Controls;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Charting.Themes;
using SciChart.Charting.Common.Extensions;
using SciChart.Charting.Common.MarkupExtensions;
using SciChart.Core.Extensions;
using System.Windows.Media.Animation;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart;

/// <summary>
/// Control part of the ClassChart
/// </summary>
public partial class ClassChartView
{
  /// <summary>
  /// Height of a data row in the Grid below the chart
  /// </summary>
  public static readonly double RowHeightDbl = 30;

  /// <summary>
  /// Height of a data row in the Grid below the chart
  /// </summary>
  public static readonly GridLength RowHeight = new(RowHeightDbl);

  /// <summary>
  /// Height of the space between two data rows in the Grid below the chart
  /// </summary>
  public static readonly GridLength RowGapHeight = new(10);

  /// <summary>
  /// Current view model. Before it is replaced on each DataContext change, the handlers on the
  /// previous one are removed.
  /// </summary>
  private ClassChartViewModel _classChartViewModel;

  /// <summary>
  /// Copied from the view model on a DataContext change and again on Loaded. It decides both the
  /// row layout and whether filtering applies.
  /// </summary>
  private ClassChartTypes _classChartType;

  /// <summary>
  /// Gets the YaxisGrid, which is the Grid below the chart to show the current values
  /// </summary>
  public Grid YaxisGrid { get; private set; }
  
  /// <summary>
  /// Cached AxisTitle elements found inside YaxisGrid. They are searched for again only while the
  /// list is null or empty.
  /// </summary>
  private List<AxisTitle> axisTitels;


  /// <summary>
  /// Constructor
  /// </summary>
  public ClassChartView()
  {
    InitializeComponent();
    Focusable = true;
    DataContextChanged += ClassChartView_DataContextChanged;
    Loaded += ClassChartView_OnLoaded;
    // Marking RequestBringIntoView as handled stops it from bubbling to a parent ScrollViewer, so
    // clicking into the chart does not scroll the page.
    sciChart.RequestBringIntoView += SciChart_OnRequestBringIntoView;
    PreviewMouseWheel += OnPreviewMouseWheel;
  }

  /// <summary>
  /// Updates the Grid below the chart in which the current values are shown
  /// </summary>
  public void UpdateChart()
  {
    // This runs from several events in no fixed order. It does nothing until both the grid and the
    // view model exist, and a later call does the work.
    if (YaxisGrid == null || _classChartViewModel == null)
    {
      return;
    }

    // Rows are rebuilt from scratch, so repeated calls never add rows on top of existing ones.
    YaxisGrid.RowDefinitions.Clear();

    switch (_classChartType)
    {
      case ClassChartTypes.Combined:

        // Combined layout is one leading gap row, then a value row and a gap row per axis. With 3
        // axes the grid has 7 rows: gaps at indices 0, 2, 4 and 6, values at 1, 3 and 5. The
        // filter handler relies on this parity.
        YaxisGrid.RowDefinitions.Add(new RowDefinition { Height = RowGapHeight });

        foreach (var axis in _classChartViewModel.YAxes)
        {
          // Every Y axis must be a NumericAxis, or the cast throws InvalidCastException.
          var numericAxis = (NumericAxis)axis;
          numericAxis.Style = (Style)FindResource("YAxisStyle");
          numericAxis.TitleStyle = (Style)FindResource("AxisTitleStyle");
          // The row Tag copies the axis Tag, which the filter handler tests for an
          // EventIdentifier.
          YaxisGrid.RowDefinitions.Add(new RowDefinition { Height = RowHeight, Tag = numericAxis.Tag });
          YaxisGrid.RowDefinitions.Add(new RowDefinition { Height = RowGapHeight, Tag = numericAxis.Tag });
          SetAxisTitle();
        }

        break;

      case ClassChartTypes.Spread:
      case ClassChartTypes.Separate:

        // Spread and Separate hide the scrollbar and the first X axis and use a single row with
        // the default star height.
        scrollbar.Visibility = Visibility.Hidden;
        sciChart.XAxes.First().Visibility = Visibility.Hidden;
        Visibility = Visibility.Visible;

        if (_classChartViewModel.YAxes.Count > 0)
        {
          YaxisGrid.RowDefinitions.Add(new RowDefinition());

          var numericAxis = (NumericAxis)_classChartViewModel.YAxes[0];
          // Only the first Y axis receives the default axis id and styles; any further axes are
          // left as they are.
          numericAxis.Id = _classChartViewModel.DefaultYAxisId;
          numericAxis.Style = (Style)FindResource("YAxisStyle");
          numericAxis.TitleStyle = (Style)FindResource("AxisTitleStyle");
        }

        SetAxisTitle();

        break;

      // Any other chart type throws ArgumentOutOfRangeException.
      default: throw new ArgumentOutOfRangeException();
    }
  }

  private void OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
  {
    // With Ctrl held, the wheel event is marked handled during the preview phase, so the chart
    // inside never receives it.
    if (Keyboard.Modifiers == ModifierKeys.Control)
    {
      e.Handled = true;
    }
  }

  private void SciChart_OnRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
  {
    e.Handled = true;
  }

  private void ClassChartView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
  {
    // Unsubscribing first means the previous view model can no longer drive this view.
    if (_classChartViewModel != null)
    {
      _classChartViewModel.OnDataUpdated -= ClassChartViewModelOnDataUpdated;
      _classChartViewModel.OnDataFiltered -= ClassChartViewModelOnDataFiltered;
      _classChartViewModel.Markers.CollectionChanged -= Markers_CollectionChanged;
    }

    _classChartViewModel = DataContext as ClassChartViewModel;
    if (_classChartViewModel == null)
    {
      return;
    }

    _classChartViewModel.ClassChartView = this;
    _classChartViewModel.OnDataUpdated += ClassChartViewModelOnDataUpdated;
    _classChartViewModel.OnDataFiltered += ClassChartViewModelOnDataFiltered;
    _classChartViewModel.Markers.CollectionChanged += Markers_CollectionChanged;

    // The type is read before Init and before the X axes are trimmed.
    _classChartType = _classChartViewModel.ClassChartType;

    Init();

    // Only the X axis matching the view model kind is kept. For any other kind all X axes stay,
    // and the scrollbar uses the first one.
    if (_classChartViewModel is ClassChartDateTimeViewModel)
    {
      sciChart.XAxes.RemoveWhere(x => x != DateTimeXAxis);
    }
    else if (_classChartViewModel is ClassChartIndexViewModel)
    {
      sciChart.XAxes.RemoveWhere(x => x != NumericXAxis);
    }

    scrollbar.Axis = sciChart.XAxes.First();
  }

  private void ClassChartViewModelOnDataUpdated(object sender, EventArgs e)
  {
    UpdateChart();
  }

  private void ClassChartView_OnLoaded(object sender, RoutedEventArgs e)
  {
    // This expects a ClassChartViewModel DataContext to be set by the time the view loads.
    _classChartType = _classChartViewModel.ClassChartType;

    UpdateChart();
  }

  private void Init()
  {
    sciChart.FindChildren<MainGrid>().ForEachDo(x =>
      x.FindChild<PolarPanel>().Background = Brushes.White);

    // EffectManager.EnableDropShadows is static, so turning drop shadows off applies beyond this
    // view.
    EffectManager.EnableDropShadows = false;
  }

  private void ClassChartViewModelOnDataFiltered(object sender, EventArgs e)
  {
    if (YaxisGrid == null)
    {
      return;
    }

    // Distinct class and code ids of the visible events. An empty list means that dimension does
    // not filter any row.
    var eventClassIdsToShow = new List<int>();
    var eventCodeIdsToShow = new List<int>();

    foreach (var uiEvent in _classChartViewModel.VisibleEvents)
    {
      if (!eventClassIdsToShow.Contains(uiEvent.EventClassId))
      {
        eventClassIdsToShow.Add(uiEvent.EventClassId);
      }

      if (!eventCodeIdsToShow.Contains(uiEvent.EventCodeId))
      {
        eventCodeIdsToShow.Add(uiEvent.EventCodeId);
      }
    }

    for (var iRow = 0; iRow < YaxisGrid.RowDefinitions.Count; iRow++)
    {
      // Filtering applies only to the Combined layout; for other types the loop stops at its first
      // row.
      if (_classChartType != ClassChartTypes.Combined)
      {
        break;
      }

      var rowDefinition = YaxisGrid.RowDefinitions[iRow];
      var eventCodeContained = true;
      var eventClassContained = true;

      if (eventCodeIdsToShow.Count > 0)
      {
        // A row whose Tag is not an EventIdentifier, such as the leading gap row, stays visible.
        if (rowDefinition.Tag is EventIdentifier identifier)
        {
          eventCodeContained = eventCodeIdsToShow.Contains(identifier.CodeId);
        }
      }

      if (eventClassIdsToShow.Count > 0)
      {
        if (rowDefinition.Tag is EventIdentifier identifier)
        {
          eventClassContained = eventClassIdsToShow.Contains(identifier.ClassId);
        }
      }

      if (eventClassContained && eventCodeContained)
      {
        // The original height is restored from the index parity set in UpdateChart. For example,
        // row 3 (the second axis's value row) gets RowHeight and row 4 gets RowGapHeight; rows
        // that fail a filter get height 0.
        rowDefinition.Height = iRow % 2 == 0 ? RowGapHeight : RowHeight;
      }
      else
      {
        rowDefinition.Height = new GridLength(0);
      }
    }
  }

  private void SciChart_OnRendered(object sender, EventArgs e)
  {
    if (YaxisGrid == null)
    {
      return;
    }
    // Titles are set horizontal again after each render.
    SetAxisTitle();
  }

  private void SetAxisTitle()
  {
    // The search runs only while the cache is empty. Every cached title is then set horizontal.
    if (axisTitels == null || axisTitels.Count == 0)
    {
      axisTitels = YaxisGrid.FindChildren<AxisTitle>().ToList();
    }
    axisTitels.ForEachDo(x => x.Orientation = System.Windows.Controls.Orientation.Horizontal);
  }

  #region EVENT HANDLER

  private void YAxisGrid_OnInitialized(object sender, EventArgs e)
  {
    // If the sender is not a Grid, YaxisGrid stays null and UpdateChart returns early.
    YaxisGrid = sender as Grid;
    UpdateChart();
  }

  private void Markers_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
  {
    if (sciChart?.Annotations == null)
    {
      return;
    }

    // Each handler is removed before it is added, so every marker annotation keeps exactly one
    // subscription however often the collection changes.
    foreach (var item in sciChart.Annotations.Where(x => x is TimeMarkerVerticalLineAnnotation))
    {
      if (item is TimeMarkerVerticalLineAnnotation annotation)
      {
        annotation.PreviewKeyUp -= Anno_PreviewKeyUp;
        annotation.PreviewKeyUp += Anno_PreviewKeyUp;
        annotation.PreviewMouseLeftButtonDown -= Anno_MouseLeftButtonDown;
        annotation.PreviewMouseLeftButtonDown += Anno_MouseLeftButtonDown; 
      }
    }
  }

  private void SciChart_OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
  {
    // A marker is added only on a Shift-click, on a chart that has series and a DateTimeAxis as
    // its first X axis.
    if (!KeyboardHelper.IsShiftPressed())
    {
      return;
    }

    var pos = e.GetPosition(sciChart.GridLinesPanel as UIElement);
    if (!sciChart.RenderableSeries.Any())
    {
      return;
    }

    if (!(sciChart.XAxes[0] is DateTimeAxis))
    {
      return;
    }

    // The hit test on the X axis turns the click's pixel position into a DateTime.
    var d = (DateTime) sciChart.XAxes[0].HitTest(pos).DataValue;

    var anno = _classChartViewModel.SendMsgMarkerAdd(d);

    // A null result means the view model added no marker, so nothing is selected or focused.
    if (anno == null)
    {
      return;
    }

    _classChartViewModel.SendMsgMarkerSelect(anno.Marker.Counter);

    // Focus is queued on the dispatcher at Input priority instead of being set at once, so it runs
    // after the current mouse handling finishes.
    Dispatcher?.BeginInvoke(() =>
    {
      anno.Focusable = true;
      anno.Focus();
    }, DispatcherPriority.Input);
  }

  /// <summary>
  /// Focusing the clicked marker lets its PreviewKeyUp handler receive the Delete key.
  /// </summary>
  private void Anno_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
  {
    ((TimeMarkerVerticalLineAnnotation)sender).Focusable = true;
    ((TimeMarkerVerticalLineAnnotation)sender).Focus();
  }

  private void Anno_PreviewKeyUp(object sender, KeyEventArgs e)
  {
    if (e is { Key: Key.Delete })
    {
      // Only the first selected marker annotation is deleted per key press.
      foreach (var item in sciChart.Annotations)
      {
        if (!(item is TimeMarkerVerticalLineAnnotation { IsSelected: true } annotation))
        {
          continue;
        }

        annotation.PreviewKeyUp -= Anno_PreviewKeyUp;
        annotation.MouseLeftButtonDown -= Anno_MouseLeftButtonDown;
        // Focus moves to the previous element before the view model deletes the marker, so it does
        // not stay on the annotation being removed.
        MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
        _classChartViewModel.SendMsgMarkerDelete(annotation.Marker.Counter);
        return;
      }
    }
  }

  private void SciChart_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
  {
    foreach (var series in sciChart.RenderableSeries)
    {
      // Only series drawn with a RhombusPointMarker are hit-tested. The first hit sends its X
      // value, cast to DateTime, to the view model as a scroll target.
      if ((series as BaseRenderableSeries)?.PointMarker is RhombusPointMarker)
      {
        var pos = e.GetPosition(sciChart.GridLinesPanel as UIElement);
        var hitTest = series.HitTestProvider.HitTest(pos);
        if (hitTest.IsHit)
        {
          _classChartViewModel.SendMsgScrollIntoView((DateTime) hitTest.XValue);
          return;
        }
      }
    }
  }

  #endregion
}
