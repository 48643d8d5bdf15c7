/*
 * Runs file operations between the local disk and a connected device one at a time, in the order
 * they were queued. Each public request method wraps its work in a Func<Task<bool>> inside a
 * FileOperationQueueItem and passes it to Enqueue. Enqueue starts the Run loop when it is not
 * already running. Run dequeues and awaits each item while the RenlanixService reports a
 * connection. _currentItem is the state shared between that loop, the service's read and write
 * progress handlers (which forward transfer progress to it) and DiscardAllItems (which cancels
 * it). Successful device or local changes are reported to subscribers through the worker's events.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Device;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.Queue
{
    public class FileOperationsQueueWorker
    {
        /// <summary>
        /// Raised for every item right after it is queued, before the worker checks whether the
        /// loop must be started.
        /// </summary>
        public event EventHandler<FileOperationQueueItem> FileOperationEnqueued;
        public event EventHandler Started;
        public event EventHandler Completed;
        /// <summary>
        /// The folder and file creation events carry the parent listing already ordered by
        /// FileSystemItemDeviceFolder.OrderDirectoryInfo, so subscribers can place the new entry
        /// without reading the device again.
        /// </summary>
        public event EventHandler<NewDeviceFolderInfo> DeviceFolderCreated;
        public event EventHandler<NewDeviceFileInfo> DeviceFileCreated;
        public event EventHandler<string> DeviceFileSystemItemCreated;
        public event EventHandler<string> LocalFileSystemItemCreated;

        /// <summary>
        /// Guards _running and the raising of Started and Completed, so a reader of _running never
        /// sees the flag change without the matching event.
        /// </summary>
        private readonly object                            _lockObject;
        private readonly RenlanixService                    _renlanixService;
        /// <summary>
        /// A concurrent queue lets callers enqueue from any thread while Run dequeues and
        /// DiscardAllItems drains it.
        /// </summary>
        private readonly ConcurrentQueue<FileOperationQueueItem> _fileOperationsQueue;

        private bool                     _running;
        /// <summary>
        /// Holds the item last handed to Run and is not cleared when that item finishes, so the
        /// progress handlers also match operation kind and path before forwarding progress.
        /// </summary>
        private FileOperationQueueItem _currentItem;

        public FileOperationsQueueWorker(RenlanixService renlanixService)
        {
            _lockObject = new object();
            _renlanixService = renlanixService;

            _fileOperationsQueue = new ConcurrentQueue<FileOperationQueueItem>();

            // These subscriptions are removed only by Dispose; until it is called, the service
            // holds a reference to this worker.
            _renlanixService.ReadFileInProgress  += RenlanixServiceOnReadFileInProgress;
            _renlanixService.WriteFileInProgress += RenlanixServiceOnWriteFileInProgress;
        }

        public void Dispose()
        {
            _renlanixService.ReadFileInProgress  -= RenlanixServiceOnReadFileInProgress;
            _renlanixService.WriteFileInProgress -= RenlanixServiceOnWriteFileInProgress;
        }

        /// <summary>
        /// Write progress is applied only when the current item is a local-to-device copy whose
        /// target equals the written path, so progress from other writes is ignored.
        /// </summary>
        private void RenlanixServiceOnWriteFileInProgress(object sender, WriteFileProgressEventArgs e)
        {
            // Reading the field once gives the null check and the kind check the same item.
            var item = _currentItem;
            if (item != null && item.FileOperation == FileOperation.CopyFromLocalToDevice && _currentItem.TargetFullName == e.Path)
            {
                _currentItem.SetProgress(e.Progress, e.TotalBytes, e.WrittenBytes, e.TransferRateInKBitPerSecond);
            }
        }

        /// <summary>
        /// For device-to-local copies the device path is the source, so read progress is matched
        /// against SourceFullName rather than TargetFullName.
        /// </summary>
        private void RenlanixServiceOnReadFileInProgress(object sender, ReadFileProgressEventArgs e)
        {
            var item = _currentItem;
            if (item != null && item.FileOperation == FileOperation.CopyFromDeviceToLocal && _currentItem.SourceFullName == e.Path)
            {
                _currentItem.SetProgress(e.Progress, e.TotalBytes, e.ReceivedBytes, e.TransferRateInKBitPerSecond);
            }
        }

        /// <summary>
        /// The item is queued and announced before the running check. If Run is already awaiting
        /// another item, it picks this one up on its next loop pass instead of a second loop being
        /// started.
        /// </summary>
        public void Enqueue(FileOperationQueueItem item)
        {
            _fileOperationsQueue.Enqueue(item);
            InvokFileOperationEnqueued(item);

            if (!IsRunning())
            {
                Run();
            }
        }

        private bool IsRunning()
        {
            lock (_lockObject)
            {
                return _running;
            }
        }

        /// <summary>
        /// Because this is async void, the call from Enqueue returns at the first await that does
        /// not finish at once. An exception thrown by an item's Run is not observed by Enqueue.
        /// </summary>
        private async void Run()
        {
            lock (_lockObject)
            {
                _running = true;
                InvokeStarted();
            }

            // The loop ends when the queue is empty or the device disconnects. Items still queued
            // after a disconnect stay there until a later Enqueue starts the loop again.
            while (!_fileOperationsQueue.IsEmpty && _renlanixService.IsConnected)
            {
                // TryDequeue can fail if DiscardAllItems emptied the queue in the meantime. Items
                // already marked Deleted or Error are dropped without running.
                if (!_fileOperationsQueue.TryDequeue(out var item) ||
                    item.FileOperationState ==  FileOperationState.Deleted ||
                    item.FileOperationState ==  FileOperationState.Error)
                {
                    continue;
                }

                // Set before awaiting, so that the progress handlers and DiscardAllItems can reach
                // the item while it runs.
                _currentItem = item;
                await item.Run();
            }

            // Cleared and Completed raised under the lock, so the next Enqueue sees _running false
            // only after this pass has finished.
            lock (_lockObject)
            {
                _running = false;
                InvokeCompleted();
            }
        }

        /// <summary>
        /// The token source is handed to the queue item so that CancelOperation can stop
        /// ReadFileAsync. The lambda delays the copy until Run reaches this item.
        /// </summary>
        public void CopyFileToLocal(string sourcePath, string targetPath, DateTime modified)
        {
            var cts = new CancellationTokenSource();
            var act = new Func<Task<bool>>(() => { return CopyFileToLocalAsync(sourcePath, targetPath, modified, cts.Token); });
            Enqueue(new FileOperationQueueItem(act ,FileOperation.CopyFromDeviceToLocal , cts)
                    {
                        SourceFullName = sourcePath,
                        TargetFullName = targetPath
                    });
        }

        public void CopyFileToDevice(string sourcePath, string targetPath, string fileName, string parentDeviceFolderPath)
        {
            var cts = new CancellationTokenSource();
            var act = new Func<Task<bool>>(() => { return CopyFileToDeviceAsync(sourcePath, targetPath, fileName, parentDeviceFolderPath, cts.Token); });
            Enqueue(new FileOperationQueueItem(act, FileOperation.CopyFromLocalToDevice, cts)
                    {
                        SourceFullName = sourcePath,
                        TargetFullName = targetPath
                    });
        }

        /// <summary>
        /// The timestamp falls back to DateTime.Now when the item runs, not when it is queued.
        /// Success depends only on the create result: if rereading the parent fails, the item still
        /// returns true but raises no events.
        /// </summary>
        public void CreateDirectory(string parentDeviceFolderPath, string newFolderPath, string newFolderName, DateTime? lastModified = null)
        {
            var act = new Func<Task<bool>>(async () =>
                                           {
                                               var ts = lastModified ?? DateTime.Now;
                                               var result = await _renlanixService.WriteCreateDirectoryAsync(newFolderPath, FileAttributes.Directory, ts);

                                               if (!result.Error)
                                               {
                                                   var parentResult = await _renlanixService.ReadDirectoryInfoAsync(parentDeviceFolderPath);

                                                   if (!parentResult.Error)
                                                   {
                                                       var orderedDirInfo = FileSystemItemDeviceFolder.OrderDirectoryInfo(parentResult.DirectoryInfo);

                                                       InvokeDeviceFolderCreated(new NewDeviceFolderInfo
                                                                                 {
                                                                                     OrderedDirInfo = orderedDirInfo,
                                                                                     NewFolderName = newFolderName,
                                                                                     ParentDeviceFolderPath = parentDeviceFolderPath
                                                                                 });

                                                       // Path.Combine joins parent and name. For example,
                                                       // "Data" and "Logs" give "Data\Logs" on Windows.
                                                       InvokeDeviceFileSystemItemCreated(Path.Combine(parentDeviceFolderPath, newFolderName));
                                                   }
                                               }

                                               return !result.Error;
                                           });

            Enqueue(new FileOperationQueueItem(act, FileOperation.CreateDeviceDirectory)
                    {
                        TargetFullName = newFolderPath
                    });
        }

        /// <summary>
        /// Replaces the folder's child items with a fresh device listing. On a listing error the
        /// old children stay and IsBusy is left unchanged.
        /// </summary>
        public void ReadDirectoryInfo(FileSystemItemDeviceFolder fileSystemItemDeviceFolder)
        {
            var act = new Func<Task<bool>>(async () =>
                                           {
                                               var listing = await _renlanixService.ReadDirectoryInfoAsync(fileSystemItemDeviceFolder.FullName);

                                               if (!listing.Error)
                                               {
                                                   // Existing file items are taken from FilesAndFolders
                                                   // and folder items from Children, and each is
                                                   // disposed before both collections are cleared. The
                                                   // Cast requires Children to hold only
                                                   // FileSystemItemDeviceFolder items.
                                                   var files = fileSystemItemDeviceFolder.FilesAndFolders.Where(x => x is FileSystemItemDeviceFile).ToArray();
                                                   foreach (var file in files)
                                                   {
                                                       file.Dispose();
                                                   }

                                                   foreach (var folder in fileSystemItemDeviceFolder.Children.Cast<FileSystemItemDeviceFolder>())
                                                   {
                                                       folder.Dispose();
                                                   }

                                                   fileSystemItemDeviceFolder.FilesAndFolders.Clear();
                                                   fileSystemItemDeviceFolder.Children.Clear();

                                                   // Directories go into both Children and
                                                   // FilesAndFolders, files only into FilesAndFolders.
                                                   // Entries of any other type are skipped.
                                                   var orderedDirInfo = FileSystemItemDeviceFolder.OrderDirectoryInfo(listing.DirectoryInfo);

                                                   foreach (var item in orderedDirInfo)
                                                   {
                                                       if (item.Type == DirectoryObjectInfoType.Directory)
                                                       {
                                                           var fileSystemItem = CreateFileSystemItemDeviceFolder(this, fileSystemItemDeviceFolder, item);
                                                           fileSystemItem.Init();
                                                           fileSystemItemDeviceFolder.Children.Add(fileSystemItem);
                                                           fileSystemItemDeviceFolder.FilesAndFolders.Add(fileSystemItem);
                                                       }
                                                       else if (item.Type == DirectoryObjectInfoType.File)
                                                       {
                                                           var fileSystemItem = CreateFileSystemItemDeviceFile(fileSystemItemDeviceFolder, item);
                                                           fileSystemItemDeviceFolder.FilesAndFolders.Add(fileSystemItem);
                                                       }
                                                   }

                                                   // A folder without a parent is the tree root, so it
                                                   // is expanded and selected once its first listing
                                                   // arrives.
                                                   if (fileSystemItemDeviceFolder.Parent == null)
                                                   {
                                                       fileSystemItemDeviceFolder.IsExpanded = true;
                                                       fileSystemItemDeviceFolder.IsSelected = true;
                                                   }

                                                   fileSystemItemDeviceFolder.IsBusy = false;
                                               }

                                               return !listing.Error;
                                           });

            Enqueue(new FileOperationQueueItem(act, FileOperation.DeviceDirectoryListing)
                    {
                        TargetFullName = fileSystemItemDeviceFolder.FullName
                    });
        }

        /// <summary>
        /// The full path is the item name alone when the parent path is empty. For example, "" and
        /// "a.txt" give "a.txt", while "Data" and "a.txt" give "Data\a.txt". The listing supplies a
        /// single Modified value, which is used for both creation and last write time.
        /// </summary>
        public static FileSystemItemDeviceFile CreateFileSystemItemDeviceFile(FileSystemItemDeviceFolder parent, DirectoryObjectInfo item)
        {
            string parentFullPath = string.IsNullOrEmpty(parent.FullName) ? item.Name : parent.FullName + "\\" + item.Name;

            return new FileSystemItemDeviceFile(parent, FileSystemItemType.File, new DeviceFileInfo
                                                                                 {
                                                                                     CreationTime = item.Modified,
                                                                                     LastWriteTime = item.Modified,
                                                                                     FullName = parentFullPath,
                                                                                     Name = item.Name,
                                                                                     Length = item.Size
                                                                                 });
        }

        /// <summary>
        /// Builds the folder path the same way as for files and passes this worker into the new
        /// folder. Unlike files, no length is set.
        /// </summary>
        public static FileSystemItemDeviceFolder CreateFileSystemItemDeviceFolder(FileOperationsQueueWorker fileOperationsQueueWorker, FileSystemItemDeviceFolder parent, DirectoryObjectInfo item)
        {
            string parentFullPath = string.IsNullOrEmpty(parent.FullName) ? item.Name : parent.FullName + "\\" + item.Name;

            return new FileSystemItemDeviceFolder(fileOperationsQueueWorker, parent, FileSystemItemType.Folder, new DeviceDirectoryInfo
                                                                                                                {
                                                                                                                    CreationTime = item.Modified,
                                                                                                                    LastWriteTime = item.Modified,
                                                                                                                    FullName = parentFullPath,
                                                                                                                    Name = item.Name
                                                                                                                }, null, SpecialItemType.Undefined);
        }

        /// <summary>
        /// Marked indeterminate because no progress events are forwarded for deletes. The tree is
        /// updated only on success and only when the item is a FileSystemItemDeviceFolder: it is
        /// disposed and removed from its parent's Children and FilesAndFolders.
        /// </summary>
        public void DeleteFolderFromDevice(FileSystemItem fileSystemItem)
        {
            var act = new Func<Task<bool>>(async () =>
                                           {
                                               var result = await _renlanixService.WriteDeleteDirectoryAsync(fileSystemItem.FullName);

                                               if (!result.Error)
                                               {
                                                   if (fileSystemItem is FileSystemItemDeviceFolder folderItem)
                                                   {
                                                       folderItem.Dispose();

                                                       if (folderItem.Parent is FileSystemItemDeviceFolder folderParentItem)
                                                       {
                                                           folderParentItem.Children.Remove(folderItem);
                                                           folderParentItem.FilesAndFolders.Remove(folderItem);
                                                       }
                                                   }
                                               }

                                               return !result.Error;
                                           });

            Enqueue(new FileOperationQueueItem(act, FileOperation.DeleteDirectoryFromDevice)
                    {
                        TargetFullName = fileSystemItem.FullName,
                        IsIndeterminate = true
                    });
        }

        /// <summary>
        /// A deleted file is removed only from its parent's FilesAndFolders, since
        /// ReadDirectoryInfo never adds files to Children.
        /// </summary>
        public void DeleteFileFromDevice(FileSystemItem fileSystemItem)
        {
            var act = new Func<Task<bool>>(async () =>
                                           {
                                               var result = await _renlanixService.WriteDeleteFileAsync(fileSystemItem.FullName);

                                               if (!result.Error)
                                               {
                                                   if (fileSystemItem is FileSystemItemDeviceFile fileItem)
                                                   {
                                                       fileItem.Dispose();

                                                       if (fileItem.Parent is FileSystemItemDeviceFolder folderParentItem)
                                                       {
                                                           folderParentItem.FilesAndFolders.Remove(fileItem);
                                                       }
                                                   }
                                               }

                                               return !result.Error;
                                           });
            Enqueue(new FileOperationQueueItem(act, FileOperation.DeleteFileFromDevice)
                    {
                        TargetFullName = fileSystemItem.FullName,
                        IsIndeterminate = true
                    });
        }

        /// <summary>
        /// Cancellation is checked after the read returns and before the error check, so a
        /// cancelled read returns false even if data arrived. The local last write time is the
        /// device's LastModified, or the caller's modified value when the device reports
        /// DateTime.MinValue. Any exception while writing returns false instead of faulting the Run
        /// loop.
        /// </summary>
        private async Task<bool> CopyFileToLocalAsync(string deviceFullPath, string localFullPath, DateTime modified, CancellationToken cancellationToken)
        {
            var result = await _renlanixService.ReadFileAsync(deviceFullPath, cancellationToken);

            if (cancellationToken.IsCancellationRequested)
            {
                return false;
            }

            if (result.Error)
            {
                return false;
            }

            try
            {
                File.WriteAllBytes(localFullPath, result.Data);
                File.SetLastWriteTime(localFullPath, result.LastModified != DateTime.MinValue ? result.LastModified : modified);
                InvokeLocalFileSystemItemCreated(localFullPath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The whole file is read into memory, and cancellation is checked before the device write
        /// starts. After the write, the parent folder is listed again to confirm the file exists.
        /// </summary>
        private async Task<bool> CopyFileToDeviceAsync(string localFullPath, string deviceFullPath, string fileName, string parentDeviceFolderPath, CancellationToken cancellationToken)
        {
            try
            {
                var localFileInfo = new FileInfo(localFullPath);
                var data = File.ReadAllBytes(localFullPath);

                if (cancellationToken.IsCancellationRequested)
                {
                    return false;
                }

                var writeResult = await _renlanixService.WriteFileAsync(data, deviceFullPath, FileAttributes.Normal, localFileInfo.LastWriteTime, cancellationToken);

                if (writeResult.Error)
                {
                    return false;
                }

                var result = await _renlanixService.ReadDirectoryInfoAsync(parentDeviceFolderPath);

                // The write counts as successful only if the new listing holds an entry of type
                // File with exactly fileName. For example, a file reported as "A.TXT" would not
                // match "a.txt", and false is returned without raising events.
                if (result.Error || !result.DirectoryInfo.DirectoryObjects.Any(x => x.Type == DirectoryObjectInfoType.File && x.Name == fileName))
                {
                    return false;
                }

                var orderedDirInfo = FileSystemItemDeviceFolder.OrderDirectoryInfo(result.DirectoryInfo);

                InvokeDeviceFileCreated(new NewDeviceFileInfo()
                                        {
                                            OrderedDirInfo = orderedDirInfo,
                                            NewFileName = fileName,
                                            ParentDeviceFolderPath = parentDeviceFolderPath
                                        });

                InvokeDeviceFileSystemItemCreated(deviceFullPath);
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// These protected virtual helpers let a subclass change how each event is raised. The
        /// null-conditional call skips raising when nothing is subscribed.
        /// </summary>
        protected virtual void InvokFileOperationEnqueued(FileOperationQueueItem e)
        {
            FileOperationEnqueued?.Invoke(this, e);
        }

        protected virtual void InvokeStarted()
        {
            Started?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void InvokeCompleted()
        {
            Completed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Drains the queue and marks each item not already Deleted as Error. It then cancels and
        /// marks the current item only if it is InProgress, so the Run loop ends once the running
        /// item returns.
        /// </summary>
        public void DiscardAllItems()
        {
            while (!_fileOperationsQueue.IsEmpty)
            {
                if (_fileOperationsQueue.TryDequeue(out var item) &&
                    item.FileOperationState != FileOperationState.Deleted)
                {
                    item.SetError();
                }
            }

            var currentItem = _currentItem;
            // Items that have already finished, or were never started, are left in their current
            // state.
            if (currentItem != null && currentItem.FileOperationState == FileOperationState.InProgress)
            {
                _currentItem.CancelOperation();
                _currentItem.SetError();
            }
        }

        protected virtual void InvokeDeviceFolderCreated(NewDeviceFolderInfo e)
        {
            DeviceFolderCreated?.Invoke(this, e);
        }

        protected virtual void InvokeDeviceFileCreated(NewDeviceFileInfo e)
        {
            DeviceFileCreated?.Invoke(this, e);
        }

        protected virtual void InvokeDeviceFileSystemItemCreated(string e)
        {
            DeviceFileSystemItemCreated?.Invoke(this, e);
        }

        protected virtual void InvokeLocalFileSystemItemCreated(string e)
        {
            LocalFileSystemItemCreated?.Invoke(this, e);
        }
    }

    /// <summary>
    /// Base type for the created-item events, carrying the ordered parent listing and the parent's
    /// device path.
    /// </summary>
    public class NewDeviceFileSystemItemInfo
    {
        public List<DirectoryObjectInfo> OrderedDirInfo { get; set; }

        public string ParentDeviceFolderPath { get; set; }
    }

    public class NewDeviceFileInfo : NewDeviceFileSystemItemInfo
    {
        public string NewFileName { get; set; }
    }

    public class NewDeviceFolderInfo : NewDeviceFileSystemItemInfo
    {
        public string NewFolderName { get; set; }
    }
}
