/*
 * Code-behind for a WPF Boolean editor: it loads its XAML and keeps its view model in a ViewModel
 * dependency property typed BooleanViewModel, so that bindings and the factory can assign it.
 */
using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Boolean
{
    public partial class BooleanUserControl : BaseUserControl
    {
        public BooleanUserControl()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel",
            typeof(BooleanViewModel), typeof(BooleanUserControl));

        public override BaseViewModel ViewModel
        {
            get => (BooleanViewModel) GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }
    }
}
