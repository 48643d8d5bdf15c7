/*
 * Binds an EnumViewModel to the detailed enumeration layout through a ViewModel dependency
 * property registered for EnumViewModel; it overrides the base control's ViewModel, and WPF
 * rejects other view model types when one is assigned.
 */
using System.Windows;
using Alrinia.FX.App.Common.WPF.Ui.UserControls;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Enumeration
{
    /// <summary>
    /// Interaction logic for DetailedEnumUserControl.xaml
    /// </summary>
    public partial class DetailedEnumUserControl : BaseUserControl
    {
        public DetailedEnumUserControl()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(EnumViewModel), typeof(DetailedEnumUserControl));

        public override BaseViewModel ViewModel
        {
            get => (EnumViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }
    }
}
