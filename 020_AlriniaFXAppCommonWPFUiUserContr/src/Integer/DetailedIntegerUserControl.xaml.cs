/*
 * Code-behind for the detailed XAML view of an IntegerViewModel. Because that type is abstract,
 * the ViewModel dependency property takes any of its width-specific subclasses, such as
 * Int16ViewModel or UInt8ViewModel.
 */
using System.Windows;
using Xceed.Wpf.Toolkit;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Integer
{
    /// <summary>
    /// Interaction logic for DetailedIntegerUserControl.xaml
    /// </summary>
    public partial class DetailedIntegerUserControl
    {
        //ViewModel
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(IntegerViewModel), typeof(DetailedIntegerUserControl));

        public DetailedIntegerUserControl()
        {
            InitializeComponent();
        }

        public override BaseViewModel ViewModel
        {
            get { return (IntegerViewModel)GetValue(ViewModelProperty); }
            // SetValue throws an ArgumentException for anything that is neither null nor an
            // IntegerViewModel, since the property is registered with that type.
            set { SetValue(ViewModelProperty, value); }
        }
    }
}
