/*
 * Exposes a DrvCmdViewModel to the simple layout by storing it in a ViewModel dependency property
 * registered for that type; the override lets callers assign it as a BaseViewModel, while WPF
 * rejects values of any other type.
 */
using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.DrvCmd
{
    /// <summary>
    /// Interaction logic for SimpleDrvCmdUserControl.xaml
    /// </summary>
    public partial class SimpleDrvCmdUserControl : BaseUserControl
    {
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(DrvCmdViewModel), typeof(SimpleDrvCmdUserControl));

        public SimpleDrvCmdUserControl()
        {
            InitializeComponent();
        }

        public override BaseViewModel ViewModel
        {
            get => (DrvCmdViewModel) GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }
    }
}
