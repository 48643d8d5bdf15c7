/*
 * Represents a local directory as a tree node. It loads its visible subfolders into Children, and
 * when the node is selected it loads those folders plus its visible files into FilesAndFolders.
 * Each node runs a non-recursive FileSystemWatcher while its parent is expanded. Starting that
 * watcher also schedules a subfolder load, so expanding a node prepares the next level down.
 * Watcher events are moved onto the WPF dispatcher, where they edit both collections under two
 * one-slot semaphores and keep them in folder-first natural name order. A rename typed into Name
 * moves the directory on disk; watcher-driven renames set RenameBySystem so they are not moved a
 * second time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using System.IO;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Local;

public sealed class FileSystemItemLocalFolder : FileSystemItemFolder
{
    #region Constructor
    /// <summary>
    /// Serializes watcher-driven edits of FilesAndFolders. A count of 1 makes it a mutex that
    /// dispatcher code can await without blocking the UI thread.
    /// </summary>
    private readonly SemaphoreSlim _filesAndFoldersSemaphore = new SemaphoreSlim(1);
    /// <summary>
    /// Serializes watcher-driven edits of Children. The handlers release it before taking
    /// _filesAndFoldersSemaphore, so the two are never held at once.
    /// </summary>
    private readonly SemaphoreSlim _foldersSemaphore = new SemaphoreSlim(1);
    /// <summary>
    /// Non-null exactly while WatchingActive is true. UpdateWatching throws if that pairing is
    /// broken in either direction.
    /// </summary>
    private FileSystemWatcher _fileSystemWatcher;
    /// <summary>
    /// Guards UpdateWatching, which is reached from the dispatcher, from parent property changes
    /// and from the background task in InitFolders.
    /// </summary>
    private readonly object _lockObject;

    /// <summary>
    /// With a DirectoryInfo, FullName is its path, and Name defaults to the directory name only for
    /// Folder items; other types keep the base Name unless name is given. Without a DirectoryInfo,
    /// name fills both Name and FullName. The node listens to its parent so that it watches exactly
    /// while the parent is expanded.
    /// </summary>
    public FileSystemItemLocalFolder(FileSystemItemLocalFolder parent, FileSystemItemType fileSystemItemType, DirectoryInfo directoryInfo, string name = null, SpecialItemType specialItemType = SpecialItemType.Undefined)
        : base(fileSystemItemType)
    {
        Parent = parent;
        if (directoryInfo != null)
        {
            DirectoryInfo = directoryInfo;
            FullName = DirectoryInfo.FullName;

            if (fileSystemItemType == FileSystemItemType.Folder && string.IsNullOrEmpty(name))
            {
                Name = DirectoryInfo.Name;
            }
            else
            {
                if (!string.IsNullOrEmpty(name))
                {
                    Name = name;
                }
            }
        }
        else
        {
            if (!string.IsNullOrEmpty(name))
            {
                Name = name;
                FullName = name;
            }
        }

        _lockObject = new object();
        SpecialItemType = specialItemType;

        if (parent != null)
        {
            parent.PropertyChanged += ParentOnPropertyChanged;
            // A node created under an already expanded parent starts watching at once, because no
            // later IsExpanded change would trigger it.
            if (Parent.IsExpanded)
            {
                UpdateWatching(true);
            }
        }
        // Reacts to its own selection by loading files, and to Name edits by renaming on disk.
        PropertyChanged += OnPropertyChanged;
    }

    private void ParentOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(Parent.IsExpanded))
        {
            // Once watching, children of a root node (Parent.Parent is null) keep watching even
            // when the root collapses.
            if (Parent == null || (Parent.Parent == null && WatchingActive))
            {
                return;
            }
            UpdateWatching(Parent.IsExpanded);
        }
    }

    #endregion Constructor


    /// <summary>
    /// Disposes the children from a snapshot of the collection on the calling thread.
    /// </summary>
    public override void Dispose()
    {
        // The watcher stops before the children are disposed. UpdateWatching(false) also stops any
        // watching children recursively.
        base.Dispose();

        UpdateWatching(false);
        foreach (TreeViewItemBase child in Children.ToList())
        {
            child.Dispose();
        }

        if (Parent != null)
        {
            // Detaching from the parent stops a disposed node from reacting to later expand or
            // collapse changes.
            Parent.PropertyChanged -= ParentOnPropertyChanged;
        }

        PropertyChanged -= OnPropertyChanged;
    }

    #region InitChildren
    /// <summary>
    /// Rebuilds FilesAndFolders as the current Children followed by visible files in natural order,
    /// for example "file2" before "file10". Old file items are disposed, while folder items are
    /// reused from Children. A node with no Parent gets only its Children. On a duplicate path it
    /// throws before touching the collection and leaves IsBusy true.
    /// </summary>
    public async Task InitFilesAndFolders()
    {
        IsBusy = true;

        // Clean old files
        foreach (var item in FilesAndFolders.Where(x => x is FileSystemItemLocalFile).ToList())
        {
            item.Dispose();
        }
        // The copy is taken before the await, so the background task never reads the observable
        // collection.
        var children = new List<FileSystemItem>(Children.Cast<FileSystemItem>());

        if (Parent != null)
        {
            Error = false;
            ErrorMessage = null;
            // Failures are captured in locals inside Task.Run. Error and ErrorMessage are then set
            // after the await, back on the calling context.
            bool error = false;
            string errorMessage = null;
            await Task.Run(() =>
            {
                try
                {
                    // GetFiles lists a single level. Any IO or access exception ends the listing,
                    // and files already added are kept.
                    foreach (FileInfo file in DirectoryInfo.GetFiles().OrderBy(x => x.Name, NaturalStringComparer.Instance))
                    {
                        // Hidden files are skipped here, matching InitFolders and the created
                        // handler.
                        if (file.Attributes.HasFlag(FileAttributes.Hidden))
                            continue;

                        var fileSystemItemLocalFile = new FileSystemItemLocalFile(this, FileSystemItemType.File, file);
                        children.Add(fileSystemItemLocalFile);
                    }
                }
                catch (Exception ex)
                {
                    error = true;
                    errorMessage = ex.Message;
                }
            });

            if (error)
            {
                Error = true;
                ErrorMessage = errorMessage;
            }
        }

        // Items with a null FullName are left out of the duplicate check.
        var doubleItems = children.Where(x => x.FullName != null).GroupBy(x => x.FullName).Where(x => x.Count() > 1).ToList();
        if (doubleItems.Any())
        {
            var firstDoubleItem = doubleItems.First();
            throw new InvalidOperationException($"Double FileSystemItemLocalFile item for '{firstDoubleItem.Key}'");
        }

        // The collection is replaced only after the duplicate check passes.
        FilesAndFolders.ClearAndAddRange(children.ToList());

        IsBusy = false;
        // Set only here, after a load that did not throw.
        IsInitialized = true;
    }

    public bool IsInitialized { get; private set; }

    /// <summary>
    /// Rebuilds Children from visible subdirectories in natural name order. Each subdirectory
    /// becomes a new node, and the previous children are disposed. Parent.IsExpanded is read for
    /// each subdirectory, so a listing error and that read both end in Error and ErrorMessage
    /// rather than an exception.
    /// </summary>
    public async Task InitFolders()
    {
        IsBusy = true;

        // Clean old folders
        foreach (var item in FilesAndFolders.Where(x => x is FileSystemItemLocalFolder).ToList())
        {
            item.Dispose();
        }
        var children = new List<FileSystemItemLocalFolder>();
        Error = false;
        ErrorMessage = null;
        bool error = false;
        string errorMessage = null;
        await Task.Run(() =>
        {
            try
            {
                foreach (DirectoryInfo directory in DirectoryInfo.GetDirectories().OrderBy(x => x.Name, NaturalStringComparer.Instance))
                {
                    if (directory.Attributes.HasFlag(FileAttributes.Hidden))
                        continue;

                    // The constructor starts the child's watcher when this node is expanded. The
                    // check below adds the case where this node's parent is expanded.
                    var fileSystemItemLocalFolder = new FileSystemItemLocalFolder(this, FileSystemItemType.Folder, directory, null, SpecialItemType.Undefined);
                    if (Parent.IsExpanded)
                    {
                        fileSystemItemLocalFolder.UpdateWatching(true);
                    }
                    children.Add(fileSystemItemLocalFolder);
                }

                // Children still holds the old nodes here, because the new list is assigned only
                // after the task. Each old node is disposed, which stops its watcher and its
                // subtree's watchers.
                foreach (FileSystemItemLocalFolder child in Children.Cast<FileSystemItemLocalFolder>())
                {
                    child.Dispose();
                    if (child.WatchingActive)
                    {
                        child.UpdateWatching(false);
                    }
                }
            }
            catch (Exception ex)
            {
                error = true;
                errorMessage = ex.Message;
            }
        });

        if (error)
        {
            Error = true;
            ErrorMessage = errorMessage;
        }

        // The duplicate check is keyed by DirectoryInfo.FullName, not by FullName.
        var doubleItems = children.Where(x => x.DirectoryInfo != null).GroupBy(x => x.DirectoryInfo.FullName).Where(x => x.Count() > 1).ToList();
        if (doubleItems.Any())
        {
            var firstDoubleItem = doubleItems.First();
            throw new InvalidOperationException($"Double FileSystemItemLocalFolder item for '{firstDoubleItem.Key}'");
        }

        Children.ClearAndAddRange(children.Cast<TreeViewItemBase>().ToList());

        IsBusy = false;
    }

    #endregion InitChildren

    /// <summary>
    /// When selected, the file load is queued at ContextIdle priority, so it runs after pending
    /// input and rendering. A Name change not marked RenameBySystem is treated as a user rename.
    /// </summary>
    private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IsSelected))
        {
            if (IsSelected)
            {
                Application.Current.Dispatcher.BeginInvoke(
                    new Action(async () =>
                    {
                        await InitFilesAndFolders();
                    }), DispatcherPriority.ContextIdle, null);
            }
        }
        else if (e.PropertyName == nameof(Name))
        {
            if (FileSystemItemType == FileSystemItemType.Folder)
            {
                // If Name already equals the directory's name, there is nothing to move on disk.
                if (DirectoryInfo != null && Name != DirectoryInfo.Name && !RenameBySystem)
                {
                    Rename(Name);
                }
            }
        }
    }

    public DirectoryInfo DirectoryInfo { get; set; }

    public bool WatchingActive { get; private set; }

    #region Watching

    /// <summary>
    /// Starts or stops the watcher; a call that asks for the current state does nothing. Starting
    /// creates a watcher for this directory only, without subdirectories. If that fails, it sets
    /// AccessDenied and leaves watching off. Stopping first stops every watching child, so
    /// collapsing a branch stops its whole subtree.
    /// </summary>
    private void UpdateWatching(bool startWatching)
    {
        // Nodes without a directory, such as entries built from a name alone, never watch.
        if (DirectoryInfo == null)
        {
            return;
        }

        lock (_lockObject)
        {
            if (startWatching && !WatchingActive)
            {
                if (_fileSystemWatcher != null)
                {
                    throw new InvalidOperationException("FileSystemWatcher not null");
                }

                try
                {
                    _fileSystemWatcher = new FileSystemWatcher(DirectoryInfo.FullName);
                    _fileSystemWatcher.Created += FileSystemWatcherOnCreated;
                    _fileSystemWatcher.Deleted += FileSystemWatcherOnDeleted;
                    _fileSystemWatcher.Renamed += FileSystemWatcherOnRenamed;
                    _fileSystemWatcher.Error += FileSystemWatcherOnError;
                    _fileSystemWatcher.IncludeSubdirectories = false;
                    _fileSystemWatcher.EnableRaisingEvents = true;
                }
                catch (Exception e)
                {
                    // The partial setup is undone so that _fileSystemWatcher returns to null. This
                    // keeps the invariant and lets a later start try again.
                    if (_fileSystemWatcher != null)
                    {
                        _fileSystemWatcher.Created -= FileSystemWatcherOnCreated;
                        _fileSystemWatcher.Deleted -= FileSystemWatcherOnDeleted;
                        _fileSystemWatcher.Renamed -= FileSystemWatcherOnRenamed;
                        _fileSystemWatcher.Error -= FileSystemWatcherOnError;
                        _fileSystemWatcher.Dispose();
                        _fileSystemWatcher = null;
                    }
                    AccessDenied = true;
                    return;
                }

                // IsBusy is set here and cleared when the queued InitFolders finishes.
                WatchingActive = true;
                IsBusy = true;

                // The watcher is already running before the listing starts. An entry created
                // meanwhile can therefore arrive both ways, and the created handler skips paths
                // that are already present.
                Application.Current.Dispatcher.BeginInvoke(
                    new Action(async () =>
                    {
                        await InitFolders();
                    }), DispatcherPriority.ContextIdle, null);
            }
            else if (!startWatching && WatchingActive)
            {
                if (_fileSystemWatcher == null)
                {
                    throw new InvalidOperationException("FileSystemWatcher is null");
                }

                WatchingActive = false;
                // The list is snapshotted with ToList because each stop call runs the same
                // recursion on that child's own Children.
                foreach (FileSystemItemLocalFolder child in Children.Cast<FileSystemItemLocalFolder>().Where(x => x.WatchingActive).ToList())
                {
                    child.UpdateWatching(false);
                }

                try
                {
                    // Events are switched off before the handlers are detached, so no callback
                    // starts in between.
                    _fileSystemWatcher.EnableRaisingEvents = false;
                    _fileSystemWatcher.Created -= FileSystemWatcherOnCreated;
                    _fileSystemWatcher.Deleted -= FileSystemWatcherOnDeleted;
                    _fileSystemWatcher.Renamed -= FileSystemWatcherOnRenamed;
                    _fileSystemWatcher.Error -= FileSystemWatcherOnError;
                    _fileSystemWatcher.Dispose();
                }
                catch (Exception ex)
                {
                }

                // The field is cleared even if disposal threw, so a later start can create a new
                // watcher.
                _fileSystemWatcher = null;
            }
        }
    }

    private void FileSystemWatcherOnError(object sender, ErrorEventArgs e)
    {
    }

    /// <summary>
    /// Attributes are read from the new path on the watcher thread. If the entry is gone or
    /// unreadable, the event is ignored. Folders and files are then updated on the dispatcher under
    /// the semaphore for each collection they live in.
    /// </summary>
    private void FileSystemWatcherOnRenamed(object sender, RenamedEventArgs e)
    {
        FileAttributes attr;
        try
        {
            attr = File.GetAttributes(e.FullPath);
        }
        catch (Exception ex)
        {
            return;
        }

        Application.Current.Dispatcher.BeginInvoke(
            new Action(async () =>
            {
                if (attr.HasFlag(FileAttributes.Directory))
                {
                    var semaphoreFolder = _foldersSemaphore.WaitAsync();
                    await semaphoreFolder;
                    var folders = Children.Cast<FileSystemItemLocalFolder>().Where(x => x.FullName == e.OldFullPath).ToList();
                    if (folders.Count > 1)
                    {
                        throw new InvalidOperationException($"Multiple folders found with the same path '{e.OldFullPath}'.");
                    }
                    var folder = folders.FirstOrDefault();
                    if (folder != null)
                    {
                        // ReInitFolder queues a restart of that child's watcher on the new path
                        // and a reload of its subfolders.
                        folder.ReInitFolder(e.FullPath);
                        // The flag makes OnPropertyChanged skip Rename, because the directory has
                        // already moved on disk.
                        folder.RenameBySystem = true;
                        folder.Name = e.Name;
                        folder.RenameBySystem = false;
                        folder.FullName = e.FullPath;
                        // Moves only this node to its sorted place instead of rebuilding the
                        // collection.
                        ReOrderCollection(Children, folder);
                    }
                    _foldersSemaphore.Release();

                    var semaphoreFilesAndFolder = _filesAndFoldersSemaphore.WaitAsync();
                    await semaphoreFilesAndFolder;
                    var filesAndFolders = FilesAndFolders.Where(x => x is FileSystemItemLocalFolder).Cast<FileSystemItemLocalFolder>().SingleOrDefault(x => x.FullName == e.OldFullPath);
                    if (filesAndFolders != null)
                    {
                        filesAndFolders.ReInitFiles();
                        ReOrderCollection(FilesAndFolders, filesAndFolders);
                    }
                    _filesAndFoldersSemaphore.Release();
                }
                else
                {
                    var semaphoreFilesAndFolder = _filesAndFoldersSemaphore.WaitAsync();
                    await semaphoreFilesAndFolder;
                    // A renamed file keeps its item. Only FileInfo, Name and FullName are updated,
                    // then the item is moved to its sorted position.
                    var files = FilesAndFolders.Where(x => x is FileSystemItemLocalFile).Cast<FileSystemItemLocalFile>().Where(x => x.FullName == e.OldFullPath).ToList();
                    if (files.Count > 1)
                    {
                        throw new InvalidOperationException($"Multiple files found with the same path '{e.OldFullPath}'.");
                    }
                    var file = files.FirstOrDefault();
                    if (file != null)
                    {
                        file.FileInfo = new FileInfo(e.FullPath);
                        file.RenameBySystem = true;
                        file.Name = e.Name;
                        file.RenameBySystem = false;
                        file.FullName = e.FullPath;
                        ReOrderCollection(FilesAndFolders, file);
                    }
                    _filesAndFoldersSemaphore.Release();
                }
            }), null);
    }

    /// <summary>
    /// Queues a full reload of FilesAndFolders at normal dispatcher priority.
    /// </summary>
    private void ReInitFiles()
    {
        Application.Current.Dispatcher.BeginInvoke(
            new Action(async () =>
            {
                await InitFilesAndFolders();
            }), null);
    }

    /// <summary>
    /// On the dispatcher, stops any watcher, points DirectoryInfo at fullPath and starts watching
    /// there. Starting always schedules InitFolders, whether or not the parent is expanded.
    /// </summary>
    private void ReInitFolder(string fullPath)
    {
        Application.Current.Dispatcher.BeginInvoke(
            new Action(() =>
            {
                UpdateWatching(false);
                DirectoryInfo = new DirectoryInfo(fullPath);
                UpdateWatching(true);
            }), null);
    }

    /// <summary>
    /// Sorts a copy of the whole collection and moves only the given item. For example, renaming
    /// "a" to "z" in [a, b, c] gives old index 0 and new index 2, and Move(0, 2) yields [b, c, z].
    /// The result is correct only if the other items are already sorted.
    /// </summary>
    private void ReOrderCollection(ObservableCollection<TreeViewItemBase> collection, FileSystemItem file)
    {
        var newOrder = OrderCollection(collection.ToList());

        int oldIndex = collection.IndexOf(file);
        int newIndex = newOrder.IndexOf(file);
        if (oldIndex != newIndex)
        {
            collection.Move(oldIndex, newIndex);
        }
    }

    /// <summary>
    /// A deleted path has no attributes left to read, so it is matched by path against both
    /// collections. A folder match stops that node's watcher, disposes it and removes it from
    /// Children and FilesAndFolders; a file with that path is then removed from FilesAndFolders.
    /// </summary>
    private void FileSystemWatcherOnDeleted(object sender, FileSystemEventArgs e)
    {
        Application.Current.Dispatcher.BeginInvoke(
            new Action(async () =>
            {
                // Every entry in Children is a local folder node, so the cast holds.
                var children = Children.ToList().Cast<FileSystemItemLocalFolder>().Where(x => x.FullName == e.FullPath).ToList();
                if (children.Any())
                {
                    var semaphoreFolder = _foldersSemaphore.WaitAsync();
                    await semaphoreFolder;
                    foreach (FileSystemItemLocalFolder child in children)
                    {
                        var filesAndFolder = FilesAndFolders.ToList().Where(x => x is FileSystemItemLocalFolder).Cast<FileSystemItem>().SingleOrDefault(x => x.FullName == e.FullPath);
                        if (child.WatchingActive)
                        {
                            child.UpdateWatching(false);
                        }
                        child.Dispose();
                        Children.Remove(child);

                        if (filesAndFolder != null)
                        {
                            FilesAndFolders.Remove(filesAndFolder);
                        }
                    }
                    _foldersSemaphore.Release();
                }

                var files = FilesAndFolders.ToList().Where(x => x is FileSystemItemLocalFile).Cast<FileSystemItem>().SingleOrDefault(x => x.FullName == e.FullPath);
                if (files != null)
                {
                    var semaphoreFilesAndFolder = _filesAndFoldersSemaphore.WaitAsync();
                    await semaphoreFilesAndFolder;
                    FilesAndFolders.Remove(files);
                    _filesAndFoldersSemaphore.Release();
                }

            }), null);
    }

    /// <summary>
    /// Hidden entries are skipped. A new folder is inserted in sorted order into Children and
    /// FilesAndFolders wherever its path is not already present. If either insert happened,
    /// ReInitFolder starts its watcher and loads its subfolders. A new file goes only into
    /// FilesAndFolders.
    /// </summary>
    private void FileSystemWatcherOnCreated(object sender, FileSystemEventArgs e)
    {
        FileAttributes attr;
        try
        {
            attr = File.GetAttributes(e.FullPath);
        }
        catch (Exception ex)
        {
            return;
        }

        Application.Current.Dispatcher.BeginInvoke(
            new Action(async () =>
            {
                {
                    if (attr.HasFlag(FileAttributes.Directory))
                    {
                        var directory = new DirectoryInfo(e.FullPath);
                        if (directory.Attributes.HasFlag(FileAttributes.Hidden))
                            return;

                        // The node is built before the semaphore is awaited, so the path check
                        // below compares against the collection as it stands after the wait.
                        FileSystemItemLocalFolder folder = new FileSystemItemLocalFolder(this, FileSystemItemType.Folder, directory, null, SpecialItemType.Undefined);
                        bool inserted = false;
                        var semaphoreFolder = _foldersSemaphore.WaitAsync();
                        await semaphoreFolder;
                        if (Children.Cast<FileSystemItemLocalFolder>().ToList().All(x => x.FullName != folder.FullName))
                        {
                            InsertInCollection(Children, folder);
                            inserted = true;
                        }
                        _foldersSemaphore.Release();

                        var semaphoreFilesAndFolder = _filesAndFoldersSemaphore.WaitAsync();
                        await semaphoreFilesAndFolder;
                        if (FilesAndFolders.ToList().Where(x => x is FileSystemItemLocalFolder).Cast<FileSystemItemLocalFolder>().All(x => x.FullName != folder.FullName))
                        {
                            InsertInCollection(FilesAndFolders, folder);
                            inserted = true;
                        }
                        _filesAndFoldersSemaphore.Release();

                        if (inserted)
                        {
                            folder.ReInitFolder(e.FullPath);
                        }
                    }
                    else
                    {
                        var file = new FileInfo(e.FullPath);
                        if (file.Attributes.HasFlag(FileAttributes.Hidden))
                            return;

                        FileSystemItemLocalFile fileSystemItemLocalFile = new FileSystemItemLocalFile(this, FileSystemItemType.File, file);
                        var semaphoreFilesAndFolder = _filesAndFoldersSemaphore.WaitAsync();
                        await semaphoreFilesAndFolder;
                        if (FilesAndFolders.ToList().Where(x => x is FileSystemItemLocalFile).Cast<FileSystemItemLocalFile>().All(x => x.FullName != fileSystemItemLocalFile.FullName))
                        {
                            InsertInCollection(FilesAndFolders, fileSystemItemLocalFile);
                        }
                        _filesAndFoldersSemaphore.Release();
                    }
                }
            }), null);
    }

    /// <summary>
    /// Finds the insert position by sorting a copy that includes the new item. For example, adding
    /// "file10" to [folderA, file2, file9] sorts to [folderA, file2, file9, file10], giving index
    /// 3. This relies on the collection already being sorted.
    /// </summary>
    private void InsertInCollection(ObservableCollectionEx<TreeViewItemBase> collection, FileSystemItem item)
    {
        var list = collection.ToList();
        list.Add(item);
        var orderedList = OrderCollection(list);
        int index = orderedList.IndexOf(item);
        collection.Insert(index, item);
    }

    /// <summary>
    /// Local folders come first, then local files, then any other items, each group in natural name
    /// order. Descending order on the bool puts true before false.
    /// </summary>
    private static List<TreeViewItemBase> OrderCollection(IEnumerable<TreeViewItemBase> list)
    {
        return list.OrderByDescending(x => x is FileSystemItemLocalFolder).ThenByDescending(x => x is FileSystemItemLocalFile).ThenBy(x => x.Name, NaturalStringComparer.Instance).ToList();
    }

#endregion Watching

    #region Attribs
    public override SpecialItemType SpecialItemType { get; }

    /// <summary>
    /// A change notification is raised only when the value actually changes.
    /// </summary>
    public bool AccessDenied
    {
        get => _accessDenied;
        set
        {
            if (value == _accessDenied)
            {
                return;
            }
            _accessDenied = value;
            OnPropertyChanged(nameof(AccessDenied));
        }
    }

    private bool _accessDenied;

    /// <summary>
    /// Reads through DirectoryInfo, so it needs a node that was built with a directory.
    /// </summary>
    public override DateTime Created => DirectoryInfo.CreationTime;

    public override DateTime Modified => DirectoryInfo.LastWriteTime;

    /// <summary>
    /// Moves the directory to a new name under the same parent and stops this node's watcher first.
    /// On success the watcher stays off until the parent's rename event restarts it through
    /// ReInitFolder. For a source of C:\a\b and newName "sub\x", the destination parent is
    /// C:\a\sub, not C:\a, so the call throws and the rename is rolled back.
    /// </summary>
    public override bool Rename(string newName)
    {
        // Records the watching state before the attempt, so the failure path can restore it.
        bool wasWatching = WatchingActive;
        try
        {
            string sourcePath = DirectoryInfo.FullName;
            DirectoryInfo sourceFolder = Directory.GetParent(sourcePath);

            string destinationPath = Path.Combine(Path.GetDirectoryName(sourcePath), newName);
            DirectoryInfo destinationFolder = Directory.GetParent(destinationPath);

            if (sourceFolder.FullName != destinationFolder.FullName)
            {
                throw new InvalidOperationException("Rename only allowed with same parent");
            }

            UpdateWatching(false);
            Directory.Move(sourcePath, destinationPath);

            return true;
        }
        catch (Exception ex)
        {
            // Restores Name to the real directory name. RenameBySystem is set so this rollback
            // does not start another rename.
            RenameBySystem = true;
            Name = DirectoryInfo.Name;
            RenameBySystem = false;
            if (wasWatching)
            {
                UpdateWatching(true);
            }
            return false;
        }
    }

    #endregion Attribs


}
