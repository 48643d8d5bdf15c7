using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.SnapshotTransfer
{
    /// <summary>
    ///     Interaction logic for SnapshotTransferDialog.xaml
    /// </summary>
    public partial class SnapshotTransferDialog : CDT2WindowBase
    {
        /// <summary>
        /// Window for snapshot transfer; its layout and behavior come from its XAML.
        /// </summary>
        public SnapshotTransferDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the view model's list of selected rows, which its commands read, in step with the grid.
        /// </summary>
        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selected = ((SnapshotTransferDialogViewModel)DataContext).SelectedSnapshotsOnDevice;
            foreach (SnapshotProxy item in e.RemovedItems) selected.Remove(item);
            foreach (SnapshotProxy item in e.AddedItems) selected.Add(item);
        }
    }
}
