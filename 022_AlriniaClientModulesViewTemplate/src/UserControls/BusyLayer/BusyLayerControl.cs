/*
 * Declares two double dependency properties for a busy overlay, the indicator width and the
 * maximum text width, both defaulting to 0.0.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer
{
    /// <summary>
    ///     Interaction logic for BusyLayerControl.xaml
    /// </summary>
    public partial class BusyLayerControl : UserControl
    {
        /// <summary>
        /// The default must be written as a double, because WPF rejects a default value whose type
        /// differs from the registered property type; an int 0 would throw when the class is first
        /// used.
        /// </summary>
        public static readonly DependencyProperty IndicatorWidthProperty = DependencyProperty.Register("IndicatorWidth", typeof(double), typeof(BusyLayerControl), new PropertyMetadata(0.00));
        public static readonly DependencyProperty MaxTextWidthProperty = DependencyProperty.Register("MaxTextWidth", typeof(double), typeof(BusyLayerControl), new PropertyMetadata(0.00));

        public BusyLayerControl()
        {
            InitializeComponent();
        }

        public double IndicatorWidth
        {
            get { return (double)GetValue(IndicatorWidthProperty); }
            set { SetValue(IndicatorWidthProperty, value); }
        }

        public double MaxTextWidth
        {
            get { return (double)GetValue(MaxTextWidthProperty); }
            set { SetValue(MaxTextWidthProperty, value); }
        }
    }
}
