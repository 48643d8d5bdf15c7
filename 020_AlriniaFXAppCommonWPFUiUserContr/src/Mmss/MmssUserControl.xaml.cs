using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Mmss
{
    /// <summary>
    /// Interaction logic for MmssUserControl.xaml
    /// </summary>
    public partial class MmssUserControl
    {
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(MmssViewModel), typeof(MmssUserControl));

        public MmssUserControl()
        {
            InitializeComponent();
        }

        public override BaseViewModel ViewModel
        {
            get { return (MmssViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }
    }
}
