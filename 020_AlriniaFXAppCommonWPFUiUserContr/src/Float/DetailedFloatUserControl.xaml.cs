/*
 * Code-behind for the detailed XAML view of a FloatViewModel. The view model comes in through the
 * ViewModel dependency property, which the markup can bind to; until it is set, the getter returns
 * null.
 */
using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Float
{
    /// <summary>
    /// Interaction logic for DetailedFloatUserControl.xaml
    /// </summary>
    public partial class DetailedFloatUserControl
    {
        //ViewModel
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(FloatViewModel), typeof(DetailedFloatUserControl));

        public DetailedFloatUserControl()
        {
            InitializeComponent();
        }

        public override BaseViewModel ViewModel
        {
            get { return (FloatViewModel)GetValue(ViewModelProperty); }
            // WPF checks the value against the registered FloatViewModel type, so passing any
            // other BaseViewModel subclass here makes SetValue throw an ArgumentException.
            set { SetValue(ViewModelProperty, value); }
        }
    }
}
