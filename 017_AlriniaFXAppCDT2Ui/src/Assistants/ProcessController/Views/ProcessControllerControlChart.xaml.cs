/*
 * Code-behind for a WPF chart user control; its only work is loading the XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.Views
{
    public partial class ProcessControllerControlChart : UserControl
    {
        public ProcessControllerControlChart()
        {
            InitializeComponent();
        }
    }
}
