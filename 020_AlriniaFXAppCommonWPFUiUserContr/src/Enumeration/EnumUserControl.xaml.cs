/*
 * Code-behind for a control whose view model lives in a dependency property typed to
 * EnumViewModel, so it can be bound in XAML while the overridden BaseUserControl property still
 * exposes it as a BaseViewModel, cast back on read.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Enumeration
{
    /// <summary>
    /// Interaction logic for EnumUserControl.xaml
    /// </summary>
    public partial class EnumUserControl : BaseUserControl
    {
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(EnumViewModel), typeof(EnumUserControl));

        public EnumUserControl()
        {
            InitializeComponent();
        }

        public override BaseViewModel ViewModel
        {
            get
            {
                return (EnumViewModel)GetValue(ViewModelProperty);
            }
            set
            {
                SetValue(ViewModelProperty, value);
            }
        }
    }
}
