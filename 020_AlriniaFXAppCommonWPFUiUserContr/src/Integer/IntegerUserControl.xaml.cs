using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Integer
{
    /// <summary>
    /// Interaction logic for IntegerUserControl.xaml
    /// </summary>
    public partial class IntegerUserControl
    {
        //ViewModel
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", 
                typeof(IntegerViewModel), typeof(IntegerUserControl));

        public IntegerUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter casts to IntegerViewModel, so the ViewModel property must hold an integer
        /// view model of any width.
        /// </summary>
        public override BaseViewModel ViewModel
        {
            get { return (IntegerViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }
    }

    /// <summary>
    /// The width-specific controls add nothing; the range comes only from the view model assigned
    /// to ViewModel.
    /// </summary>
    public class UInt8IntegerUserControl : IntegerUserControl
    {
    }

    /// <summary>
    /// Interaction logic for IntegerUserControl.xaml
    /// </summary>
    public class Int8IntegerUserControl : IntegerUserControl
    {
    }

    /// <summary>
    /// Interaction logic for IntegerUserControl.xaml
    /// </summary>
    public class UInt16IntegerUserControl : IntegerUserControl
    {
    }
    
    /// <summary>
    /// Interaction logic for IntegerUserControl.xaml
    /// </summary>
    public class Int16IntegerUserControl : IntegerUserControl
    {
    }

    /// <summary>
    /// Interaction logic for IntegerUserControl.xaml
    /// </summary>
    public class UInt32IntegerUserControl : IntegerUserControl
    {
    }

    /// <summary>
    /// Interaction logic for IntegerUserControl.xaml
    /// </summary>
    public class Int32IntegerUserControl : IntegerUserControl
    {
    }
}
