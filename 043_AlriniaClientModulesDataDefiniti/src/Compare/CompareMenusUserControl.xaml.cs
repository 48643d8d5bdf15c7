using System.Windows.Controls;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.Compare
{
    /// <summary>
    /// Interaction logic for CompareMenusUserControl.xaml: the current menu beside the compared one.
    /// </summary>
    public partial class CompareMenusUserControl : UserControl
    {
        public CompareMenusUserControl()
        {
            InitializeComponent();
        }
    }
}
