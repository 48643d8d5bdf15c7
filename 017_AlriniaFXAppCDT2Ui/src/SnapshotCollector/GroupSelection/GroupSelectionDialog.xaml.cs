/*
 * Code-behind that copies the tree's selection into the view model, because WPF's
 * TreeView.SelectedItem is read-only and cannot be bound two-way.
 */
using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotCollector.GroupSelection
{
    public partial class GroupSelectionDialog : CDT2WindowBase
    {
        public GroupSelectionDialog()
        {
            InitializeComponent();
        }

        private void TreeView_OnSelectedItemChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<object> e)
        {
            // Selection changes are ignored while the DataContext is not the expected view model.
            if (!(this.DataContext is GroupSelectionDialogViewModel viewModel)) { return; }
            
            // An item that is not a group wrapper becomes null, which clears the selection.
            viewModel.SelectedItem = e.NewValue as GroupWrapperViewModel;
        }
    }
}
