/*
 * Code-behind for a two-pane file explorer dialog. One pane is local and one is for a device, and
 * each has a folder tree, a file grid and a path box; a journal grid lists file operations. On
 * Loaded it reads the view model, subscribes to its events and calls Init, and on Closed it
 * disposes the view model. Every other handler uses that view model, so none of them work before
 * Loaded. Tree, grid and key handlers turn clicks, F2, F5, Delete and Enter into view model
 * changes or commands, and the drag handlers copy items between the two grids. The local click
 * handlers share `_clickCount` to tell a slow click, which starts a rename, from a double click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Device;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Local;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.Views
{
    /// <summary>
    /// Interaction logic for FileExplorerDialog.xaml
    /// </summary>
    public partial class FileExplorerDialog : BaseWindow
    {
        /// <summary>
        /// Assigned only in OnLoaded and disposed in OnClosed. Every handler below dereferences it
        /// without a null check.
        /// </summary>
        private FileExplorerDialogViewModel _vm;

        public FileExplorerDialog()
        {
            InitializeComponent();
            // The constructor only registers handlers. Reading the view model waits until Loaded,
            // when DataContext is read.
            Loaded += OnLoaded;
            Closed += OnClosed;
        }

        private void OnClosed(object sender, EventArgs e)
        {
            // Disposes the view model that OnLoaded took from DataContext.
            _vm.Dispose();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Reads the view model from DataContext when the window has loaded.
            _vm = DataContext as FileExplorerDialogViewModel;

            // The subscriptions are made before Init, so any journal entries or created items that
            // Init produces already reach the scroll handlers.
            _vm.FileOperationJournalItems.CollectionChanged += FileOperationJournalItemsOnCollectionChanged;
            _vm.DeviceFileSystemItemCreated += VmOnDeviceFileSystemItemCreated;
            _vm.LocalFileSystemItemCreated += VmOnLocalFileSystemItemCreated;

            _vm.Init();
        }

        private void VmOnLocalFileSystemItemCreated(object sender, FileSystemItem e)
        {
            // Scrolls the local grid so a newly created item is visible.
            TableViewLocal.ScrollIntoView(e);
        }

        private void VmOnDeviceFileSystemItemCreated(object sender, FileSystemItem e)
        {
            // Same as the local handler, but for the device grid.
            TableViewDevice.ScrollIntoView(e);
        }

        private void FileOperationJournalItemsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add is handled; removals, resets and moves cause no scrolling. When several
            // entries arrive in one notification, the grid ends up scrolled to the last of them.
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems)
                    {
                        var x = item as FileOperationJournalItem;
                        TableView1.ScrollIntoView(x);
                    }
                    break;
            }
        }

        private void TreeView_OnLocalSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The tree's new selection becomes the pane's selected folder. A selection that is not
            // a local folder makes the `as` cast yield null, which clears it. Navigation state is
            // recomputed only after the folder is set.
            _vm.LocalFileSystemViewModel.SelectedFolder = e.NewValue as FileSystemItemLocalFolder;
            _vm.LocalFileSystemViewModel.UpdateNavigationState();
        }

        private void TreeView_OnDeviceSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Device counterpart of the local tree handler: sets the selected folder, then updates
            // navigation state.
            _vm.DeviceFileSystemViewModel.SelectedFolder = e.NewValue as FileSystemItemDeviceFolder;
            _vm.DeviceFileSystemViewModel.UpdateNavigationState();
        }

        private void TableViewLocal_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            // Walks from the hit row handle to its element, then to its RowData, then to the item.
            // A double click on a file or on empty space finds no folder and does nothing.
            if (TableViewLocal.GetRowElementByRowHandle(e.HitInfo.RowHandle) is FrameworkElement element)
            {
                if (element.DataContext is RowData rowData)
                {
                    if (rowData.Row is FileSystemItem item)
                    {
                        if (item is FileSystemItemLocalFolder folderItem)
                        {
                            // A busy folder ignores the double click. Otherwise its parent is
                            // expanded, then the folder itself is expanded and marked selected.
                            if (folderItem.IsBusy)
                                return;

                            if (folderItem.Parent != null)
                                folderItem.Parent.IsExpanded = true;
                            folderItem.IsExpanded = true;
                            folderItem.IsSelected = true;
                        }
                    }
                }
            }
        }

        private void TableViewDevice_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            // Same chain as the local grid, acting on device folders.
            if (TableViewDevice.GetRowElementByRowHandle(e.HitInfo.RowHandle) is FrameworkElement element)
            {
                if (element.DataContext is RowData rowData)
                {
                    if (rowData.Row is FileSystemItem item)
                    {
                        if (item is FileSystemItemDeviceFolder folderItem)
                        {
                            if(folderItem.IsBusy)
                                return;

                            if (folderItem.Parent != null)
                                folderItem.Parent.IsExpanded = true;
                            folderItem.IsExpanded = true;
                            folderItem.IsSelected = true;
                        }
                    }
                }
            }
        }

        private void OnLocalFolderTreeKeyDown(object sender, KeyEventArgs e)
        {
            // F2 starts an in-tree rename, but only for ordinary folders whose SpecialItemType is
            // Undefined and that are not busy.
            if (e.Key == Key.F2)
            {
                if (_vm.LocalFileSystemViewModel.SelectedFolder is FileSystemItemLocalFolder item)
                {
                    if (item.SpecialItemType == SpecialItemType.Undefined)
                    {
                        if (item.IsBusy)
                            return;

                        if (item.IsInTreeEditMode == false)
                            item.IsInTreeEditMode = true;
                    }
                }
            }
            else if (e.Key == Key.F5)
            {
                // F5 refreshes the selected folder through RefreshFolderCommand, and only when the
                // command's CanExecute accepts it.
                if (_vm.LocalFileSystemViewModel.SelectedFolder is FileSystemItemLocalFolder folder)
                {
                    if (folder.IsBusy)
                        return;

                    if (_vm.LocalFileSystemViewModel.RefreshFolderCommand.CanExecute(folder))
                        _vm.LocalFileSystemViewModel.RefreshFolderCommand.Execute(folder);
                }
            }
            else if (e.Key == Key.Delete)
            {
                if (_vm.LocalFileSystemViewModel.SelectedFolder is FileSystemItemLocalFolder)
                {
                    if (_vm.LocalFileSystemViewModel.SelectedFolder is FileSystemItemLocalFolder cItem)
                    {
                        if (cItem.SpecialItemType == SpecialItemType.Undefined)
                        {
                            if (cItem.IsBusy)
                                return;

                            // Deletes only the selected folder, wrapped in a one-item list. The
                            // second argument is whether Shift is held at the moment of the key
                            // press.
                            _vm.LocalFileSystemViewModel.DeleteFileSystemItems(new List<FileSystemItem> { cItem }, KeyboardHelper.IsShiftPressed());
                        }
                    }
                }
            }
        }

        private void OnDeviceFolderTreeKeyDown(object sender, KeyEventArgs e)
        {
            // The device tree handles only F5 and Delete; it has no F2 rename.
            if (e.Key == Key.F5)
            {
                if (_vm.DeviceFileSystemViewModel.SelectedFolder is FileSystemItemDeviceFolder folder)
                {
                    if (folder.IsBusy)
                        return;

                    if (_vm.DeviceFileSystemViewModel.RefreshFolderCommand.CanExecute(folder))
                        _vm.DeviceFileSystemViewModel.RefreshFolderCommand.Execute(folder);
                }
            }
            else if (e.Key == Key.Delete)
            {
                if (_vm.DeviceFileSystemViewModel.SelectedFolder is FileSystemItemDeviceFolder)
                {
                    if (_vm.DeviceFileSystemViewModel.SelectedFolder is FileSystemItemDeviceFolder cItem)
                    {
                        if (cItem.SpecialItemType == SpecialItemType.Undefined)
                        {
                            if (cItem.IsBusy)
                                return;

                            // Same delete call as the local tree, with the device view model and
                            // the current Shift state.
                            _vm.DeviceFileSystemViewModel.DeleteFileSystemItems(new List<FileSystemItem> { cItem }, KeyboardHelper.IsShiftPressed());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the local slow-click handlers. Each mouse-down stores its ClickCount here, and
        /// after waiting the double-click time a handler starts a rename only if the value is still
        /// 1. Example: a first click writes 1 and waits; a second click inside that time writes 2,
        /// so the pending rename is skipped.
        /// </summary>
        private int _clickCount;
        private async void OnLocalFolderTreeMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Reacts only to clicks raised from a TextBlock.
            if (!(sender is TextBlock textBlock)) 
                return;

            _clickCount = e.ClickCount;

            var dc = textBlock.DataContext;
            if (dc is FileSystemItemLocalFolder folder)
            {
                // A slow click renames only an ordinary folder that is already selected and not
                // busy. A click that selects the folder does not start editing.
                if (folder.SpecialItemType == SpecialItemType.Undefined)
                {
                    if (folder.IsSelected)
                    {
                        if (folder.IsBusy)
                            return;

                        // The await returns control to the UI thread during the wait, so a
                        // following click can update `_clickCount` before the check below.
                        await System.Threading.Tasks.Task.Delay(System.Windows.Forms.SystemInformation.DoubleClickTime);

                        // Edit mode is also left alone if it was already switched on during the
                        // wait.
                        if (folder.IsInTreeEditMode == false && _clickCount == 1)
                            folder.IsInTreeEditMode = true;
                    }
                }
            }
        }

        private async void OnDeviceFolderTreeMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private async void OnLocalFilesNamePreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is TextBlock textBlock)) 
                return;

            _clickCount = e.ClickCount;

            var dc = textBlock.DataContext;
            // For a folder, the rename path needs an ordinary folder that is already the pane's
            // SelectedItem; reference equality is used, not value equality. The click is marked
            // handled before the wait, so the grid does not also process it.
            if (dc is FileSystemItemLocalFolder folder && folder.SpecialItemType == SpecialItemType.Undefined && ReferenceEquals(_vm.LocalFileSystemViewModel.SelectedItem, folder))
            {
                e.Handled = true;

                if (folder.IsBusy)
                    return;

                // Delays by the double-click time so a double click can open the folder instead of
                // starting a rename; this check reads _clickCount, which a second click during the
                // delay sets to 2.
                await System.Threading.Tasks.Task.Delay(System.Windows.Forms.SystemInformation.DoubleClickTime);

                if (folder.IsInFlatEditMode == false && _clickCount == 1)
                    folder.IsInFlatEditMode = true;
            }
            else
            {
                dc = textBlock.DataContext;
                // Files follow the same path, except that there is no busy check.
                if (dc is FileSystemItemLocalFile file && ReferenceEquals(_vm.LocalFileSystemViewModel.SelectedItem, file))
                {
                    e.Handled = true;

                    await System.Threading.Tasks.Task.Delay(System.Windows.Forms.SystemInformation.DoubleClickTime);

                    if (file.IsInFlatEditMode == false && _clickCount == 1)
                        file.IsInFlatEditMode = true;
                }
            }
        }

        private async void OnLocalFilesContainerPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is FrameworkElement frameworkElement)) 
                return;

            _clickCount = e.ClickCount;

            // A click on an item that is already being renamed in the grid ends the rename and is
            // swallowed. This check runs before any new rename can start.
            if (frameworkElement.DataContext is FileSystemItem dataContext && dataContext.IsInFlatEditMode)
            {
                dataContext.IsInFlatEditMode = false;
                e.Handled = true;
                return;
            }

            var dc = frameworkElement.DataContext;

            // From here on this repeats the name handler's slow-click logic for folders and files,
            // but is triggered from the row container.
            if (dc is FileSystemItemLocalFolder folder && folder.SpecialItemType == SpecialItemType.Undefined && ReferenceEquals(_vm.LocalFileSystemViewModel.SelectedItem, folder))
            {
                e.Handled = true;

                if (folder.IsBusy)
                    return;

                await System.Threading.Tasks.Task.Delay(System.Windows.Forms.SystemInformation.DoubleClickTime);

                if (folder.IsInFlatEditMode == false && _clickCount == 1)
                    folder.IsInFlatEditMode = true;
            }
            else
            {
                dc = frameworkElement.DataContext;
                if (dc is FileSystemItemLocalFile file && ReferenceEquals(_vm.LocalFileSystemViewModel.SelectedItem, file))
                {
                    e.Handled = true;

                    await System.Threading.Tasks.Task.Delay(System.Windows.Forms.SystemInformation.DoubleClickTime);

                    if (file.IsInFlatEditMode == false && _clickCount == 1)
                        file.IsInFlatEditMode = true;
                }
            }
        }

        private async void OnDeviceFilesNamePreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private async void OnDeviceFilesContainerPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void OnLocalFilesViewOnKeyDown(object sender, KeyEventArgs e)
        {
            // F2 in the grid renames the selected item. A file always qualifies; a folder
            // qualifies only when its SpecialItemType is Undefined. Busy items are skipped either
            // way.
            if (e.Key == Key.F2)
            {
                if (_vm.LocalFileSystemViewModel.SelectedItem != null)
                {
                    if (!(_vm.LocalFileSystemViewModel.SelectedItem is FileSystemItemLocalFolder item) || item.SpecialItemType == SpecialItemType.Undefined)
                    {
                        if (_vm.LocalFileSystemViewModel.SelectedItem.IsBusy)
                            return;

                        if (_vm.LocalFileSystemViewModel.SelectedItem.IsInFlatEditMode == false)
                            _vm.LocalFileSystemViewModel.SelectedItem.IsInFlatEditMode = true;
                    }
                }
            }
            else if (e.Key == Key.F5)
            {
                // F5 refreshes the pane's SelectedFolder, which is the folder being listed, not
                // the selected row.
                if (_vm.LocalFileSystemViewModel.SelectedFolder is FileSystemItemLocalFolder folder)
                {
                    if (folder.IsBusy)
                        return;

                    if (_vm.LocalFileSystemViewModel.RefreshFolderCommand.CanExecute(folder))
                        _vm.LocalFileSystemViewModel.RefreshFolderCommand.Execute(folder);
                }
            }
            else if (e.Key == Key.Delete)
            {
                if (_vm.LocalFileSystemViewModel.SelectedItem != null)
                {
                    // The special-type and busy checks look only at SelectedItem. The delete call,
                    // however, receives every item in SelectedItems, copied into a new list,
                    // together with the current Shift state.
                    if (!(_vm.LocalFileSystemViewModel.SelectedItem is FileSystemItemLocalFolder cItem) || cItem.SpecialItemType == SpecialItemType.Undefined)
                    {
                        if (_vm.LocalFileSystemViewModel.SelectedItem.IsBusy)
                            return;

                        _vm.LocalFileSystemViewModel.DeleteFileSystemItems
                            (_vm.LocalFileSystemViewModel.SelectedItems.ToList(),KeyboardHelper.IsShiftPressed());
                    }
                }
            }
        }

        private void OnDeviceFilesViewOnKeyDown(object sender, KeyEventArgs e)
        {
            // The device grid handles only F5 and Delete; it has no F2 rename.
            if (e.Key == Key.F5)
            {
                if (_vm.DeviceFileSystemViewModel.SelectedFolder is FileSystemItemDeviceFolder folder)
                {
                    if (folder.IsBusy)
                        return;

                    if (_vm.DeviceFileSystemViewModel.RefreshFolderCommand.CanExecute(folder))
                        _vm.DeviceFileSystemViewModel.RefreshFolderCommand.Execute(folder);
                }
            }
            else if (e.Key == Key.Delete)
            {
                if (_vm.DeviceFileSystemViewModel.SelectedItem != null)
                {
                    // Same rule as the local grid: a file always qualifies, a folder only when its
                    // type is Undefined. All of SelectedItems is then passed to the delete call.
                    if (!(_vm.DeviceFileSystemViewModel.SelectedItem is FileSystemItemDeviceFolder cItem) || cItem.SpecialItemType == SpecialItemType.Undefined)
                    {
                        if (_vm.DeviceFileSystemViewModel.SelectedItem.IsBusy)
                            return;

                        _vm.DeviceFileSystemViewModel.DeleteFileSystemItems
                            (_vm.DeviceFileSystemViewModel.SelectedItems.ToList(),KeyboardHelper.IsShiftPressed());
                    }
                }
            }
        }

        private void OnLocalTreeMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click in the local tree while the selected folder is being renamed ends the rename
            // and consumes the click.
            if (_vm.LocalFileSystemViewModel.SelectedFolder is FileSystemItemLocalFolder item)
            {
                if (item.IsInTreeEditMode)
                {
                    item.IsInTreeEditMode = false;
                    e.Handled = true;
                }
            }
        }

        private void OnDeviceTreeMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void TableViewLocal_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click on the local grid while the selected item is being renamed ends the rename
            // and consumes the click.
            if (_vm.LocalFileSystemViewModel.SelectedItem != null)
            {
                if (_vm.LocalFileSystemViewModel.SelectedItem.IsInFlatEditMode)
                {
                    _vm.LocalFileSystemViewModel.SelectedItem.IsInFlatEditMode = false;
                    e.Handled = true;
                }
            }
        }

        private void TableViewDevice_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }


        private void LocalPathOnKeyDown(object sender, KeyEventArgs e)
        {
            // Enter navigates to the typed path. Empty text is ignored and does not reach
            // NavigateCommand.
            if (e.Key == Key.Return)
            {
                var newPath = (sender as System.Windows.Controls.TextBox).Text;
                if (string.IsNullOrEmpty(newPath))
                    return;
                _vm.LocalFileSystemViewModel.NavigateCommand.Execute(newPath);
            }
        }

        private void DevicePathOnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Device counterpart: Enter navigates the device pane, and empty text is ignored.
                var newPath = (sender as System.Windows.Controls.TextBox).Text;
                if (string.IsNullOrEmpty(newPath))
                    return;
                _vm.DeviceFileSystemViewModel.NavigateCommand.Execute(newPath);
            }
        }


        private void TableViewLocal_OnStartRecordDrag(object sender, StartRecordDragEventArgs e)
        {
            // The dragged grid records are cast to FileSystemItem and collected into a list.
            var records = e.Records.Cast<FileSystemItem>().ToList();

            // The drag is refused when the device is not ready or file writing is not permitted.
            // It is also refused when any one record is a drive, removable drive, network drive,
            // the computer item, or an access-denied local folder; a single such record blocks the
            // whole drag.
            if ((!_vm.PhysicalDeviceViewModel.IsReady) 
                || !_vm.Permissions.FileExplorerCanWriteFiles
                || records.Any(x => x.SpecialItemType == SpecialItemType.Drive   //do not include drives or the computer item!
                    || x.SpecialItemType == SpecialItemType.RemovableDrive 
                    || x.SpecialItemType == SpecialItemType.NetworkDrive 
                    || x.SpecialItemType == SpecialItemType.Computer
                    || (x is FileSystemItemLocalFolder localFolder && localFolder.AccessDenied)//do not move if it's an access denied folder !
                ))
            {
                e.AllowedEffects = DragDropEffects.None;
                return;
            }

            // The list is stored under its own runtime type, List<FileSystemItem>, as the data
            // key, and only Copy is offered.
            e.Data.SetData(records.GetType(),records);
            e.AllowedEffects = DragDropEffects.Copy;
        }

        private void TableViewLocal_OnDragRecordOver(object sender, DragRecordOverEventArgs e)
        {
            // The drop marker is cleared on every pass and is set again below only for a valid
            // drop into a folder.
            TableViewLocal.DropMarkerTemplate = null;

            var record = e.TargetRecord as FileSystemItem;

            //don't allow targeting computer as target when dropped inside (and allow 'before'/'after')
            if (e.DropPosition == DropPosition.Inside && (record is FileSystemItemLocalFolder folder && folder.SpecialItemType == SpecialItemType.Computer))
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            // Dropping Inside a local folder targets that folder. Dropping Inside a local file, or
            // Before or After any row, falls back to the pane's current folder, which must exist
            // and not be busy. Any other Inside target is refused.
            var isInsideLocalFolder = e.DropPosition == DropPosition.Inside && record is FileSystemItemLocalFolder;
            if (!isInsideLocalFolder)
            {
                //if dropping inside, do not allow local file targeting.
                var isInsideLocalFile = e.DropPosition == DropPosition.Inside && record is FileSystemItemLocalFile;
                if (isInsideLocalFile || e.DropPosition != DropPosition.Inside)
                {
                    //don't allow drops, when no local folder is selected/ or current folder is busy
                    if (_vm.LocalFileSystemViewModel.SelectedFolder == null || _vm.LocalFileSystemViewModel.SelectedFolder.IsBusy)
                    {
                        e.Effects = DragDropEffects.None;
                        return;
                    }
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
            }

            var data = e.Data as DataObject;

            RecordDragDropData ddd = null;

            if (data != null) ddd = data.GetData(typeof(RecordDragDropData)) as RecordDragDropData;

            // The drop is accepted only if every dragged record is a device file or device folder.
            // Local items dragged within the local grid are therefore refused and handled.
            // Example: device files dropped Before a local row give Copy with no marker.
            if (ddd != null)
            {
                if (ddd.Records.Any(x => !(x is FileSystemItemDeviceFile || x is FileSystemItemDeviceFolder)))
                {
                    e.Effects = DragDropEffects.None;
                    e.Handled = true;
                    return;
                }

                e.Effects = DragDropEffects.Copy;

                if (e.DropPosition == DropPosition.Inside && record is FileSystemItemLocalFolder)
                {
                    // The marker template appears only for a drop Inside a local folder.
                    TableViewLocal.DropMarkerTemplate = Resources["DropMarkerTemplate"] as DataTemplate;
                }

                return;
            }
        }

        private void TableViewLocal_OnDropRecord(object sender, DropRecordEventArgs e)
        {
            var data = e.Data as DataObject;

            RecordDragDropData ddd = null;

            if (data != null) ddd = data.GetData(typeof(RecordDragDropData)) as RecordDragDropData;

            if (ddd != null)
            {
                // The copy target is the pane's CurrentPath, unless the drop was Inside a local
                // folder, in which case it is that folder's FullName.
                var targetPath = _vm.LocalFileSystemViewModel.CurrentPath;

                if (e.DropPosition == DropPosition.Inside && e.TargetRecord is FileSystemItemLocalFolder localFolder)
                {
                    targetPath = localFolder.FullName;
                }

                // Device files and device folders both go through CopyFileToLocal; records of any
                // other type are skipped. Neither call is awaited.
                foreach (var item in ddd.Records)
                {
                    if (item is FileSystemItemDeviceFile file)
                    {
                        _vm.CopyFileToLocal(file, targetPath);
                    }
                    else if (item is FileSystemItemDeviceFolder folder)
                    {
                        _vm.CopyFileToLocal(folder, targetPath);
                    }
                }
            }

            // The drop is marked handled whether or not RecordDragDropData was present.
            e.Handled = true;
        }

        private void TableViewLocal_OnCompleteRecordDragDrop(object sender, CompleteRecordDragDropEventArgs e)
        {
            // Drag completion is marked handled, so the grid does not apply its own completion
            // processing to the rows; the copy itself is left to the view model.
            e.Handled = true;
        }

        private void TableViewDevice_OnStartRecordDrag(object sender, StartRecordDragEventArgs e)
        {
            // Dragging from the device grid requires only that the device is ready. Unlike the
            // local grid, it has no permission or item-type checks.
            var records = e.Records.Cast<FileSystemItem>().ToList();

            if (!_vm.PhysicalDeviceViewModel.IsReady)
            {
                e.AllowedEffects = DragDropEffects.None;
                return;
            }

            e.Data.SetData(records.GetType(), records);
            e.AllowedEffects = DragDropEffects.Copy;
        }

        private void TableViewDevice_OnDragRecordOver(object sender, DragRecordOverEventArgs e)
        {
            TableViewDevice.DropMarkerTemplate = null;

            var record = e.TargetRecord as FileSystemItem;

            // Uses the same target rules as the local grid, without the computer-item check.
            // Inside a device folder targets that folder; Inside a device file, Before, or After
            // needs a selected device folder that is not busy.
            var isInsideDeviceFolder = e.DropPosition == DropPosition.Inside && record is FileSystemItemDeviceFolder;
            if (!isInsideDeviceFolder)
            {
                //if dropping inside, do not allow device file targeting.
                var isInsideDeviceFile = e.DropPosition == DropPosition.Inside && record is FileSystemItemDeviceFile;
                if (isInsideDeviceFile || e.DropPosition != DropPosition.Inside)
                {
                    //don't allow drops, when no device folder is selected/ or current folder is busy
                    if (_vm.DeviceFileSystemViewModel.SelectedFolder == null || _vm.DeviceFileSystemViewModel.SelectedFolder.IsBusy)
                    {
                        e.Effects = DragDropEffects.None;
                        return;
                    }
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
            }


            var data = e.Data as DataObject;
            if (data != null)
            {
                if (data.GetData(typeof(RecordDragDropData)) is RecordDragDropData ddd)
                {
                    // The drop is accepted only if every dragged record is a local file or local
                    // folder.
                    if (ddd.Records.Any(x => !(x is FileSystemItemLocalFile || x is FileSystemItemLocalFolder)))
                    {
                        e.Effects = DragDropEffects.None;
                        e.Handled = true;
                        return;
                    }


                    e.Effects = DragDropEffects.Copy;
                    if (e.DropPosition == DropPosition.Inside && record is FileSystemItemDeviceFolder deviceFolder)
                    {
                        // The marker is shown only for a drop Inside a device folder.
                        TableViewDevice.DropMarkerTemplate = Resources["DropMarkerTemplate"] as DataTemplate;
                    }
                }
            }
        }

        private async void TableViewDevice_OnDropRecord(object sender, DropRecordEventArgs e)
        {
            // Always marks the drop handled, before the first await, so the grid does not move or
            // reorder rows itself.
            e.Handled = true;

            var data = e.Data as DataObject;

            if (data != null && data.GetData(typeof(RecordDragDropData)) is RecordDragDropData ddd)
            {
                // The target is the device pane's CurrentPath, or the FullName of the device
                // folder when dropped Inside one.
                var targetPath = _vm.DeviceFileSystemViewModel.CurrentPath;

                if (e.DropPosition == DropPosition.Inside && e.TargetRecord is FileSystemItemDeviceFolder deviceFolder)
                {
                    targetPath = deviceFolder.FullName;
                }

                // Records are processed in order. File copies are started without awaiting, while
                // each folder copy is awaited before the next record is handled.
                foreach (var item in ddd.Records)
                {
                    if (item is FileSystemItemLocalFile file)
                    {
                        _vm.CopyFileToDevice(file, targetPath);
                    }
                    else if (item is FileSystemItemLocalFolder folder)
                    {
                        await _vm.CopyFolderToDevice(folder, targetPath);
                    }
                }
            }
        }

        private void TableViewDevice_OnCompleteRecordDragDrop(object sender, CompleteRecordDragDropEventArgs e)
        {
            // Completion is marked handled, as in the local grid.
            e.Handled = true;
        }
    }
}
