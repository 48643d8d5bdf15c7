/*
 * Holds a bit-string view model through a ViewModel dependency property, which the BaseViewModel
 * override reads and writes. No change callback is registered, so setting the property runs no
 * code in this class.
 */
using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitString
{
    /// <summary>
    /// Interaction logic for SimpleBitStringUserControl.xaml
    /// </summary>
    public partial class SimpleBitStringUserControl
    {
        /// <summary>
        /// Registering BitStringViewModel as the type makes SetValue reject other view model types.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(BitStringViewModel), typeof(SimpleBitStringUserControl));

        public SimpleBitStringUserControl()
        {
            InitializeComponent();
        }

        public override BaseViewModel ViewModel
        {
            get
            {
                return (BitStringViewModel)GetValue(ViewModelProperty);
            }
            set
            {
                SetValue(ViewModelProperty, value);
            }
        }
    }
}
