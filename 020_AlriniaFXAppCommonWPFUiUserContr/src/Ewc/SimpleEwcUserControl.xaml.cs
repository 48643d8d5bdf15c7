/*
 * Code-behind for a further view of EwcViewModel, storing it in a registered dependency property
 * and exposing it through the BaseUserControl override.
 */
using System.Windows;
using Alrinia.FX.App.Common.WPF.Ui;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Ewc
{
    /// <summary>
    /// Interaction logic for SimpleEwcUserControl.xaml
    /// </summary>
    public partial class SimpleEwcUserControl : BaseUserControl
    {

        public SimpleEwcUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered under the name "ViewModel" with this control as owner, so each control class
        /// keeps its own separate property.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(EwcViewModel), typeof(SimpleEwcUserControl));

        public override BaseViewModel ViewModel
        {
            get
            {
                return (EwcViewModel)GetValue(ViewModelProperty);
            }
            set
            {
                SetValue(ViewModelProperty, value);
            }
        }

    }
}
