/*
 * Runs a file explorer dialog that copies files and folders between the local disk and a connected
 * device, with a local view model, a device view model and a shared FileOperationsQueueWorker.
 * Copy commands and drag and drop check names, path lengths and sizes, ask before overwriting or
 * merging, and then put the copy jobs on the worker's queue. The worker's events feed a
 * newest-first journal, a busy flag and in-place updates of the device tree, and its created-item
 * events are passed on on the captured dispatcher. Favourite folders and the last selected local
 * folder are kept in the user settings. The object should be built on the UI thread, then Init is
 * called, and Dispose ends its use.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using SoftwareTexts = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Account.Models;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Device;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Local;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.Queue;
using Alrinia.FX.App.Common.Ui.Window.Base;
using DevExpress.Xpf.Core;
using DynamicData;
using GalaSoft.MvvmLight.CommandWpf;
using GongSolutions.Wpf.DragDrop;
using Application = System.Windows.Application;
using Brushes = System.Windows.Media.Brushes;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxResult = System.Windows.MessageBoxResult;
using Path = System.IO.Path;
using DirectoryInfo = System.IO.DirectoryInfo;
using Regex = System.Text.RegularExpressions.Regex;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.ViewModels
{
    /// <summary>
    /// Acts as the window's view model and also as the drag source and drop target for both file
    /// trees, so drag and drop and the copy buttons run through the same copy methods.
    /// </summary>
    public class FileExplorerDialogViewModel : BaseWindowViewModel, IDragSource, IDropTarget
    {
        private readonly CDT2Settings _settings;
        private readonly FileOperationsQueueWorker _fileOperationsQueueWorker;
        /// <summary>
        /// Highlight brush that DragOver paints on a tree item that would accept the drop. It is
        /// built once in the constructor from the application's theme colour.
        /// </summary>
        private readonly SolidColorBrush _targetBackgroundBrush;
        /// <summary>
        /// Dispatcher of the thread that ran the constructor. Worker callbacks and deferred UI work
        /// are posted here so that they touch the bound collections on that thread.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// A device file extension must be exactly three ASCII letters, digits, underscores or
        /// hyphens. For example "txt" matches, while "jpeg" and "t.x" do not.
        /// </summary>
        private const string ALLOWED_DEVICE_FILENAME_EXTENSION_CHARACTERS_REG_EX = "^[a-zA-Z0-9_-]{3}$";
        /// <summary>
        /// Name rule for devices without the extended file system: one to eight ASCII letters,
        /// digits, underscores or hyphens. For example "SETUP_01" matches, while "My Docs" (space)
        /// and "MEASUREMENTS" (twelve characters) do not.
        /// </summary>
        private const string ALLOWED_DEVICE_FILE_SYSTEM_ITEM_CHARACTERS_REG_EX = "^[a-zA-Z0-9_-]{1,8}$";
        /// <summary>
        /// Name rule for devices with the extended file system: the same character set, but one to
        /// 256 characters long. Dots are never allowed, so a file name is checked without its
        /// extension.
        /// </summary>
        private const string ALLOWED_DEVICE_FILE_SYSTEM_ITEM_CHARACTERS_EXTENDED_FS_REG_EX = "^[a-zA-Z0-9_-]{1,256}$";
        /// <summary>
        /// Limit for the whole combined device target path, in characters. It is checked in both
        /// CopyFolderToDevice and CopyFileToDevice before any name rule.
        /// </summary>
        public const int MAX_FILE_SYSTEM_PATH_LENGTH = 256;
        /// <summary>
        /// Backing field for OperationsInProgress. It is set only by the worker's Started and
        /// Completed events.
        /// </summary>
        private bool _operationsInProgress;
        public DeviceFileSystemViewModel DeviceFileSystemViewModel { get; }
        public LocalFileSystemViewModel LocalFileSystemViewModel { get; }
        public ObservableCollection<FileOperationJournalItem> FileOperationJournalItems { get; }
        /// <summary>
        /// Raised on the UI dispatcher with the view item that matches a path the worker or
        /// CopyFolderToLocal reports as newly created locally. It is raised only when that item is
        /// found in the currently selected local folder.
        /// </summary>
        public event EventHandler<FileSystemItem>? LocalFileSystemItemCreated;
        public event EventHandler<FileSystemItem>? DeviceFileSystemItemCreated;
        /// <summary>
        /// Favourites shown in the dialog. The FullName of each entry is written back to the
        /// settings after every add or remove.
        /// </summary>
        public ObservableCollection<FavoriteFolder> FavoriteFolders { get; }
        public RelayCommand CopyToDeviceCommand { get; }
        public RelayCommand CopyToLocalCommand { get; }
        public RelayCommand<FileOperationJournalItem> DeleteOperationCommand { get; }
        public RelayCommand RemoveAllWaitingOrCompletedItemsFromQueueCommand { get; }
        public RelayCommand<FavoriteFolder> RemoveFavoriteFolderCommand { get; }
        public RelayCommand<FavoriteFolder> NavigateToFavoriteCommand { get; }
        public RelayCommand AddCurrentFolderToFavoritesCommand { get; }

        /// <summary>
        /// Constructor for the designer only. Outside design mode it throws at once, so runtime
        /// code must use the full constructor.
        /// </summary>
        public FileExplorerDialogViewModel()
        {
            if (!IsInDesignModeStatic)
            {
                throw new InvalidOperationException("this constructor is for design time purposes only");
            }
        }
        /// <summary>
        /// Wires the worker's events before the device view model is built, because the device view
        /// model gets the same worker instance. The object captures the current dispatcher, so it
        /// must be built on the UI thread.
        /// </summary>
        public FileExplorerDialogViewModel(PhysicalDeviceViewModel physicalDeviceViewModel, CDT2Settings settings, Permissions permissions)
        {
            _settings = settings;
            _dispatcher = Dispatcher.CurrentDispatcher;
            PhysicalDeviceViewModel = physicalDeviceViewModel;
            Permissions = permissions;
            PhysicalDeviceViewModel.PropertyChanged += PhysicalDeviceViewModelOnPropertyChanged;
            FileOperationJournalItems = new ObservableCollection<FileOperationJournalItem>();
            FavoriteFolders = new ObservableCollection<FavoriteFolder>();
            // There is one queue worker per dialog, built on the device's service. All copies,
            // directory creations and deletions from this dialog go through it.
            _fileOperationsQueueWorker = new FileOperationsQueueWorker(physicalDeviceViewModel.RenlanixService);
            _fileOperationsQueueWorker.FileOperationEnqueued += FileOperationsQueueWorkerOnFileOperationEnqueued;
            _fileOperationsQueueWorker.Started += FileOperationsQueueWorkerOnStarted;
            _fileOperationsQueueWorker.Completed += FileOperationsQueueWorkerOnCompleted;
            _fileOperationsQueueWorker.DeviceFolderCreated += FileOperationsQueueWorkerOnDeviceFolderCreated;
            _fileOperationsQueueWorker.DeviceFileCreated += FileOperationsQueueWorkerOnDeviceFileCreated;
            _fileOperationsQueueWorker.LocalFileSystemItemCreated += FileOperationsQueueWorkerLocalFileSystemItemCreated;
            _fileOperationsQueueWorker.DeviceFileSystemItemCreated += FileOperationsQueueWorkerDeviceFileSystemItemCreated;
            DeviceFileSystemViewModel = new DeviceFileSystemViewModel(physicalDeviceViewModel, _fileOperationsQueueWorker);
            LocalFileSystemViewModel = new LocalFileSystemViewModel();

            this.CopyToDeviceCommand = new RelayCommand(CopyToDevice, CanExecuteCopyToDevice);
            this.CopyToLocalCommand = new RelayCommand(CopyToLocal, CanExecuteCopyToLocal);
            this.RemoveAllWaitingOrCompletedItemsFromQueueCommand = new RelayCommand(RemoveAllWaitingOrCompletedItemsFromQueue);
            // Journal entries still running cannot be deleted. Only waiting, finished or failed
            // entries pass this check, which matches the filter in
            // RemoveAllWaitingOrCompletedItemsFromQueue.
            this.DeleteOperationCommand = new RelayCommand<FileOperationJournalItem>(DeleteOperation, o => o != null && o.CurrentState != FileOperationState.InProgress);
            this.RemoveFavoriteFolderCommand = new RelayCommand<FavoriteFolder>(RemoveFavoriteFolder, o => o != null);
            this.NavigateToFavoriteCommand = new RelayCommand<FavoriteFolder>(NavigateToFavorite, o => o != null);
            this.AddCurrentFolderToFavoritesCommand = new RelayCommand(AddCurrentFolderToFavorites);

            // The theme resource "Primary500" must exist and hold a Color, or this unboxing cast
            // throws and the dialog cannot be built.
            Color color = (Color)Application.Current.Resources["Primary500"];
            _targetBackgroundBrush = new SolidColorBrush(color) { Opacity = 0.3 };
            LoadFolderFavorites();
        }

        /// <summary>
        /// Rebuilds FavoriteFolders from the stored paths without saving. Stored duplicates are
        /// loaded as they are.
        /// </summary>
        private void LoadFolderFavorites()
        {
            if (_settings.UserSettings.FileExplorerFavoritePaths != null && _settings.UserSettings.FileExplorerFavoritePaths.Any())
            {
                foreach (string favoritePath in _settings.UserSettings.FileExplorerFavoritePaths)
                {
                    AddToFolderFavorites(favoritePath);
                }
            }
        }
        /// <summary>
        /// Replaces the whole stored list with the current favourites, in display order, and writes
        /// the settings at once.
        /// </summary>
        private void SaveFolderFavorites()
        {
            _settings.UserSettings.FileExplorerFavoritePaths = FavoriteFolders.Select(x => x.FullName).ToList();
            _settings.Save();
        }

        /// <summary>
        /// The display name is the last part of the path, so "C:\Data\Projects" shows as
        /// "Projects". If DirectoryInfo rejects the path, for example an empty or malformed string,
        /// the full path string is shown instead.
        /// </summary>
        private void AddToFolderFavorites(string path)
        {
            FavoriteFolder folderItem = new FavoriteFolder { FullName = path };

            try
            {
                folderItem.FolderName = new DirectoryInfo(path).Name;
            }
            catch (Exception)
            {
                folderItem.FolderName = path;
            }

            FavoriteFolders.Add(folderItem);
        }

        /// <summary>
        /// Adds the selected local folder once and saves it. The duplicate check is an exact,
        /// case-sensitive string comparison, so "C:\data" and "C:\Data" would both be added.
        /// </summary>
        private void AddCurrentFolderToFavorites()
        {
            if (LocalFileSystemViewModel.SelectedFolder == null)
            {
                return;
            }

            if (FavoriteFolders.Any(x => x.FullName == LocalFileSystemViewModel.SelectedFolder.FullName))
            {
                return;
            }

            AddToFolderFavorites(LocalFileSystemViewModel.SelectedFolder.FullName);
            SaveFolderFavorites();
        }

        /// <summary>
        /// Navigates only to a favourite that exists as a directory, or whose FullName equals that
        /// of the first top-level local folder entry. Otherwise the click does nothing and the
        /// favourite stays in the list.
        /// </summary>
        private void NavigateToFavorite(FavoriteFolder favoriteFolder)
        {
            if (!string.IsNullOrEmpty(favoriteFolder.FullName) && Directory.Exists(favoriteFolder.FullName))
            {
                LocalFileSystemViewModel.NavigateCommand.Execute(favoriteFolder.FullName);
                return;
            }

            if (favoriteFolder.FullName == LocalFileSystemViewModel.Folders.FirstOrDefault()?.FullName)
            {
                LocalFileSystemViewModel.NavigateCommand.Execute(favoriteFolder.FullName);
            }
        }

        /// <summary>
        /// Removing a favourite is saved to settings right away.
        /// </summary>
        private void RemoveFavoriteFolder(FavoriteFolder favoriteFolder)
        {
            FavoriteFolders.Remove(favoriteFolder);
            SaveFolderFavorites();
        }
        /// <summary>
        /// Handles the worker's report of a new device item by path. The lookup is posted to the
        /// dispatcher so it reads the selected folder's contents on the UI thread.
        /// </summary>
        private void FileOperationsQueueWorkerDeviceFileSystemItemCreated(object sender, string e)
        {
            _dispatcher.BeginInvoke(new Action(() =>
            {
                // Folders are searched first, then files. If the user has moved away from the
                // parent folder, neither is found and no event is raised.
                FileSystemItemDeviceFolder folder = DeviceFileSystemViewModel.SelectedFolder?.FilesAndFolders
                    .Where(x => x is FileSystemItemDeviceFolder)
                    .Cast<FileSystemItemDeviceFolder>()
                    .FirstOrDefault(x => x.FullName == e);
                if (folder != null)
                {
                    InvokeDeviceFileSystemItemCreated(folder);
                    return;
                }

                FileSystemItemDeviceFile file = DeviceFileSystemViewModel.SelectedFolder?.FilesAndFolders
                    .Where(x => x is FileSystemItemDeviceFile)
                    .Cast<FileSystemItemDeviceFile>()
                    .FirstOrDefault(x => x.FullName == e);
                if (file != null)
                {
                    InvokeDeviceFileSystemItemCreated(file);
                }
            }));
        }

        /// <summary>
        /// Local counterpart of the device handler above, with the same rules: UI-thread lookup,
        /// folders before files, and nothing raised when the path is not in the selected folder.
        /// </summary>
        private void FileOperationsQueueWorkerLocalFileSystemItemCreated(object sender, string e)
        {
            _dispatcher.BeginInvoke(new Action(() =>
            {
                FileSystemItemLocalFolder folder = LocalFileSystemViewModel.SelectedFolder?.FilesAndFolders
                    .Where(x => x is FileSystemItemLocalFolder)
                    .Cast<FileSystemItemLocalFolder>()
                    .FirstOrDefault(x => x.FullName == e);
                if (folder != null)
                {
                    InvokeLocalFileSystemItemCreated(folder);
                    return;
                }

                FileSystemItemLocalFile file = LocalFileSystemViewModel.SelectedFolder?.FilesAndFolders
                    .Where(x => x is FileSystemItemLocalFile)
                    .Cast<FileSystemItemLocalFile>()
                    .FirstOrDefault(x => x.FullName == e);
                if (file != null)
                {
                    InvokeLocalFileSystemItemCreated(file);
                }
            }));
        }
        /// <summary>
        /// Clears every journal entry that is not in progress and deletes its queue item too, so
        /// waiting jobs are cancelled, not just hidden.
        /// </summary>
        private void RemoveAllWaitingOrCompletedItemsFromQueue()
        {
            // ToList takes a snapshot first, because removing items from the ObservableCollection
            // while enumerating it directly would throw.
            foreach (FileOperationJournalItem item in FileOperationJournalItems.Where(x => x.CurrentState != FileOperationState.InProgress).ToList())
            {
                item.OperationQueueItem.Delete();
                FileOperationJournalItems.Remove(item);
            }
        }
        /// <summary>
        /// Places the new or overwritten device file at the same position it has in the device's
        /// ordered directory listing, so the view keeps the device's order without a full reload.
        /// </summary>
        private async void FileOperationsQueueWorkerOnDeviceFileCreated(object sender, NewDeviceFileInfo e)
        {
            // Single throws if the listing has no entry with the new name or has more than one.
            DirectoryObjectInfo newItem = e.OrderedDirInfo.Single(x => x.Name == e.NewFileName);
            int index = e.OrderedDirInfo.IndexOf(newItem);
            FileSystemItemDeviceFolder deviceFolder = await DeviceFileSystemViewModel.GetFolder(e.ParentDeviceFolderPath);
            FileSystemItemDeviceFile file = FileOperationsQueueWorker.CreateFileSystemItemDeviceFile(deviceFolder, newItem);
            // An item with the same name is already shown when an existing file was overwritten.
            // In that case it is swapped for the fresh item instead of being added twice.
            TreeViewItemBase? presentItem = deviceFolder.FilesAndFolders.SingleOrDefault(x => x.Name == file.Name);
            if (presentItem != null)
            {
                deviceFolder.FilesAndFolders.Replace(presentItem, file);
            }
            else
            {
                // Inserting at the listing index only keeps the device order if FilesAndFolders
                // already mirrors the listing up to that point.
                deviceFolder.FilesAndFolders.Insert(index, file);
            }
        }

        /// <summary>
        /// Adds a new device folder at its listing index both to the tree children and to the
        /// content list of the parent, so the folder tree and the file pane stay the same.
        /// </summary>
        private async void FileOperationsQueueWorkerOnDeviceFolderCreated(object sender, NewDeviceFolderInfo e)
        {
            DirectoryObjectInfo newItem = e.OrderedDirInfo.Single(x => x.Name == e.NewFolderName);
            int index = e.OrderedDirInfo.IndexOf(newItem);
            FileSystemItemDeviceFolder parentDeviceFolder = await DeviceFileSystemViewModel.GetFolder(e.ParentDeviceFolderPath);
            FileSystemItemDeviceFolder folder = FileOperationsQueueWorker.CreateFileSystemItemDeviceFolder(_fileOperationsQueueWorker, parentDeviceFolder, newItem);
            parentDeviceFolder.Children.Insert(index, folder);
            parentDeviceFolder.FilesAndFolders.Insert(index, folder);
        }
        /// <summary>
        /// When the device reports it is no longer connected, every queued item is discarded, since
        /// none of them could reach the device.
        /// </summary>
        private void PhysicalDeviceViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PhysicalDeviceViewModel.IsConnected) && !PhysicalDeviceViewModel.IsConnected)
            {
                _fileOperationsQueueWorker.DiscardAllItems();
            }
        }
        /// <summary>
        /// Cancels or removes one queue item and drops its journal row. The command's CanExecute
        /// keeps running items out.
        /// </summary>
        private void DeleteOperation(FileOperationJournalItem item)
        {
            item.OperationQueueItem.Delete();
            FileOperationJournalItems.Remove(item);
        }
        /// <summary>
        /// Passes the loaded window to the device view model. The message boxes here also use View
        /// as their owner, so it must be set before any copy is started.
        /// </summary>
        protected override void OnViewLoaded()
        {
            DeviceFileSystemViewModel.View = View;
        }

        /// <summary>
        /// Completed and Started only switch OperationsInProgress. Journal rows track the state of
        /// each job.
        /// </summary>
        private void FileOperationsQueueWorkerOnCompleted(object sender, EventArgs e)
        {
            OperationsInProgress = false;
        }

        private void FileOperationsQueueWorkerOnStarted(object sender, EventArgs e)
        {
            OperationsInProgress = true;
        }

        private void FileOperationsQueueWorkerOnFileOperationEnqueued(object sender, FileOperationQueueItem e)
        {
            // Newest jobs are placed at the top of the journal. Each entry is tagged with the
            // current device's product type when it is queued.
            FileOperationJournalItems.Insert(0, new FileOperationJournalItem(e) { ProductType = PhysicalDeviceViewModel.ProductType });
        }
        /// <summary>
        /// Copying to the device needs a ready device, the write permission, at least one selected
        /// local item that is not a special entry (its SpecialItemType is Undefined), and a
        /// selected device folder.
        /// </summary>
        private bool CanExecuteCopyToDevice()
        {
            if (PhysicalDeviceViewModel.IsReady && Permissions.FileExplorerCanWriteFiles)
            {
                if (LocalFileSystemViewModel.SelectedItems.Any(x => x.SpecialItemType == SpecialItemType.Undefined))
                {
                    return DeviceFileSystemViewModel.SelectedFolder is not null;
                }
            }

            return false;
        }

        /// <summary>
        /// Copying to the local disk needs a ready device, some selected device items and a
        /// selected local target that is a real folder: not the Computer entry and not access
        /// denied.
        /// </summary>
        private bool CanExecuteCopyToLocal()
        {
            if (PhysicalDeviceViewModel.IsReady && DeviceFileSystemViewModel.SelectedItems.Any())
            {
                FileSystemItemLocalFolder? fileSystemItemLocalFolder = LocalFileSystemViewModel.SelectedFolder as FileSystemItemLocalFolder;
                return fileSystemItemLocalFolder is not null && fileSystemItemLocalFolder.SpecialItemType != SpecialItemType.Computer && !fileSystemItemLocalFolder.AccessDenied;
            }

            return false;
        }
        /// <summary>
        /// Copies each selected device item into the selected local folder. Files are queued
        /// directly, and folders are created locally and walked recursively.
        /// </summary>
        private void CopyToLocal()
        {
            if (LocalFileSystemViewModel.SelectedFolder is not FileSystemItemLocalFolder localFolder)
            {
                throw new InvalidOperationException("no FileSystemItemLocalFolder");
            }

            // The selection is taken as a list first so the loop works on a fixed set, even if the
            // selection changes while confirmation dialogs are open.
            List<FileSystemItem> selectedItems = DeviceFileSystemViewModel.SelectedItems.ToList();
            foreach (FileSystemItem fileSystemItem in selectedItems)
            {
                if (fileSystemItem.FileSystemItemType == FileSystemItemType.File)
                {
                    CopyFileToLocal(fileSystemItem, localFolder.FullName);
                }
                else if (fileSystemItem.FileSystemItemType == FileSystemItemType.Folder)
                {
                    CopyFolderToLocal(fileSystemItem as FileSystemItemDeviceFolder ?? throw new InvalidOperationException("fileSystemItem is not of type FileSystemItemDeviceFolder"), localFolder.FullName);
                }
            }
        }

        /// <summary>
        /// Queues one device-to-local copy to parentLocalFolderPath under the same name, passing
        /// the device's Modified time on to the worker.
        /// </summary>
        public void CopyFileToLocal(FileSystemItem fileSystemItem, string parentLocalFolderPath)
        {
            string fileName;
            fileName = fileSystemItem.Name;

            string targetPath = Path.Combine(parentLocalFolderPath, fileName);

            // An existing local file is overwritten only after an explicit Yes. The dialog
            // defaults to No, and closing it or answering No skips this file alone.
            if (File.Exists(targetPath) && MessageBoxEx.ShowQuestion(View, SoftwareTexts.SoftwareTexts.T_FileExplorer_FileAlreadyExistsOverwrite.Replace("$FILENAME$", fileName), SoftwareTexts.SoftwareTexts.AppFileAlreadyExistsTitle, MessageBoxResult.No, MessageBoxImage.Warning, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }

            _fileOperationsQueueWorker.CopyFileToLocal(fileSystemItem.FullName, targetPath, fileSystemItem.Modified);
        }

        /// <summary>
        /// Creates the local folder directly on disk rather than through the queue, then queues
        /// each contained file and recurses into subfolders depth-first. Only the entries already
        /// loaded in the device folder's FilesAndFolders are copied.
        /// </summary>
        public void CopyFolderToLocal(FileSystemItemDeviceFolder fileSystemItemDeviceFolder, string parentLocalFolderPath)
        {
            if (fileSystemItemDeviceFolder is null)
            {
                throw new ArgumentNullException(nameof(fileSystemItemDeviceFolder));
            }

            string targetPath = Path.Combine(parentLocalFolderPath, fileSystemItemDeviceFolder.Name);

            // A missing folder is created and stamped with the device folder's time. An existing
            // folder needs a Yes before its contents are merged into it.
            if (!Directory.Exists(targetPath))
            {
                try
                {
                    Directory.CreateDirectory(targetPath);
                    Directory.SetLastWriteTime(targetPath, fileSystemItemDeviceFolder.Modified);
                    // Posted at ContextIdle so the local view has time to show the new directory
                    // before it is looked up by path. If it is not in the selected folder, no
                    // event is raised.
                    _dispatcher.BeginInvoke(new Action(() =>
                    {
                        FileSystemItemLocalFolder? fileSystemItem = LocalFileSystemViewModel.SelectedFolder.FilesAndFolders
                            .Where(x => x is FileSystemItemLocalFolder)
                            .Cast<FileSystemItemLocalFolder>()
                            .FirstOrDefault(x => x.FullName == targetPath);
                        if (fileSystemItem != null)
                        {
                            InvokeLocalFileSystemItemCreated(fileSystemItem);
                        }
                    }), DispatcherPriority.ContextIdle);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.ShowError(View,
                        SoftwareTexts.SoftwareTexts.T_FileExplorer_CreatingDirectoryFailed.Replace("\\n", Environment.NewLine).Replace("$FOLDERPATH$", targetPath) + ex.Message);
                }
            }
            else if (MessageBoxEx.ShowQuestion(View, SoftwareTexts.SoftwareTexts.T_FileExplorer_FolderAlreadyExistsOverwrite.Replace("$FOLDERNAME$", fileSystemItemDeviceFolder.Name), SoftwareTexts.SoftwareTexts.T_FileExplorer_IntegrateElementsTitle, MessageBoxResult.No, MessageBoxImage.Warning, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }

            // Device files here are queued one by one with their own overwrite prompts, so a merge
            // can still skip single files.
            foreach (TreeViewItemBase item in fileSystemItemDeviceFolder.FilesAndFolders)
            {
                if (item is FileSystemItemDeviceFile deviceFile)
                {
                    CopyFileToLocal(deviceFile, targetPath);
                }
                else if (item is FileSystemItemDeviceFolder deviceFolder)
                {
                    CopyFolderToLocal(deviceFolder, targetPath);
                }
            }
        }

        /// <summary>
        /// The async void wrapper lets the RelayCommand start the awaitable copy.
        /// </summary>
        private async void CopyToDevice()
        {
            await CopyToDeviceAsync();
        }
        /// <summary>
        /// Checks the target is a device folder, then handles the snapshot of the local selection
        /// in order. Each folder is awaited so its contents are loaded and queued before the next
        /// item.
        /// </summary>
        private async Task CopyToDeviceAsync()
        {
            FileSystemItemFolder selectedFolder = DeviceFileSystemViewModel.SelectedFolder;
            if (selectedFolder is not FileSystemItemDeviceFolder folder)
            {
                throw new InvalidOperationException("no FileSystemItemDeviceFolder");
            }

            List<FileSystemItem> selectedItems = LocalFileSystemViewModel.SelectedItems.ToList();

            foreach (FileSystemItem fileSystemItem in selectedItems)
            {
                if (fileSystemItem.FileSystemItemType == FileSystemItemType.File)
                {
                    CopyFileToDevice(fileSystemItem as FileSystemItemLocalFile ?? throw new InvalidOperationException("fileSystemItem is not of type FileSystemItemLocalFile"), folder.FullName);
                }
                else if (fileSystemItem.FileSystemItemType == FileSystemItemType.Folder)
                {
                    await CopyFolderToDevice(fileSystemItem as FileSystemItemLocalFolder ?? throw new InvalidOperationException("fileSystemItem is not of type FileSystemItemLocalFolder"), folder.FullName);
                }
            }
        }

        /// <summary>
        /// Recursively mirrors a local folder onto the device under an upper-case name. The folder
        /// is refused with a message, and none of its contents are copied, if the combined path is
        /// too long or the name breaks the active name rule.
        /// </summary>
        public async Task CopyFolderToDevice([NotNull] FileSystemItemLocalFolder fileSystemItemLocalFolder, string parentDeviceFolderPath)
        {
            if (fileSystemItemLocalFolder is null)
            {
                throw new ArgumentNullException(nameof(fileSystemItemLocalFolder));
            }

            // Device names are stored in upper case. For example, "Setup" under "\DATA" becomes
            // the target "\DATA\SETUP".
            string deviceFolderName = fileSystemItemLocalFolder.Name.ToUpperInvariant();
            string targetPath = Path.Combine(parentDeviceFolderPath, deviceFolderName);

            // The check is on the full combined path, so a short name can still fail under a deep
            // parent.
            if (targetPath.Length > MAX_FILE_SYSTEM_PATH_LENGTH)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.SoftwareTexts.T_FileExplorer_ErrorTotalPathLengthExceedsAllowedPathLength.Replace("$FILEFOLDER$", deviceFolderName));
                return;
            }

            // The name rule depends on the device. Extended file systems allow 1 to 256
            // characters, others 1 to 8, both over [a-zA-Z0-9_-]. A name such as "Measurements"
            // passes only the extended rule.
            if (PhysicalDeviceViewModel.RenlanixDeviceInfoService.IsExtendedFileSystemSupported)
            {
                if (!Regex.IsMatch(fileSystemItemLocalFolder.Name, ALLOWED_DEVICE_FILE_SYSTEM_ITEM_CHARACTERS_EXTENDED_FS_REG_EX))
                {
                    MessageBoxEx.ShowError(View, SoftwareTexts.SoftwareTexts.ALLOWED_DEVICE_FILE_SYSTEM_ITEM_CHARACTERS_REG_EX_EXTENDED_FS.Replace("\\n", Environment.NewLine).Replace("$FOLDERNAME$", fileSystemItemLocalFolder.Name));
                    return;
                }

            }
            else
            {
                if (!Regex.IsMatch(fileSystemItemLocalFolder.Name, ALLOWED_DEVICE_FILE_SYSTEM_ITEM_CHARACTERS_REG_EX))
                {
                    MessageBoxEx.ShowError(View, SoftwareTexts.SoftwareTexts.T_FileExplorer_InvalidFolderName.Replace("\\n", Environment.NewLine).Replace("$FOLDERNAME$", fileSystemItemLocalFolder.Name));
                    return;
                }
            }

            // The contents of a local folder may not be loaded yet. Both the subfolder tree and
            // the file list are loaded first so the loop below sees the whole folder.
            if (!fileSystemItemLocalFolder.IsInitialized)
            {
                await fileSystemItemLocalFolder.InitFolders();
                await fileSystemItemLocalFolder.InitFilesAndFolders();
            }

            // An existing device folder needs a Yes before content is merged into it. Otherwise
            // creating the folder is queued first, so it comes ahead of the file copies queued
            // into it below.
            if (DeviceFileSystemViewModel.DirectoryExists(targetPath))
            {
                if (MessageBoxEx.ShowQuestion(View, SoftwareTexts.SoftwareTexts.T_FileExplorer_FolderAlreadyExistsOverwrite.Replace("$FOLDERNAME$", deviceFolderName), SoftwareTexts.SoftwareTexts.T_FileExplorer_IntegrateElementsTitle, MessageBoxResult.No, MessageBoxImage.Warning, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }
            }
            else
            {
                _fileOperationsQueueWorker.CreateDirectory(parentDeviceFolderPath, targetPath, deviceFolderName,fileSystemItemLocalFolder.Modified);
            }

            // Files are queued at once and subfolders are awaited, so queue order follows a
            // depth-first walk of the local tree.
            foreach (TreeViewItemBase item in fileSystemItemLocalFolder.FilesAndFolders)
            {
                if (item is FileSystemItemLocalFile localFile)
                {
                    CopyFileToDevice(localFile, targetPath);
                }
                else if (item is FileSystemItemLocalFolder localFolder)
                {
                    await CopyFolderToDevice(localFolder, targetPath);
                }
            }
        }

        /// <summary>
        /// Validates one local file against the device rules and queues its upload under an
        /// upper-case name. Every failed check shows its own message and skips only this file.
        /// </summary>
        public void CopyFileToDevice([NotNull] FileSystemItemLocalFile fileSystemItemLocalFile, string parentDeviceFolderPath)
        {
            if (fileSystemItemLocalFile is null)
            {
                throw new ArgumentNullException(nameof(fileSystemItemLocalFile));
            }

            // The name and the extension are checked apart. For "report.txt" the base is "report"
            // and the extension becomes "txt", while for "archive.tar.gz" the base "archive.tar"
            // fails the name rule because of its dot.
            string deviceFileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileSystemItemLocalFile.Name);
            string fileNameExtension = Path.GetExtension(fileSystemItemLocalFile.Name);
            if (!string.IsNullOrEmpty(fileNameExtension))
            {
                fileNameExtension = fileNameExtension.Replace(".", "");
            }

            string deviceFileName = string.Empty;
            // The target name is the whole original name in upper case, so "report.txt" is written
            // as "REPORT.TXT".
            if (!string.IsNullOrEmpty(fileSystemItemLocalFile.Name))
            {
                deviceFileName = fileSystemItemLocalFile.Name.ToUpperInvariant();
            }

            string targetPath = Path.Combine(parentDeviceFolderPath, deviceFileName);

            // As for folders, the whole combined path may not exceed MAX_FILE_SYSTEM_PATH_LENGTH
            // characters.
            if (targetPath.Length > MAX_FILE_SYSTEM_PATH_LENGTH)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.SoftwareTexts.T_FileExplorer_ErrorTotalPathLengthExceedsAllowedPathLength.Replace("$FILEFOLDER$", deviceFileName));
                return;
            }

            // The base name without its extension must match the extended or the short rule,
            // depending on what the device reports.
            if (PhysicalDeviceViewModel.RenlanixDeviceInfoService.IsExtendedFileSystemSupported)
            {
                if (!Regex.IsMatch(deviceFileNameWithoutExtension, ALLOWED_DEVICE_FILE_SYSTEM_ITEM_CHARACTERS_EXTENDED_FS_REG_EX))
                {
                    MessageBoxEx.ShowError(View, SoftwareTexts.SoftwareTexts.T_FileExplorer_InvalidFileName_ExtendedFileSystem.Replace("\\n", Environment.NewLine).Replace("$FILENAME$", fileSystemItemLocalFile.Name));
                    return;
                }

            }
            else if (!Regex.IsMatch(deviceFileNameWithoutExtension, ALLOWED_DEVICE_FILE_SYSTEM_ITEM_CHARACTERS_REG_EX))
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.SoftwareTexts.T_FileExplorer_InvalidFileName.Replace("\\n", Environment.NewLine).Replace("$FILENAME$", fileSystemItemLocalFile.Name));
                return;
            }

            // A file with no extension, such as "README", or with an extension that is not exactly
            // three allowed characters, such as "jpeg", is refused. The null check keeps the
            // message replacement from failing.
            if (string.IsNullOrEmpty(fileNameExtension) || !Regex.IsMatch(fileNameExtension, ALLOWED_DEVICE_FILENAME_EXTENSION_CHARACTERS_REG_EX))
            {
                fileNameExtension ??= string.Empty;
                MessageBoxEx.ShowError(View, SoftwareTexts.SoftwareTexts.T_FileExplorer_InvalidFileNameExtension.Replace("\\n", Environment.NewLine).Replace("$EXTENSION$", fileNameExtension).Replace("$FILENAME$", fileSystemItemLocalFile.Name));
                return;
            }

            // Files larger than 4294967296 bytes (2^32) are refused. The size shown in the message
            // is the file's own length, formatted in gigabytes.
            if (fileSystemItemLocalFile.FileInfo.Length > 4294967296L)
            {
                string maxFileSize = FileSizeCalculator.GetDetailedFileSizeString(fileSystemItemLocalFile.FileInfo.Length, FileSizeUnit.Gigabyte);
                MessageBoxEx.ShowError(View, SoftwareTexts.SoftwareTexts.T_FileExplorer_FileSizeExceedsAllowedFileSize.Replace("$FILENAME$", fileSystemItemLocalFile.Name).Replace("$FILESIZE$", maxFileSize));
                return;
            }

            // An existing device file is overwritten only after an explicit Yes, and the dialog
            // defaults to No.
            if (DeviceFileSystemViewModel.FileExists(targetPath) && MessageBoxEx.ShowQuestion(View, SoftwareTexts.SoftwareTexts.T_FileExplorer_FileAlreadyExistsOverwrite.Replace("$FILENAME$", deviceFileName), SoftwareTexts.SoftwareTexts.AppFileAlreadyExistsTitle, MessageBoxResult.No, MessageBoxImage.Warning, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }

            // Only the queue performs the transfer. This method returns as soon as the job has
            // been queued.
            _fileOperationsQueueWorker.CopyFileToDevice(fileSystemItemLocalFile.FullName, targetPath, deviceFileName, parentDeviceFolderPath);
        }

        /// <summary>
        /// Defers setup to ContextIdle twice: first both views are initialised, then, once that
        /// work has settled, the selection listener is attached and the last local folder is
        /// restored.
        /// </summary>
        public void Init()
        {
            _dispatcher.BeginInvoke(new Action(() =>
            {
                LocalFileSystemViewModel.Init();
                DeviceFileSystemViewModel.Init();

                // Subscribing only here means that selection changes raised during the views' Init
                // are not written to the settings, so the saved path is still intact when it is
                // read back on the next line.
                _dispatcher.BeginInvoke(new Action(() =>
                {
                    LocalFileSystemViewModel.PropertyChanged += LocalFileSystemViewModelOnPropertyChanged;
                    if (!string.IsNullOrEmpty(_settings.UserSettings.FileExplorerLastSelectedLocalPath)
                        && Directory.Exists(_settings.UserSettings.FileExplorerLastSelectedLocalPath))
                    {
                        LocalFileSystemViewModel.NavigateCommand.Execute(_settings.UserSettings.FileExplorerLastSelectedLocalPath);
                    }

                }), DispatcherPriority.ContextIdle);
            }), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Saves the selected local folder whenever it changes, so the next Init can return to it.
        /// Saving is skipped when the value is unchanged, and a null selection is stored as null.
        /// </summary>
        private void LocalFileSystemViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(LocalFileSystemViewModel.SelectedFolder))
            {
                if (_settings.UserSettings.FileExplorerLastSelectedLocalPath != LocalFileSystemViewModel.SelectedFolder?.FullName)
                {
                    _settings.UserSettings.FileExplorerLastSelectedLocalPath = LocalFileSystemViewModel.SelectedFolder?.FullName;
                    _settings.Save();
                }
            }
        }

        /// <summary>
        /// Detaches the selection listener and disposes the worker and both views. This should be
        /// called once when the dialog closes.
        /// </summary>
        public void Dispose()
        {
            LocalFileSystemViewModel.PropertyChanged -= LocalFileSystemViewModelOnPropertyChanged;
            _fileOperationsQueueWorker?.Dispose();
            DeviceFileSystemViewModel?.Dispose();
            LocalFileSystemViewModel.Dispose();
        }

        /// <summary>
        /// True between the worker's Started and Completed events. It is set through the base
        /// class's Set so bindings are notified.
        /// </summary>
        public bool OperationsInProgress
        {
            get => _operationsInProgress;
            set => Set(nameof(OperationsInProgress), ref _operationsInProgress, value);
        }

        public PhysicalDeviceViewModel PhysicalDeviceViewModel { get; }

        public Permissions Permissions { get; }

        /// <summary>
        /// Only folders carry drag data. Files get no effect, so they cannot be dragged through
        /// this source.
        /// </summary>
        public void StartDrag(IDragInfo dragInfo)
        {
            if (dragInfo.SourceItem is FileSystemItemFolder)
            {
                dragInfo.Effects = global::System.Windows.DragDropEffects.Copy;
                dragInfo.Data = dragInfo.SourceItem;
            }
            else
            {
                dragInfo.Effects = global::System.Windows.DragDropEffects.None;
            }
        }

        /// <summary>
        /// Dragging needs a ready device. Local folders also need the write permission and must not
        /// be the Computer entry, a drive of any kind or an access-denied folder. A device folder
        /// needs a parent, so the device root cannot be dragged.
        /// </summary>
        public bool CanStartDrag(IDragInfo dragInfo)
        {
            if (!PhysicalDeviceViewModel.IsReady)
            {
                return false;
            }

            // Local folders may only be dragged for upload, so the same write permission used by
            // CopyToDevice applies.
            if (dragInfo.SourceItem is FileSystemItemLocalFolder localFolder)
            {
                if (!Permissions.FileExplorerCanWriteFiles || localFolder.SpecialItemType == SpecialItemType.Computer || localFolder.SpecialItemType == SpecialItemType.Drive ||
                    localFolder.SpecialItemType == SpecialItemType.NetworkDrive || localFolder.SpecialItemType == SpecialItemType.RemovableDrive ||
                    localFolder.AccessDenied)
                {
                    return false;
                }

                return true;
            }

            if (dragInfo.SourceItem is FileSystemItemDeviceFolder deviceFolder)
            {
                if (deviceFolder.Parent == null)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        public void Dropped(IDropInfo dropInfo)
        { }

        public void DragCancelled()
        { }

        /// <summary>
        /// Accepts only data carrying RecordDragDropData. A drop onto the same side is refused:
        /// local items over a local folder, device items over a device folder. Otherwise the target
        /// is highlighted and Copy is offered.
        /// </summary>
        public void DragOver(IDropInfo dropInfo)
        {
            TreeViewItem? visualTargetItem = dropInfo.VisualTargetItem as TreeViewItem;

            if (dropInfo.Data is DataObject dataObject && dataObject.GetDataPresent(typeof(RecordDragDropData)))
            {
                RecordDragDropData dragData = dataObject.GetData(typeof(RecordDragDropData)) as RecordDragDropData;
                if (dragData is not null)
                {
                    // Any single same-side record refuses the whole drop, even when the other
                    // records would come from the other side.
                    if (dropInfo.TargetItem is FileSystemItemLocalFolder)
                    {
                        if (dragData.Records.Any(x => x is FileSystemItemLocalFolder or FileSystemItemLocalFile))
                        {
                            if (visualTargetItem != null)
                            {
                                visualTargetItem.Background = Brushes.Transparent;
                            }
                            dropInfo.Effects = global::System.Windows.DragDropEffects.None;
                            return;
                        }

                    }
                    else if (dropInfo.TargetItem is FileSystemItemDeviceFolder)
                    {
                        if (dragData.Records.Any(x => x is FileSystemItemDeviceFolder or FileSystemItemDeviceFile))
                        {
                            if (visualTargetItem != null)
                            {
                                visualTargetItem.Background = Brushes.Transparent;
                            }
                            dropInfo.Effects = global::System.Windows.DragDropEffects.None;
                            return;
                        }
                    }

                    // Records that are all from the other side get the highlight and the Copy
                    // effect. DragLeave and DragEnter reset the highlight.
                    if (visualTargetItem != null)
                    {
                        visualTargetItem.Background = _targetBackgroundBrush;
                    }
                    dropInfo.Effects = global::System.Windows.DragDropEffects.Copy;
                    return;
                }
            }

            dropInfo.Effects = global::System.Windows.DragDropEffects.None;
        }

        /// <summary>
        /// Clears the highlight that DragOver may have set on this item.
        /// </summary>
        public void DragLeave(IDropInfo dropInfo)
        {
            TreeViewItem? visualTargetItem = dropInfo.VisualTargetItem as TreeViewItem;
            if (visualTargetItem != null)
            {
                visualTargetItem.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Starts each folder target with a clear background. DragOver then decides whether to
        /// highlight it.
        /// </summary>
        public void DragEnter(IDropInfo dropInfo)
        {
            if (dropInfo.TargetItem is FileSystemItemFolder)
            {
                TreeViewItem? visualTargetItem = dropInfo.VisualTargetItem as TreeViewItem;
                if (visualTargetItem != null)
                {
                    visualTargetItem.Background = Brushes.Transparent;
                }
            }
        }

        /// <summary>
        /// Carries out a drop with the same copy methods as the buttons. Only device items are
        /// taken into a local folder and only local items into a device folder, and records of
        /// other kinds are ignored.
        /// </summary>
        public async void Drop(IDropInfo dropInfo)
        {
            if (dropInfo.Data is DataObject dataObject && dataObject.GetDataPresent(typeof(RecordDragDropData)))
            {
                RecordDragDropData? dragData = dataObject.GetData(typeof(RecordDragDropData)) as RecordDragDropData;
                if (dragData is not null)
                {
                    // Local copies are queued synchronously, so the method returns here without
                    // checking for a device target.
                    if (dropInfo.TargetItem is FileSystemItemLocalFolder localFolder)
                    {
                        string targetPath = localFolder.FullName;
                        foreach (object draggedItem in dragData.Records)
                        {
                            if (draggedItem is FileSystemItemDeviceFile deviceFile)
                            {
                                CopyFileToLocal(deviceFile, targetPath);
                            }
                            else if (draggedItem is FileSystemItemDeviceFolder deviceFolder)
                            {
                                CopyFolderToLocal(deviceFolder, targetPath);
                            }
                        }
                        return;
                    }

                    // Uploads await each folder in turn, so nested folders are loaded and queued
                    // in order.
                    if (dropInfo.TargetItem is FileSystemItemDeviceFolder deviceFolder2)
                    {
                        string targetPath = deviceFolder2.FullName;
                        foreach (object draggedItem in dragData.Records)
                        {
                            if (draggedItem is FileSystemItemLocalFile localFile)
                            {
                                CopyFileToDevice(localFile, targetPath);
                            }
                            else if (draggedItem is FileSystemItemLocalFolder localFolderItem)
                            {
                                await CopyFolderToDevice(localFolderItem, targetPath);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Protected virtual so a derived dialog can change how a created item is reported. The
        /// null-conditional call means no subscribers is fine.
        /// </summary>
        protected virtual void InvokeLocalFileSystemItemCreated(FileSystemItem e)
        {
            LocalFileSystemItemCreated?.Invoke(this, e);
        }
        /// <summary>
        /// Device counterpart of InvokeLocalFileSystemItemCreated, raised only from the
        /// dispatcher-posted lookup for new device items.
        /// </summary>
        protected virtual void InvokeDeviceFileSystemItemCreated(FileSystemItem e)
        {
            DeviceFileSystemItemCreated?.Invoke(this, e);
        }
    }
}
