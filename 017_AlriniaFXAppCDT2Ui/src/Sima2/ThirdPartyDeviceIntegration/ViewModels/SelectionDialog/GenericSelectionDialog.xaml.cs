/*
 * Code-behind for a selection dialog window built on CDT2WindowBase; its constructor only loads
 * the layout defined in XAML.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels.SelectionDialog
{
    /// <summary>
    /// Interaction logic for GenericSelectionDialog.xaml
    /// </summary>
    public partial class GenericSelectionDialog : CDT2WindowBase
    {
        public GenericSelectionDialog()
        {
            InitializeComponent();
        }
    }
}
