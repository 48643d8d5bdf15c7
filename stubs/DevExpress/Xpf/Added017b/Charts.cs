// Stand-in for DevExpress.Xpf.Charts: a chart control showing its diagram (with its series), an XY diagram and its Y axis.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Charts
{
    /// <summary>Shows its diagram (the content).</summary>
    public class ChartControl : ContentControl
    {
        public Diagram Diagram
        {
            get => Content as Diagram;
            set => Content = value;
        }
    }

    public abstract class Diagram : ItemsControl
    {
        /// <summary>The series the diagram shows (its items).</summary>
        public ItemCollection Series => Items;
    }

    public class Axis2D : FrameworkElement
    {
    }

    public class AxisY2D : Axis2D
    {
    }

    public class AxisX2D : Axis2D
    {
    }

    public class XYDiagram2D : Diagram
    {
        public static readonly DependencyProperty AxisYProperty =
            DependencyProperty.Register(nameof(AxisY), typeof(AxisY2D), typeof(XYDiagram2D), new PropertyMetadata(null));

        public static readonly DependencyProperty AxisXProperty =
            DependencyProperty.Register(nameof(AxisX), typeof(AxisX2D), typeof(XYDiagram2D), new PropertyMetadata(null));

        public AxisY2D AxisY
        {
            get => (AxisY2D)GetValue(AxisYProperty);
            set => SetValue(AxisYProperty, value);
        }

        public AxisX2D AxisX
        {
            get => (AxisX2D)GetValue(AxisXProperty);
            set => SetValue(AxisXProperty, value);
        }
    }
}
