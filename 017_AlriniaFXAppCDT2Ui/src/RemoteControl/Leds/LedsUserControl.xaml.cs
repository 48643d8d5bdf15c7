/*
 * Code-behind for the LED control; besides loading its XAML it only exposes a RepresentationType
 * dependency property that markup can set or bind.
 */
using System.Windows;
using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Leds
{
    /// <summary>
    /// Interaction logic for LedsUserControl.xaml
    /// </summary>
    public partial class LedsUserControl : UserControl
    {
        /// <summary>
        /// Registered under the name "RepresentationType", which must match the wrapper property
        /// below for XAML; Undefined applies until a value is set.
        /// </summary>
        public static readonly DependencyProperty RepresentationTypeProperty =
            DependencyProperty.Register("RepresentationType", typeof(RepresentationType), typeof(LedsUserControl), new FrameworkPropertyMetadata(RepresentationType.Undefined));

        public LedsUserControl()
        {
            InitializeComponent();
        }

        public RepresentationType RepresentationType
        {
            get => (RepresentationType)GetValue(RepresentationTypeProperty);
            set => SetValue(RepresentationTypeProperty, value);
        }
    }
}
