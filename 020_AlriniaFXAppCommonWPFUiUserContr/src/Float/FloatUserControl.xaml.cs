/*
 * Code-behind for a XAML view bound to a FloatViewModel, which callers supply through the
 * ViewModel dependency property. Until that property is set, the getter returns null.
 */
using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Float
{
    public partial class FloatUserControl
    {
        //ViewModel
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(FloatViewModel), typeof(FloatUserControl));

        public FloatUserControl()
        {
            InitializeComponent();
        }

        public override BaseViewModel ViewModel
        {
            get { return (FloatViewModel)GetValue(ViewModelProperty); }
            // Because the property is registered with FloatViewModel as its type, SetValue accepts
            // only a FloatViewModel or null and rejects other BaseViewModel types.
            set { SetValue(ViewModelProperty, value); }
        }
    }
}
