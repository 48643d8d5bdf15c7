using System.Windows;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.String
{
    /// <summary>
    /// Interaction logic for StringUserControl.xaml
    /// </summary>
    public partial class StringUserControl
    {
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(StringViewModel), typeof(StringUserControl));

        public StringUserControl()
        {
            InitializeComponent();
        }

        public override BaseViewModel ViewModel
        {
            get { return (StringViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }
    }

    /// <summary>
    /// Length-specific controls add nothing; the length comes from the view model.
    /// </summary>
    public class StringS10UserControl : StringUserControl
    {
    }

    public class StringS20UserControl : StringUserControl
    {
    }

    public class StringS30UserControl : StringUserControl
    {
    }

    public class StringS40UserControl : StringUserControl
    {
    }
}
