/*
 * Code-behind for the 8-bit control; it exposes a UInt8BitViewModel as the ViewModel dependency
 * property so that XAML can bind to it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.BitControls.UInt8
{
    /// <summary>
    /// Interaction logic for UInt8UserControl.xaml
    /// </summary>
    public partial class UInt8UserControl
    {
        #region DependencyProperties

        /// <summary>
        /// Registered without metadata, so the default is null and there is no change callback.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(UInt8BitViewModel), typeof(UInt8UserControl));

        #endregion

        public UInt8UserControl()
        {
            InitializeComponent();
        }

        public UInt8BitViewModel ViewModel
        {
            get { return (UInt8BitViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }
    }
}
