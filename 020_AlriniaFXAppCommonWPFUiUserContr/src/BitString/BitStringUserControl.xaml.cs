/*
 * Hosts a bit-string view model in a WPF control through a ViewModel dependency property, which
 * the BaseViewModel override reads and writes, so binding and code share one stored value. The
 * three subclasses add no members.
 */
using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitString
{
    /// <summary>
    /// Interaction logic for BitStringUserControl.xaml
    /// </summary>
    public partial class BitStringUserControl
    {
        /// <summary>
        /// Registered with BitStringViewModel as its type, so WPF rejects any other BaseViewModel
        /// passed to SetValue with an argument error.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(BitStringViewModel), typeof(BitStringUserControl));

        public BitStringUserControl()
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

    public class BitString16UserControl : BitStringUserControl
    {
    }

    public class BitString32UserControl : BitStringUserControl
    {
    }

    public class BitString64UserControl : BitStringUserControl
    {
    }
}
