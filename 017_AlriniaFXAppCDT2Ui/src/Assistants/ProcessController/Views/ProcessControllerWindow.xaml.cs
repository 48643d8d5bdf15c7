/*
 * Code-behind for a window derived from CDT2WindowBase; its only work is loading the XAML layout
 * through InitializeComponent.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.Views
{
    public partial class ProcessControllerWindow : CDT2WindowBase
    {
        public ProcessControllerWindow()
        {
            InitializeComponent();
        }
    }
}
