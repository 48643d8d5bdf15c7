/*
 * Code-behind for a dialog window based on CDT2WindowBase; its constructor only loads the
 * XAML-defined content.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.SnapshotTransfer
{
    /// <summary>
    ///     Interaction logic for SnapshotTransferDialog.xaml
    /// </summary>
    public partial class SnapshotTransferDialog : CDT2WindowBase
    {
        public SnapshotTransferDialog()
        {
            InitializeComponent();
        }
    }
}
