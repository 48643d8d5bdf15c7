/*
 * Represents a folder on a device in the file explorer tree, backed by a DeviceDirectoryInfo that
 * supplies its path, name and timestamps. Init clears the folder's current children and asks the
 * shared queue worker to read the directory again. GetFolderDepth walks down the tree by expanding
 * child folders and waiting for their loads. The item subscribes to its own and its parent's
 * change events, and Dispose removes those subscriptions.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.Queue;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Device
{
 public sealed class FileSystemItemDeviceFolder : FileSystemItemFolder
 {
  private readonly FileOperationsQueueWorker _fileOperationsQueueWorker;
	 private readonly DeviceDirectoryInfo _directoryInfo;
	 private bool _accessDenied;

  public override SpecialItemType SpecialItemType { get; }

  public FileSystemItemDeviceFolder(FileOperationsQueueWorker fileOperationsQueueWorker, FileSystemItemDeviceFolder parent, FileSystemItemType fileSystemItemType, DeviceDirectoryInfo directoryInfo, string name = null, SpecialItemType specialItemType = SpecialItemType.Undefined)
    : base(fileSystemItemType)
  {
   _fileOperationsQueueWorker = fileOperationsQueueWorker;
   _directoryInfo = directoryInfo;

   Parent = parent;

   if (directoryInfo != null)
   {
    DirectoryInfo = directoryInfo;

    // set folder path
    FullName = DirectoryInfo.FullName;

    // set name of dir
    if (fileSystemItemType == FileSystemItemType.Folder && string.IsNullOrEmpty(name))
    {
     Name = DirectoryInfo.Name;
    }
    else if (!string.IsNullOrEmpty(name))
    {
     Name = name;
    }
   }
   else if (!string.IsNullOrEmpty(name))
   {
    // Without directory info, an explicit name still labels the item, with an empty path. If the
    // name is also empty, neither Name nor FullName is set here.
    Name = name;
    FullName = string.Empty;
   }

   // Set special item
   SpecialItemType = specialItemType;

   if (parent != null)
   {
    parent.PropertyChanged += ParentOnPropertyChanged;

    var isExpanded = Parent.IsExpanded;
   }

   PropertyChanged += OnPropertyChanged;
  }

	 private void ParentOnPropertyChanged(object sender, PropertyChangedEventArgs e)
  {
	 }

  /// <summary>
  /// Disposes the children from a snapshot of the collection on the calling thread.
  /// </summary>
  public override void Dispose()
  {
   base.Dispose();
   foreach (TreeViewItemBase childeItem in Children.ToList())
   {
    childeItem.Dispose();
   }

   if (Parent != null)
   {
    Parent.PropertyChanged -= ParentOnPropertyChanged;
   }

   PropertyChanged -= OnPropertyChanged;
	 }

  private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
  {
   // Reacts only when a folder's displayed name differs from the directory name. Because Rename
   // here returns false, the edited Name is kept as typed.
   if (e.PropertyName == nameof(Name) && FileSystemItemType == FileSystemItemType.Folder && DirectoryInfo != null && Name != DirectoryInfo.Name)
   {
    if (Rename(Name))
    {
     Name = DirectoryInfo.Name;
    }
   }
  }

  public DeviceDirectoryInfo DirectoryInfo { get; set; }

  public bool AccessDenied
  {
	  get => _accessDenied;
	  set
	  {
		  // Setting the same value raises no change notification.
		  if (value == _accessDenied)
		  {
			  return;
		  }

		  _accessDenied = value;
		  OnPropertyChanged(nameof(AccessDenied));
	  }
  }

  public override DateTime Created => DirectoryInfo.CreationTime;
  public override DateTime Modified => DirectoryInfo.LastWriteTime;

  public override bool Rename(string newName)
  {
   return false;
  }

  public static List<DirectoryObjectInfo> OrderDirectoryInfo(DirectoryInfo directoryInfo)
  {
   // Sorting on a bool in descending order puts true first, so directories come first, then files,
   // then any other type. Names within each group use natural order, so "dir2" sorts before
   // "dir10".
   return directoryInfo.DirectoryObjects.OrderByDescending(x => x.Type == DirectoryObjectInfoType.Directory).ThenByDescending(x => x.Type == DirectoryObjectInfoType.File).ThenBy(x => x.Name, NaturalStringComparer.Instance).ToList();
  }

  public void Init()
  {
   IsBusy = true;

   foreach (TreeViewItemBase fileInfo in FilesAndFolders.Where(x => x is FileSystemItemDeviceFile))
   {
    fileInfo.Dispose();
   }

   // Cast throws InvalidCastException if any child is not a device folder.
   foreach (FileSystemItemDeviceFolder directoryInfo in Children.Cast<FileSystemItemDeviceFolder>())
   {
    directoryInfo.Dispose();
   }

   FilesAndFolders.Clear();
   Children.Clear();

   // The queue worker does the reading after all old items have been disposed and cleared.
   _fileOperationsQueueWorker.ReadDirectoryInfo(this);
  }

  /// <summary>
  /// A folder with no child folders returns 0, and each level adds 1. For example, in root → A → B
  /// with B empty, B gives 0, A gives 1 and root gives 2.
  /// </summary>
  public async Task<int> GetFolderDepth()
  {
	  int depth = 0;

		List<FileSystemItemDeviceFolder> folders = Children.Where(x => x is FileSystemItemDeviceFolder).Cast<FileSystemItemDeviceFolder>().ToList();

		if (!folders.Any())
	  {
		  return depth;
	  }

		foreach (FileSystemItemDeviceFolder folder in folders)
	  {
		  folder.IsExpanded = true;

		  // Polls every millisecond until the expanded child is no longer busy, so its children
		  // are present before recursing.
		  if (folder.IsBusy)
		  {
			  while (folder.IsBusy)
			  {
				  await Task.Delay(1);
			  }
		  }

			int d = (await folder.GetFolderDepth()) + 1;
			depth = Math.Max(d, depth);
	  }

	  return depth;
  }
 }
}
