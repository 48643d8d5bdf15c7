// Stand-in for SciChart: view models describing renderable series (MVVM form of the series).
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.PointMarkers;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Data.Numerics;

namespace SciChart.Charting.Model.ChartSeries
{
    public interface IRenderableSeriesViewModel : INotifyPropertyChanged
    {
        IDataSeries DataSeries { get; set; }
        string XAxisId { get; set; }
        string YAxisId { get; set; }
        bool IsVisible { get; set; }
        bool IsSelected { get; set; }
        Color Stroke { get; set; }
        int StrokeThickness { get; set; }
        IPointMarker PointMarker { get; set; }
        string StyleKey { get; set; }
    }

    public abstract class BaseRenderableSeriesViewModel : IRenderableSeriesViewModel
    {
        private IDataSeries _dataSeries;
        private string _xAxisId = AxisBase.DefaultAxisId;
        private string _yAxisId = AxisBase.DefaultAxisId;
        private bool _isVisible = true;
        private bool _isSelected;
        private Color _stroke = Colors.SteelBlue;
        private int _strokeThickness = 1;
        private IPointMarker _pointMarker;
        private string _styleKey;

        public event PropertyChangedEventHandler PropertyChanged;

        public IDataSeries DataSeries { get => _dataSeries; set => Set(ref _dataSeries, value); }
        public string XAxisId { get => _xAxisId; set => Set(ref _xAxisId, value); }
        public string YAxisId { get => _yAxisId; set => Set(ref _yAxisId, value); }
        public bool IsVisible { get => _isVisible; set => Set(ref _isVisible, value); }
        public bool IsSelected { get => _isSelected; set => Set(ref _isSelected, value); }
        public Color Stroke { get => _stroke; set => Set(ref _stroke, value); }
        public int StrokeThickness { get => _strokeThickness; set => Set(ref _strokeThickness, value); }
        public IPointMarker PointMarker { get => _pointMarker; set => Set(ref _pointMarker, value); }
        public string StyleKey { get => _styleKey; set => Set(ref _styleKey, value); }

        protected void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (Equals(field, value)) return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    public class LineRenderableSeriesViewModel : BaseRenderableSeriesViewModel
    {
        private bool _isDigitalLine;
        private DoubleCollection _strokeDashArray;
        private ResamplingMode _resamplingMode = ResamplingMode.Auto;

        public bool IsDigitalLine { get => _isDigitalLine; set => Set(ref _isDigitalLine, value); }
        public DoubleCollection StrokeDashArray { get => _strokeDashArray; set => Set(ref _strokeDashArray, value); }
        public ResamplingMode ResamplingMode { get => _resamplingMode; set => Set(ref _resamplingMode, value); }
    }

    public class StackedColumnRenderableSeriesViewModel : BaseRenderableSeriesViewModel
    {
        private string _stackedGroupId;
        private Brush _fill;
        private double _dataPointWidth = 0.8;
        private SpacingMode _spacingMode = SpacingMode.Absolute;
        private double _spacing;

        public string StackedGroupId { get => _stackedGroupId; set => Set(ref _stackedGroupId, value); }
        public Brush Fill { get => _fill; set => Set(ref _fill, value); }
        public double DataPointWidth { get => _dataPointWidth; set => Set(ref _dataPointWidth, value); }
        public SpacingMode SpacingMode { get => _spacingMode; set => Set(ref _spacingMode, value); }
        public double Spacing { get => _spacing; set => Set(ref _spacing, value); }
    }
}

namespace SciChart.Charting.Model.ChartSeries
{
    using System.Windows.Media;

    /// <summary>A line series filled down to <see cref="ZeroLineY"/>.</summary>
    public class MountainRenderableSeriesViewModel : BaseRenderableSeriesViewModel
    {
        private Brush _fill;
        private double _zeroLineY;
        private bool _antiAliasing = true;
        private bool _isDigitalLine;

        public Brush Fill { get => _fill; set => Set(ref _fill, value); }
        public double ZeroLineY { get => _zeroLineY; set => Set(ref _zeroLineY, value); }
        public bool AntiAliasing { get => _antiAliasing; set => Set(ref _antiAliasing, value); }
        public bool IsDigitalLine { get => _isDigitalLine; set => Set(ref _isDigitalLine, value); }
    }
}
