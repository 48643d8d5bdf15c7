/*
 * Code-behind for a control that keeps its EwcViewModel in a dependency property and hands it out
 * through the BaseUserControl override as a BaseViewModel.
 */
using System.Windows;
using DevExpress.Xpf.Editors;
using Xceed.Wpf.Toolkit;
using Alrinia.FX.App.Common.WPF.Ui;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Ewc
{
    /// <summary>
    /// Interaction logic for DetailedEwcUserControl.xaml
    /// </summary>
    public partial class DetailedEwcUserControl : BaseUserControl
    {
        public DetailedEwcUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WPF checks assigned values against EwcViewModel, so setting another BaseViewModel
        /// subtype throws at SetValue rather than at the cast in the getter.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(EwcViewModel), typeof(DetailedEwcUserControl));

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
