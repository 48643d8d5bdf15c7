// Stand-in for DevExpress.Xpf.Charts: a chart control showing its diagram (with its series), an XY diagram (its series side by side) and its Y axis.
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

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

    /// <summary>Shows its series side by side, each in an equal share of the width.</summary>
    public abstract class Diagram : ItemsControl
    {
        static Diagram()
        {
            var panel = new FrameworkElementFactory(typeof(UniformGrid));
            panel.SetValue(UniformGrid.RowsProperty, 1);
            ItemsPanelProperty.OverrideMetadata(typeof(Diagram), new FrameworkPropertyMetadata(new ItemsPanelTemplate(panel)));
        }

        /// <summary>The series the diagram shows (its items).</summary>
        public ItemCollection Series => Items;

        /// <summary>The largest point value of all its series, to which every bar is scaled.</summary>
        internal double MaxValue => Items.OfType<Series>().SelectMany(s => s.Points).Select(p => p.Value).DefaultIfEmpty(0).Max();

        /// <summary>Draws every series again, as a new value or series may change the scale.</summary>
        internal void RedrawSeries()
        {
            foreach (var series in Items.OfType<Series>())
                series.InvalidateVisual();
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            RedrawSeries();
        }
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
