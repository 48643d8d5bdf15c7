using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Decimal
{
    /// <summary>
    /// Interaction logic for DecimalUserControl.xaml
    /// </summary>
    public partial class DecimalUserControl
    {
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(DecimalViewModel), typeof(DecimalUserControl));

        public DecimalUserControl()
        {
            InitializeComponent();
        }

        public override BaseViewModel ViewModel
        {
            get { return (DecimalViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }
    }
}
