/*
 * Code-behind for the simple XAML view of a FloatViewModel. It exposes the view model through a
 * ViewModel dependency property so that the markup can bind to its value and bounds.
 */
using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Float
{
    /// <summary>
    /// Interaction logic for SimpleFloatUserControl.xaml
    /// </summary>
    public partial class SimpleFloatUserControl
    {
        //ViewModel
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(FloatViewModel), typeof(SimpleFloatUserControl));

        public SimpleFloatUserControl()
        {
            InitializeComponent();
        }

        public override BaseViewModel ViewModel
        {
            get { return (FloatViewModel)GetValue(ViewModelProperty); }
            // The registered type is FloatViewModel, so WPF throws an ArgumentException on
            // SetValue when given any other BaseViewModel subclass.
            set { SetValue(ViewModelProperty, value); }
        }
    }
}
