/*
 * Code-behind for another view of EwcViewModel; the view model is held in a dependency property so
 * it can be bound, and is read back through the BaseViewModel override.
 */
using System.Windows;
using Alrinia.FX.App.Common.WPF.Ui;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Ewc
{
    /// <summary>
    /// Interaction logic for EwcUserControl.xaml
    /// </summary>
    public partial class EwcUserControl : BaseUserControl
    {

        public EwcUserControl()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(EwcViewModel), typeof(EwcUserControl));

        public override BaseViewModel ViewModel
        {
            get
            {
                // A null view model passes through this cast unchanged.
                return (EwcViewModel)GetValue(ViewModelProperty);
            }
            set
            {
                SetValue(ViewModelProperty, value);
            }
        }

    }
}
