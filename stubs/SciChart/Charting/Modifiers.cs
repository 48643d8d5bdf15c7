// Stand-in for SciChart: chart modifiers (mouse behaviours attached to a surface): zoom extents, point and
// series selection, rollover, legend, and a group holding several.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using SciChart.Charting.Model.ChartData;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core.Utility.Mouse;
using SciChart.Data.Model;

namespace SciChart.Charting
{
    public enum XyDirection
    {
        XDirection,
        YDirection,
        XYDirection,
    }
}

namespace SciChart.Charting.ChartModifiers
{
    public enum ExecuteOn
    {
        MouseLeftButton,
        MouseMiddleButton,
        MouseRightButton,
        MouseDoubleClick,
        MouseMove,
    }

    public enum SelectionMode
    {
        Replace,
        Union,
        Inverse,
        Append,
        Deselect,
    }

    public enum SourceMode
    {
        AllSeries,
        AllVisibleSeries,
        SelectedSeries,
        UnselectedSeries,
    }

    /// <summary>
    /// A behaviour attached to a <see cref="SciChartSurface"/>: it receives the surface's mouse events in
    /// surface coordinates (<see cref="ModifierMouseArgs.MousePoint"/>).
    /// </summary>
    public abstract class ChartModifierBase : FrameworkElement
    {
        public static readonly DependencyProperty ExecuteOnProperty =
            DependencyProperty.Register(nameof(ExecuteOn), typeof(ExecuteOn), typeof(ChartModifierBase), new PropertyMetadata(ExecuteOn.MouseLeftButton));

        public static readonly DependencyProperty ReceiveHandledEventsProperty =
            DependencyProperty.Register(nameof(ReceiveHandledEvents), typeof(bool), typeof(ChartModifierBase), new PropertyMetadata(false));

        public ExecuteOn ExecuteOn { get => (ExecuteOn)GetValue(ExecuteOnProperty); set => SetValue(ExecuteOnProperty, value); }
        public bool ReceiveHandledEvents { get => (bool)GetValue(ReceiveHandledEventsProperty); set => SetValue(ReceiveHandledEventsProperty, value); }

        private SciChartSurface _parentSurface;

        /// <summary>The surface this modifier is attached to.</summary>
        public SciChartSurface ParentSurface
        {
            get => _parentSurface;
            set
            {
                if (_parentSurface == value) return;
                if (_parentSurface != null) OnDetached();
                _parentSurface = value;
                if (value != null)
                {
                    value.ShareDataContext(this);
                    OnAttached();
                }
            }
        }

        /// <summary>The element mouse points are measured against (the surface itself here).</summary>
        public IInputElement ModifierSurface => _parentSurface;

        public IAxis XAxis => _parentSurface?.XAxis;
        public IAxis YAxis => _parentSurface?.YAxis;
        public IEnumerable<IAxis> XAxes => _parentSurface?.XAxes ?? Enumerable.Empty<IAxis>();
        public IEnumerable<IAxis> YAxes => _parentSurface?.YAxes ?? Enumerable.Empty<IAxis>();

        public IAxis GetXAxis(string axisId) => XAxes.FirstOrDefault(a => a.Id == axisId);
        public IAxis GetYAxis(string axisId) => YAxes.FirstOrDefault(a => a.Id == axisId);

        /// <summary>Mouse points already are surface-relative; the point is returned as it is.</summary>
        public Point GetPointRelativeTo(Point point, IInputElement relativeTo) => point;

        public virtual void OnAttached() { }
        public virtual void OnDetached() { }
        public virtual void OnModifierMouseDown(ModifierMouseArgs e) { }
        public virtual void OnModifierMouseMove(ModifierMouseArgs e) { }
        public virtual void OnModifierMouseUp(ModifierMouseArgs e) { }
        public virtual void OnModifierDoubleClick(ModifierMouseArgs e) { }
        public virtual void OnModifierMouseWheel(ModifierMouseArgs e) { }
        protected virtual void OnParentSurfaceMouseLeave() { }
        protected virtual void OnParentSurfaceRendered() { }

        internal void RaiseParentSurfaceMouseLeave() => OnParentSurfaceMouseLeave();
        internal void RaiseParentSurfaceRendered() => OnParentSurfaceRendered();
    }

    /// <summary>Several modifiers acting as one; each child receives every event in order.</summary>
    [ContentProperty(nameof(ChildModifiers))]
    public class ModifierGroup : ChartModifierBase
    {
        public ModifierGroup()
        {
            ChildModifiers = new ObservableCollection<ChartModifierBase>();
            ChildModifiers.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null)
                    foreach (ChartModifierBase m in e.NewItems) m.ParentSurface = ParentSurface;
            };
        }

        public ModifierGroup(params ChartModifierBase[] modifiers) : this()
        {
            foreach (var m in modifiers) ChildModifiers.Add(m);
        }

        public ObservableCollection<ChartModifierBase> ChildModifiers { get; }

        public T Get<T>() where T : ChartModifierBase => ChildModifiers.OfType<T>().FirstOrDefault();

        public override void OnAttached()
        {
            foreach (var m in ChildModifiers) m.ParentSurface = ParentSurface;
        }

        public override void OnDetached()
        {
            foreach (var m in ChildModifiers) m.ParentSurface = null;
        }

        public override void OnModifierMouseDown(ModifierMouseArgs e) => ForEach(m => m.OnModifierMouseDown(e), e);
        public override void OnModifierMouseMove(ModifierMouseArgs e) => ForEach(m => m.OnModifierMouseMove(e), e);
        public override void OnModifierMouseUp(ModifierMouseArgs e) => ForEach(m => m.OnModifierMouseUp(e), e);
        public override void OnModifierDoubleClick(ModifierMouseArgs e) => ForEach(m => m.OnModifierDoubleClick(e), e);
        public override void OnModifierMouseWheel(ModifierMouseArgs e) => ForEach(m => m.OnModifierMouseWheel(e), e);

        protected override void OnParentSurfaceMouseLeave()
        {
            foreach (var m in ChildModifiers) m.RaiseParentSurfaceMouseLeave();
        }

        protected override void OnParentSurfaceRendered()
        {
            foreach (var m in ChildModifiers) m.RaiseParentSurfaceRendered();
        }

        private void ForEach(Action<ChartModifierBase> action, ModifierMouseArgs e)
        {
            foreach (var m in ChildModifiers.Where(m => m.IsEnabled))
            {
                if (e.Handled && !m.ReceiveHandledEvents) continue;
                action(m);
            }
        }
    }

    /// <summary>Zooms the surface to the full extents of its data when the ExecuteOn gesture occurs.</summary>
    public class ZoomExtentsModifier : ChartModifierBase
    {
        public static readonly DependencyProperty XyDirectionProperty =
            DependencyProperty.Register(nameof(XyDirection), typeof(XyDirection), typeof(ZoomExtentsModifier), new PropertyMetadata(XyDirection.XYDirection));

        public ZoomExtentsModifier()
        {
            ExecuteOn = ExecuteOn.MouseDoubleClick;
        }

        public XyDirection XyDirection { get => (XyDirection)GetValue(XyDirectionProperty); set => SetValue(XyDirectionProperty, value); }
        public bool IsAnimated { get; set; }

        public override void OnModifierDoubleClick(ModifierMouseArgs e)
        {
            if (ExecuteOn != ExecuteOn.MouseDoubleClick || ParentSurface == null) return;
            Zoom();
            e.Handled = true;
        }

        public override void OnModifierMouseUp(ModifierMouseArgs e)
        {
            var button = ExecuteOn == ExecuteOn.MouseLeftButton ? MouseButtons.Left
                : ExecuteOn == ExecuteOn.MouseRightButton ? MouseButtons.Right
                : ExecuteOn == ExecuteOn.MouseMiddleButton ? MouseButtons.Middle : MouseButtons.None;
            if (button == MouseButtons.None || ParentSurface == null || (e.MouseButtons & button) == 0) return;
            Zoom();
            e.Handled = true;
        }

        private void Zoom()
        {
            if (XyDirection == XyDirection.XDirection) ParentSurface.ZoomExtentsX();
            else if (XyDirection == XyDirection.YDirection) ParentSurface.ZoomExtentsY();
            else ParentSurface.ZoomExtents();
        }
    }

    /// <summary>One selected data point: its index in the series' data and the series.</summary>
    public class DataPointInfo
    {
        public DataPointInfo(int dataPointIndex, IRenderableSeries renderableSeries)
        {
            DataPointIndex = dataPointIndex;
            RenderableSeries = renderableSeries;
        }

        public int DataPointIndex { get; }
        public IRenderableSeries RenderableSeries { get; }
    }

    /// <summary>
    /// Selects data points by click or by dragging a rectangle; holds the selection in
    /// <see cref="SelectedPointMarkers"/> and flags each point's metadata.
    /// </summary>
    public class DataPointSelectionModifier : ChartModifierBase
    {
        private Point? _dragStart;

        public DataPointSelectionModifier()
        {
            SelectedPointMarkers = new ObservableCollection<DataPointInfo>();
            XAxisId = AxisBase.DefaultAxisId;
        }

        public string XAxisId { get; set; }
        public bool AllowsMultiSelection { get; set; } = true;
        public ObservableCollection<DataPointInfo> SelectedPointMarkers { get; }

        public event EventHandler SelectionChanged;

        public override void OnModifierMouseDown(ModifierMouseArgs e)
        {
            if ((e.MouseButtons & MouseButtons.Left) == 0) return;
            _dragStart = e.MousePoint;
        }

        public override void OnModifierMouseUp(ModifierMouseArgs e)
        {
            if (!_dragStart.HasValue || ParentSurface == null) return;
            var start = _dragStart.Value;
            _dragStart = null;
            var end = e.MousePoint;
            if ((end - start).Length < 3)
            {
                // A click selects the points within a few pixels around it.
                start = new Point(start.X - 5, start.Y - 5);
                end = new Point(end.X + 5, end.Y + 5);
            }
            var mode = (e.Modifier & MouseModifier.Ctrl) != 0 ? SelectionMode.Inverse
                : (e.Modifier & MouseModifier.Shift) != 0 ? SelectionMode.Union : SelectionMode.Replace;
            SelectManyPoints(start, end, mode);
            e.Handled = true;
        }

        /// <summary>Selects the points of every valid series within the rectangle start..end.</summary>
        protected virtual void SelectManyPoints(Point startPoint, Point endPoint, SelectionMode selectionMode)
        {
            if (selectionMode == SelectionMode.Replace) DeselectAllPointMarkers();
            var rect = new Rect(startPoint, endPoint);
            foreach (var series in ParentSurface.RenderableSeries.Where(IsSeriesValid))
            {
                var ds = series.DataSeries;
                var xCalc = series.XAxis.GetCurrentCoordinateCalculator();
                var yCalc = series.YAxis.GetCurrentCoordinateCalculator();
                for (int i = 0; i < ds.Count; i++)
                {
                    var p = new Point(xCalc.GetCoordinate(RangeFactory.ToDouble(ds.XValues[i])),
                                      yCalc.GetCoordinate(RangeFactory.ToDouble(ds.YValues[i])));
                    if (!rect.Contains(p) || ds.Metadata[i] == null) continue;
                    bool selected = ds.Metadata[i].IsSelected;
                    bool select = selectionMode == SelectionMode.Inverse ? !selected : selectionMode != SelectionMode.Deselect;
                    if (select == selected) continue;
                    ds.Metadata[i].IsSelected = select;
                    if (select) SelectedPointMarkers.Add(new DataPointInfo(i, series));
                    else
                    {
                        foreach (var info in SelectedPointMarkers.Where(d => d.DataPointIndex == i && d.RenderableSeries == series).ToList())
                            SelectedPointMarkers.Remove(info);
                    }
                }
            }
            ParentSurface.InvalidateElement();
            OnSelectionChanged();
        }

        /// <summary>A series takes part when it is visible, has data with metadata and resolved axes.</summary>
        protected virtual bool IsSeriesValid(IRenderableSeries series) =>
            series != null && series.IsVisible && series.DataSeries != null && series.DataSeries.HasValues &&
            series.XAxis != null && series.YAxis != null;

        public void DeselectAllPointMarkers()
        {
            foreach (var info in SelectedPointMarkers)
            {
                var metadata = info.RenderableSeries.DataSeries?.Metadata;
                if (metadata != null && info.DataPointIndex < metadata.Count && metadata[info.DataPointIndex] != null)
                    metadata[info.DataPointIndex].IsSelected = false;
            }
            SelectedPointMarkers.Clear();
        }

        protected virtual void OnSelectionChanged() => SelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Selects the series under the mouse when the button is released (sets its IsSelected).</summary>
    public class SeriesSelectionModifier : ChartModifierBase
    {
        public ObservableCollection<IRenderableSeries> SelectedSeries { get; } = new ObservableCollection<IRenderableSeries>();

        public event EventHandler SelectionChanged;

        public override void OnModifierMouseUp(ModifierMouseArgs e)
        {
            if (ParentSurface == null || (e.MouseButtons & MouseButtons.Left) == 0) return;
            var hit = ParentSurface.RenderableSeries.FirstOrDefault(s => s.IsVisible && s.HitTestProvider.HitTest(e.MousePoint).IsHit);
            if (hit == null) return;
            if ((e.Modifier & MouseModifier.Ctrl) == 0) DeselectAll();
            hit.IsSelected = true;
            if (!SelectedSeries.Contains(hit)) SelectedSeries.Add(hit);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void DeselectAll()
        {
            foreach (var s in SelectedSeries) s.IsSelected = false;
            SelectedSeries.Clear();
            if (ParentSurface != null)
                foreach (var s in ParentSurface.RenderableSeries) s.IsSelected = false;
        }
    }

    /// <summary>Tracks the series values under the mouse x position (in <see cref="SeriesData"/>).</summary>
    public class RolloverModifier : ChartModifierBase
    {
        public static readonly DependencyProperty ShowAxisLabelsProperty =
            DependencyProperty.Register(nameof(ShowAxisLabels), typeof(bool), typeof(RolloverModifier), new PropertyMetadata(true));

        public RolloverModifier()
        {
            ExecuteOn = ExecuteOn.MouseMove;
        }

        public bool ShowAxisLabels { get => (bool)GetValue(ShowAxisLabelsProperty); set => SetValue(ShowAxisLabelsProperty, value); }
        public ObservableCollection<SeriesInfo> SeriesData { get; } = new ObservableCollection<SeriesInfo>();

        public override void OnModifierMouseMove(ModifierMouseArgs e)
        {
            SeriesData.Clear();
            if (ParentSurface == null) return;
            foreach (var series in ParentSurface.RenderableSeries.Where(s => s.IsVisible))
            {
                var hit = series.HitTestProvider.HitTest(e.MousePoint, true);
                if (hit.DataSeriesIndex >= 0) SeriesData.Add(series.GetSeriesInfo(hit));
            }
        }

        protected override void OnParentSurfaceMouseLeave() => SeriesData.Clear();
    }

    /// <summary>Offers the surface's series as legend entries (<see cref="LegendData"/>).</summary>
    public class LegendModifier : ChartModifierBase
    {
        public static readonly DependencyProperty ShowLegendProperty =
            DependencyProperty.Register(nameof(ShowLegend), typeof(bool), typeof(LegendModifier), new PropertyMetadata(false));

        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register(nameof(Orientation), typeof(System.Windows.Controls.Orientation), typeof(LegendModifier), new PropertyMetadata(System.Windows.Controls.Orientation.Vertical));

        public static readonly DependencyProperty ShowVisibilityCheckboxesProperty =
            DependencyProperty.Register(nameof(ShowVisibilityCheckboxes), typeof(bool), typeof(LegendModifier), new PropertyMetadata(false));

        public static readonly DependencyProperty GetLegendDataForProperty =
            DependencyProperty.Register(nameof(GetLegendDataFor), typeof(SourceMode), typeof(LegendModifier), new PropertyMetadata(SourceMode.AllSeries));

        public bool ShowLegend { get => (bool)GetValue(ShowLegendProperty); set => SetValue(ShowLegendProperty, value); }
        public System.Windows.Controls.Orientation Orientation { get => (System.Windows.Controls.Orientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
        public bool ShowVisibilityCheckboxes { get => (bool)GetValue(ShowVisibilityCheckboxesProperty); set => SetValue(ShowVisibilityCheckboxesProperty, value); }
        public SourceMode GetLegendDataFor { get => (SourceMode)GetValue(GetLegendDataForProperty); set => SetValue(GetLegendDataForProperty, value); }

        /// <summary>One entry per series chosen by <see cref="GetLegendDataFor"/>.</summary>
        public IEnumerable<IRenderableSeries> LegendData
        {
            get
            {
                var all = ParentSurface?.RenderableSeries ?? Enumerable.Empty<IRenderableSeries>();
                switch (GetLegendDataFor)
                {
                    case SourceMode.AllVisibleSeries: return all.Where(s => s.IsVisible).ToList();
                    case SourceMode.SelectedSeries: return all.Where(s => s.IsSelected).ToList();
                    case SourceMode.UnselectedSeries: return all.Where(s => !s.IsSelected).ToList();
                    default: return all.ToList();
                }
            }
        }
    }
}

namespace SciChart.Charting.ChartModifiers
{
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using SciChart.Charting.Visuals.RenderableSeries;
    using SciChart.Core.Utility.Mouse;

    /// <summary>
    /// Shows a tooltip for the data point under the mouse. Each series may set its own tooltip template and
    /// container style through the attached properties.
    /// </summary>
    public class TooltipModifier : ChartModifierBase
    {
        public static readonly DependencyProperty TooltipTemplateProperty =
            DependencyProperty.RegisterAttached("TooltipTemplate", typeof(DataTemplate), typeof(TooltipModifier), new PropertyMetadata(null));

        public static readonly DependencyProperty TooltipContainerStyleProperty =
            DependencyProperty.RegisterAttached("TooltipContainerStyle", typeof(Style), typeof(TooltipModifier), new PropertyMetadata(null));

        public static void SetTooltipTemplate(DependencyObject element, DataTemplate value) => element.SetValue(TooltipTemplateProperty, value);
        public static DataTemplate GetTooltipTemplate(DependencyObject element) => (DataTemplate)element.GetValue(TooltipTemplateProperty);
        public static void SetTooltipContainerStyle(DependencyObject element, Style value) => element.SetValue(TooltipContainerStyleProperty, value);
        public static Style GetTooltipContainerStyle(DependencyObject element) => (Style)element.GetValue(TooltipContainerStyleProperty);

        private readonly ToolTip _toolTip = new ToolTip { Placement = PlacementMode.Mouse };

        public TooltipModifier()
        {
            ExecuteOn = ExecuteOn.MouseMove;
        }

        public override void OnModifierMouseMove(ModifierMouseArgs e)
        {
            if (ParentSurface == null) return;
            foreach (var series in ParentSurface.RenderableSeries.Where(s => s.IsVisible))
            {
                var hit = series.HitTestProvider.HitTest(e.MousePoint);
                if (!hit.IsHit) continue;
                var element = series as DependencyObject;
                _toolTip.ContentTemplate = element != null ? GetTooltipTemplate(element) : null;
                _toolTip.Style = element != null ? GetTooltipContainerStyle(element) : null;
                _toolTip.Content = series.GetSeriesInfo(hit);
                _toolTip.PlacementTarget = ParentSurface;
                _toolTip.IsOpen = true;
                return;
            }
            _toolTip.IsOpen = false;
        }

        protected override void OnParentSurfaceMouseLeave() => _toolTip.IsOpen = false;
    }
}
