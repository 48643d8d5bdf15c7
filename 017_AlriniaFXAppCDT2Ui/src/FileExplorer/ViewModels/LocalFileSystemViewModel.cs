/*
 * Drives the local-disk side of the file explorer as a tree of folder nodes. Init builds a single
 * "This Computer" root holding the desktop, documents, pictures and downloads folders plus every
 * ready drive. Navigation by path, up, back or forward works only by setting IsSelected or
 * IsExpanded on existing nodes. Creating a folder makes the directory and then waits for it to
 * appear among the selected folder's items. Deleting joins the chosen paths into one string for a
 * shell file-operation wrapper.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Threading;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Local;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.ViewModels;

 public class LocalFileSystemViewModel : FileSystemViewModel
 {
  private readonly Dispatcher                               _dispatcher;
  private          FileSystemItemLocalFolder                _root;
  public           RelayCommand<FileSystemItem>             OpenFolderInWindowExplorerCommand { get; }

  public LocalFileSystemViewModel()
  {
   _dispatcher                       = Dispatcher.CurrentDispatcher;
   OpenFolderInWindowExplorerCommand = new RelayCommand<FileSystemItem>(OpenFolderInWindowExplorer);
   Folders.CollectionChanged         += FoldersOnCollectionChanged;
  }

  /// <summary>
  /// The root and the known folders open their system location. A file opens Explorer with the file
  /// highlighted, and any other item opens its own path. Any failure is shown in an error box.
  /// </summary>
  private void OpenFolderInWindowExplorer(FileSystemItem fileSystemItem)
  {
   try
   {
    switch (fileSystemItem.SpecialItemType)
    {
       case SpecialItemType.Computer:
        Process.Start("explorer");

        break;

       case SpecialItemType.Desktop:
        Process.Start(new ProcessStartInfo(Environment.GetFolderPath(Environment.SpecialFolder.Desktop)) { UseShellExecute = true });

        break;

       case SpecialItemType.Documents:
        Process.Start(new ProcessStartInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) { UseShellExecute = true });

        break;

       case SpecialItemType.Pictures:
        Process.Start(new ProcessStartInfo(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)) { UseShellExecute = true });

        break;

       default:
        if (fileSystemItem is FileSystemItemLocalFile)
        {
         // For C:\a\b.txt this gives /select, "C:\a\b.txt"; the quotes keep a path with spaces as
         // one argument.
         string args = "/select, \"" + fileSystemItem.FullName + "\"";
         Process.Start("explorer.exe", args);
        }
        else
        {
         Process.Start(new ProcessStartInfo(fileSystemItem.FullName) { UseShellExecute = true });
        }

        break;
    }
   }
   catch (Exception ex)
   {
    MessageBoxEx.ShowError(ex);
   }
  }

  private void FoldersOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
  {
  }

  public override bool CanCreateNewFolder(FileSystemItemFolder fileSystemItemFolder)
  {
   // The root has no directory of its own (Init passes null), so it is the one folder that refuses
   // a new subfolder.
   FileSystemItemLocalFolder localFolder = (FileSystemItemLocalFolder) fileSystemItemFolder;

   return localFolder.SpecialItemType != SpecialItemType.Computer;
  }

  public override bool CanDeleteFileSystemItem()
  {
   // Selected items take priority. With no selection, only an ordinary folder may be deleted,
   // which protects the root, the known folders and the drive nodes.
   if ( SelectedItems.Any() )
   {
    return true;
   }

   var selectedFolder = SelectedFolder;

   if ( selectedFolder == null )
   {
    return false;
   }

   return selectedFolder.SpecialItemType == SpecialItemType.Undefined;
  }

  public override bool CanRefreshFolder(FileSystemItemFolder fileSystemItemFolder)
  {
   // The root built in Init has no parent, so "This Computer" cannot be refreshed.
   if ( fileSystemItemFolder.Parent is not null )
   {
    return true;
   }

   return false;
  }

  protected override async void CreateNewFolder()
  {
   FileSystemItemLocalFolder targetFolder = (FileSystemItemLocalFolder) SelectedFolder;

   string currentFolder = targetFolder.DirectoryInfo.FullName;
   string newFolderName = SoftwareTexts.AppNewFolderTitle;

   // If the localized title cannot be used as a path, the fixed English name is used instead.
   if ( FileHelper.FilePathHasInvalidChars(newFolderName) )
   {
    newFolderName = "New Folder";
   }

   string newFolderPath = Path.Combine(currentFolder, newFolderName);

   var i = 0;

   // If "New Folder" exists, the loop tries "New Folder 1", then "New Folder 2", and so on until
   // it finds a free name.
   while ( Directory.Exists(newFolderPath) )
   {
    string newFolderNameCountExt = $@"{newFolderName} {++i}";

    newFolderPath = Path.Combine(currentFolder, newFolderNameCountExt);
   }

   try
   {
    Directory.CreateDirectory(newFolderPath);

    FileSystemItemLocalFolder newFolder = null;

    i = 0;

    // The folder's item list is not filled here, so the loop looks for the new path up to 1000
    // times with 1 ms pauses between tries.
    while ( newFolder == null && i < 1000 )
    {
     newFolder = SelectedFolder.FilesAndFolders.Where(x => x is FileSystemItemLocalFolder)
                               .Cast<FileSystemItemLocalFolder>()
                               .SingleOrDefault(x => x.DirectoryInfo.FullName == newFolderPath);

     await Task.Delay(1);

     ++i;
    }

    if ( newFolder != null )
    {
     // The found folder is selected and put into edit mode so the user can type a name. If it
     // never appears, the exception thrown below ends the method without a message, as any other
     // error here does.
     SelectedItem = newFolder;

     newFolder.IsInFlatEditMode = true;
    }
    else
    {
     throw new InvalidOperationException($"NewFolder {newFolderPath} not found");
    }
   }
   catch ( Exception )
   {
   }
  }

  protected override void DeleteFileSystemItems()
  {
   if ( SelectedItems.Any() )
   {
    // Both branches pass false, so this path always uses the recycle bin.
    DeleteFileSystemItems(SelectedItems, false);
   }
   else if ( SelectedFolder is not null )
   {
    DeleteFileSystemItems(new List<FileSystemItem>
                          {
                           SelectedFolder
                          }, false);
   }
  }

  /// <summary>
  ///  This methods creates the File System inside FileExplorerViewModel.Folders
  /// </summary>
  public override void Init()
  {
   // The root has no DirectoryInfo and gets its label from the localized text.
   _root = new FileSystemItemLocalFolder(parent: null,
                                         fileSystemItemType: FileSystemItemType.Folder,
                                         directoryInfo: null,
                                         SoftwareTexts.T_FileExplorer_ThisComputer,
                                         specialItemType: SpecialItemType.Computer);

   Folders.Add(_root);

   _root.Children.Add(new FileSystemItemLocalFolder(_root,
                                                                FileSystemItemType.Folder,
                                                                new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)),
                                                                specialItemType: SpecialItemType.Desktop));

   _root.Children.Add(new FileSystemItemLocalFolder(_root,
                                                                FileSystemItemType.Folder,
                                                                new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal)),
                                                                specialItemType: SpecialItemType.Documents));

   _root.Children.Add(new FileSystemItemLocalFolder(_root,
                                                                FileSystemItemType.Folder,
                                                                new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)),
                                                                specialItemType: SpecialItemType.Pictures));

   // Downloads comes from KnownFolder because Environment.SpecialFolder has no entry for it.
   _root.Children.Add(new FileSystemItemLocalFolder(_root,
                                                                FileSystemItemType.Folder,
                                                                new DirectoryInfo(new KnownFolder(KnownFolderType.Downloads).Path),
                                                                specialItemType: SpecialItemType.Downloads));

   /***********************
    *  Logical Drives
    **********************/

   var drives = DriveInfo.GetDrives();

   foreach ( DriveInfo driveInfo in drives )
   {
    // Drives that are not ready, such as an empty optical drive, are skipped, since reading their
    // VolumeLabel would throw.
    if ( driveInfo.IsReady )
    {
     // A labelled drive shows as "Data (D:\)"; an unlabelled one shows only "D:\".
     string label = string.IsNullOrEmpty(driveInfo.VolumeLabel)
                     ? driveInfo.Name
                     : $"{driveInfo.VolumeLabel} ({driveInfo.Name})";

     // Drive types other than network and removable, such as fixed or CD-ROM drives, keep the
     // plain Drive type.
     SpecialItemType specialItemType = SpecialItemType.Drive;

     if ( driveInfo.DriveType == DriveType.Network )
     {
      specialItemType = SpecialItemType.NetworkDrive;
     }
     else if ( driveInfo.DriveType == DriveType.Removable )
     {
      specialItemType = SpecialItemType.RemovableDrive;
     }

     _root.Children.Add(new FileSystemItemLocalFolder(_root,
                                                                  FileSystemItemType.Folder,
                                                                  driveInfo.RootDirectory,
                                                                  label,
                                                                  specialItemType: specialItemType));
    }
   }

   _root.IsExpanded = true;
   _root.IsSelected = true;
  }

  protected override async void Navigate(string path)
  {
   if ( _root != null )
   {
    // A path that matches the root or one of its direct children is selected at once, without
    // walking the path.
    if ( path == _root.FullName )
    {
     Folders.First().IsSelected = true;

     return;
    }

    var existingFolder = _root.Children.FirstOrDefault(x => x is FileSystemItemLocalFolder localFolder && localFolder.FullName == path);

    if ( existingFolder != null )
    {
     existingFolder.IsSelected = true;

     return;
    }
   }

   if ( !Directory.Exists(path) )
   {
    return;
   }

   string[] separators = {"\\"};

   // "D:\Work\Proj" splits into "D:", "Work" and "Proj". Each part is matched against
   // DirectoryInfo.Name with the trailing backslash trimmed, so the drive node "D:\" matches "D:".
   string[] split = path.Split(separators, StringSplitOptions.RemoveEmptyEntries);

   FileSystemItemLocalFolder parentFolder = Folders.First() as FileSystemItemLocalFolder;

   for ( var i = 0; i < split.Length; i++ )
   {
    string item = split[i];

    FileSystemItemLocalFolder childFolder = parentFolder.Children.Cast<FileSystemItemLocalFolder>().SingleOrDefault(x => x.DirectoryInfo.Name.TrimEnd('\\') == item);

    if ( childFolder is null )
    {
     // The walk stops without a message at the first part that has no node, leaving the deepest
     // folder it reached expanded.
     break;
    }

    if ( i == split.Length - 1 )
    {
     childFolder.IsSelected = true;
    }
    else
    {
     childFolder.IsExpanded = true;

     //Wait until LoadFolders ist finished...
     if ( childFolder.IsBusy )
     {
      // The next part is looked up in this folder's Children, so the walk waits here until IsBusy
      // clears before going on.
      while ( childFolder.IsBusy )
      {
       await Task.Delay(1);
      }
     }

     parentFolder = childFolder;
    }
   }
  }

  protected override void NavigateUp()
  {
   // At the root, Parent is null and nothing happens.
   if ( SelectedFolder?.Parent is { } parent )
   {
    parent.IsSelected = true;
   }
  }

  protected override void NavigateBack()
  {
   // NavigationHistory is read by position: back takes the entry just before
   // CurrentNavigationIndex.
   var folderToNavigateBack = NavigationHistory.ElementAt(CurrentNavigationIndex - 1) as FileSystemItemLocalFolder;

   if ( folderToNavigateBack != null )
   {
    // Only navigate back if the folder exist...or if it is the "ThisComputer"-Item
    if ( folderToNavigateBack.SpecialItemType == SpecialItemType.Computer || Directory.Exists(path: folderToNavigateBack.DirectoryInfo.FullName))
    {
     // The flag is held only while the selection changes, and the index is then stepped here by
     // hand.
     SuppressNavigationUpdate = true;

     folderToNavigateBack.IsSelected = true;

     SuppressNavigationUpdate = false;

     CurrentNavigationIndex--;

     UpdatePreviousAndNextFolder();
    }
   }
  }

  protected override void NavigateForward()
  {
   // This mirrors NavigateBack, taking the history entry just after the current index.
   var folderToNavigateForward = NavigationHistory.ElementAt(CurrentNavigationIndex + 1) as FileSystemItemLocalFolder;

   if ( folderToNavigateForward != null )
   {
    // Only navigate forward if the folder exist...or if it is the "ThisComputer"-Item
    if ( folderToNavigateForward.SpecialItemType == SpecialItemType.Computer || Directory.Exists(path: folderToNavigateForward.DirectoryInfo.FullName))
    {
     // As in NavigateBack, the selection is set with the flag raised, and then the index moves
     // forward by one.
     SuppressNavigationUpdate = true;

     folderToNavigateForward.IsSelected = true;

     SuppressNavigationUpdate = false;

     CurrentNavigationIndex++;

     UpdatePreviousAndNextFolder();
    }
   }
  }

  /// <summary>
  ///  Reloads the content of a FileSystemItemFolder
  /// </summary>
  /// <param name="folder"></param>
  protected override async void RefreshFolder(FileSystemItemFolder folder)
  {
   FileSystemItemLocalFolder localFolder = folder as FileSystemItemLocalFolder;

   // The subfolder list is reloaded first, and the files and folders only after it has finished.
   await localFolder.InitFolders();

   await localFolder.InitFilesAndFolders();
  }

  public override void Dispose()
  {
   base.Dispose();

   // The first entry in Folders is the root built in Init, so disposing it covers the tree.
   Folders.FirstOrDefault()?.Dispose();
  }

  public override void DeleteFileSystemItems(IList<FileSystemItem> fileSystemItemsToDelete, bool deletePermanently)
  {
   var longString = new StringBuilder();

   for ( var i = 0; i < fileSystemItemsToDelete.Count; i++ )
   {
    if ( i > 0 )
    {
     // The paths are separated by '\0', so two items give "C:\a.txt\0C:\b" as one string.
     longString.Append('\0');
    }

    FileSystemItem fileSystemItem = fileSystemItemsToDelete[i];

    // Items that are neither a local file nor a local folder add no path.
    if ( fileSystemItem is FileSystemItemLocalFile localFile )
    {
     longString.Append(localFile.FileInfo.FullName);
    }
    else if ( fileSystemItem is FileSystemItemLocalFolder localFolder )
    {
     longString.Append(localFolder.DirectoryInfo.FullName);
    }
   }

   // The same joined string goes either to permanent deletion or to the recycle bin.
   if ( deletePermanently )
   {
    FileOperationAPIWrapper.Delete(longString.ToString());
   }
   else
   {
    FileOperationAPIWrapper.MoveToRecycleBin(longString.ToString());
   }
  }
 }
