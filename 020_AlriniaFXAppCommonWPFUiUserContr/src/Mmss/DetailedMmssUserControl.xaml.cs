/*
 * Code-behind for a TextEditUserControl-based view whose MmssViewModel is held in a dependency
 * property and returned through the BaseViewModel override, cast back to MmssViewModel.
 */
using System.Windows;
using DevExpress.Xpf.Editors;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Mmss
{
    /// <summary>
    /// Interaction logic for DetailedMmssUserControl.xaml
    /// </summary>
    public partial class DetailedMmssUserControl : TextEditUserControl
    {
        /// <summary>
        /// The value type is MmssViewModel, so WPF rejects other view model types when they are
        /// assigned.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(MmssViewModel), typeof(DetailedMmssUserControl));
        public DetailedMmssUserControl()
        {
            InitializeComponent();
        }
        public override BaseViewModel ViewModel
        {
            get
            {
                return (MmssViewModel)GetValue(ViewModelProperty);
            }

            set
            {
                SetValue(ViewModelProperty, value);
            }
        }
    }
}
