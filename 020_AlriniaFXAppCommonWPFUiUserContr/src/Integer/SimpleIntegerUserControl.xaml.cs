using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Integer
{
    /// <summary>
    /// Interaction logic for SimpleIntegerUserControl.xaml
    /// </summary>
    public partial class SimpleIntegerUserControl
    {
        //ViewModel
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(IntegerViewModel), typeof(SimpleIntegerUserControl));

        /// <summary>
        /// Code-behind for the simple XAML view of an IntegerViewModel. The ViewModel dependency
        /// property accepts any concrete subclass, for example Int32ViewModel or UInt16ViewModel.
        /// </summary>
        public SimpleIntegerUserControl()
        {
            InitializeComponent();
        }

        public override BaseViewModel ViewModel
        {
            get { return (IntegerViewModel)GetValue(ViewModelProperty); }
            // The registered type is IntegerViewModel, so SetValue throws an ArgumentException for
            // other BaseViewModel types.
            set { SetValue(ViewModelProperty, value); }
        }
    }
}
