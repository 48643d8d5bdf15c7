/*
 * Code-behind for a simple XAML view that edits an Ipv4ViewModel. That view model is supplied
 * through the ViewModel dependency property, which the markup can bind to.
 */
using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.IPV4
{
    public partial class SimpleIpv4UserControl
    {
        //ViewModel
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel",
                typeof(Ipv4ViewModel), typeof(SimpleIpv4UserControl));

        public SimpleIpv4UserControl()
        {
            InitializeComponent();
        }

        public override BaseViewModel ViewModel
        {
            // The cast cannot fail for a stored value, because the property's registered type lets
            // SetValue accept only null or an Ipv4ViewModel.
            get { return (Ipv4ViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }
    }
}
