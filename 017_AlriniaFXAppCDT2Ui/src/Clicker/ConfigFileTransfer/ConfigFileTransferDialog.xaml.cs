using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.ConfigFileTransfer
{
    /// <summary>
    /// Interaktionslogik für ConfigFileTransferDialog.xaml
    /// </summary>
    public partial class ConfigFileTransferDialog : CDT2WindowBase
    {
        /// <summary>
        /// Window shell only; behaviour lives in the view model.
        /// </summary>
        public ConfigFileTransferDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the view model's list of selected rows, which its commands read, in step with the grid.
        /// </summary>
        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selected = ((ConfigFileTransferDialogViewModel)DataContext).SelectedConfigFilesOnDevice;
            foreach (ConfigFileProxy item in e.RemovedItems) selected.Remove(item);
            foreach (ConfigFileProxy item in e.AddedItems) selected.Add(item);
        }
    }
}
