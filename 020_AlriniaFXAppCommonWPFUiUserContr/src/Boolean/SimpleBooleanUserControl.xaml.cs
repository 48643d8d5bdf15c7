/*
 * Code-behind for a second Boolean editor, wired like BooleanUserControl with its own ViewModel
 * dependency property typed BooleanViewModel, but loading its own XAML layout.
 */
using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Boolean
{
    public partial class SimpleBooleanUserControl : BaseUserControl
    {
        public SimpleBooleanUserControl()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel",
            typeof(BooleanViewModel), typeof(SimpleBooleanUserControl));

        public override BaseViewModel ViewModel
        {
            get { return (BooleanViewModel) GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }
    }
}
