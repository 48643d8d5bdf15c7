/*
 * Shows a connected device's file system as an explorer tree and turns user actions into queued
 * device operations. Init builds one root folder named from the device's product model and tag,
 * and each folder item loads its own children. FileExists, DirectoryExists and GetFolder answer
 * path questions by walking that in-memory tree rather than asking the device. Create and delete
 * first confirm through dialogs owned by View, then hand the work to the shared
 * FileOperationsQueueWorker, and several actions are refused while the physical device is not
 * ready.
 */
#region using

using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Device;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.Queue;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.Views;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

#endregion

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.ViewModels
{
    public class DeviceFileSystemViewModel : FileSystemViewModel
    {
        #region Fields

        /// <summary>
        /// Supplies the IsReady gate, the device info used for the root name, and the extended file
        /// system flag passed to the new-folder dialog.
        /// </summary>
        private readonly PhysicalDeviceViewModel  _physicalDeviceViewModel;
        /// <summary>
        /// Shared queue that receives every create and delete request; it is also handed to the
        /// root folder so the tree can use it.
        /// </summary>
        private readonly FileOperationsQueueWorker _fileOperationsQueueWorker;
        /// <summary>
        /// Replaced on every Init; GetFolder starts its walk here, while the existence checks start
        /// from Folders.First(), which is this same object once Init has run.
        /// </summary>
        private FileSystemItemDeviceFolder         _root;

        #endregion

        #region Properties

        /// <summary>
        /// Owner window for the new-folder dialog and all delete confirmations; it must be set
        /// before those actions run.
        /// </summary>
        public Window View { get; set; }

        #endregion

        #region  Constructor

        public DeviceFileSystemViewModel(PhysicalDeviceViewModel physicalDeviceViewModel, FileOperationsQueueWorker fileOperationsQueueWorker)
        {
            _physicalDeviceViewModel   = physicalDeviceViewModel;
            _fileOperationsQueueWorker = fileOperationsQueueWorker;
        }

        #endregion

        #region Public

        /// <summary>
        /// The folder argument is ignored; creation depends only on device readiness.
        /// </summary>
        public override bool CanCreateNewFolder(FileSystemItemFolder fileSystemItemFolder)
        {
            return _physicalDeviceViewModel.IsReady;
        }

        public override bool CanDeleteFileSystemItem()
        {
            return _physicalDeviceViewModel.IsReady;
        }

        public override bool CanRefreshFolder(FileSystemItemFolder fileSystemItemFolder)
        {
            return _physicalDeviceViewModel.IsReady;
        }

        /// <summary>
        ///     Check if file exists. At the moment the NXT services provides no possibility to check if a file exists so we use
        ///     the
        ///     tree that we use for the explorers. So schema is: root\folder\folder... If we specify only the folder name we
        ///     expect it's a file in the root directory
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool FileExists(string path)
        {
            // Null or empty paths are treated as missing, which differs from DirectoryExists,
            // where an empty path means the root.
            if (string.IsNullOrEmpty(path))
                return false;

            // Only paths with an extension count as files, so "DATA\LOG" is reported missing even
            // if such an item exists.
            if (Path.HasExtension(path) == false)
                return false;

            // Empty segments are dropped, so "\\A\\\\B.TXT" splits into "A" and "B.TXT".
            string[] fullPath = path.Split(new[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
            if (!fullPath.Any())
                return false;

            //We have to check if any subdirectory given exists and then check if the file exists in the resulting subdirectory
            string fileName = fullPath.Last();
            // Throws if Folders is empty, so Init must have run first.
            FileSystemItemDeviceFolder baseDirectory = Folders.First() as FileSystemItemDeviceFolder;

            // Example: "B.TXT" checks only the root's direct file items, using a case-sensitive
            // name match.
            if (fullPath.Length == 1) //File in root directory
            {
                return (baseDirectory != null && baseDirectory.FilesAndFolders.Where(x => x is FileSystemItemDeviceFile).Any(x => x.Name == fileName));
            }

            // Example: for "A\B\F.TXT", i=0 moves into A under the root, i=1 into B, and i=2
            // checks B's files for "F.TXT".
            for (var i = 0; i < fullPath.Length; i++)
            {
                if (i == fullPath.Length - 1) //File is in deepest subdirectory
                {
                    return (baseDirectory != null && baseDirectory.FilesAndFolders.Where(x => x is FileSystemItemDeviceFile).Any(x => x.Name == fileName));
                }

                string subdirectoryName = fullPath[i];
                // Cast throws InvalidCastException if Children holds any other item type, and
                // SingleOrDefault throws if two folders share the name; the trailing backslash is
                // trimmed from the stored name before comparing.
                var nextDirectory = baseDirectory?.Children.Cast<FileSystemItemDeviceFolder>().SingleOrDefault(x => x.DirectoryInfo.Name.TrimEnd('\\') == subdirectoryName);
                if (nextDirectory != null)
                    baseDirectory = nextDirectory;
                else
                    return false;
            }
            // Reached only if the loop never runs, which cannot happen once at least one segment
            // exists.
            return false;
        }

        /// <summary>
        ///     Check if directory exists. At the moment the NXT services provides no possibility to check so we use
        ///     the tree that we use for the explorers. So schema is: root\folder\folder...
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool DirectoryExists(string path)
        {
            // Only the exact empty string means the root, so null reaches Split and throws.
            if (path == "")
                return true; //Root directory

            // Segments are matched one level at a time against each folder's already loaded
            // children, so folders not yet loaded count as missing.
            var directoryPath     = path.Split(new[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
            FileSystemItemDeviceFolder baseDirectory = Folders.First() as FileSystemItemDeviceFolder;

            for (var i = 0; i < directoryPath.Length; i++)
            {
                string subdirectoryName = directoryPath[i];
                // Example: "A\B" finds A under the root at i=0, moves into it, and returns true
                // once B is found at i=1.
                var    nextDirectory    = baseDirectory?.Children.Cast<FileSystemItemDeviceFolder>().SingleOrDefault(x => x.DirectoryInfo.Name.TrimEnd('\\') == subdirectoryName);
                if (nextDirectory != null)
                {
                    if (i == directoryPath.Length - 1)
                        return true;

                    baseDirectory = nextDirectory;
                }
                else
                    return false;
            }
            // Reached when there are no segments, for example a path made only of backslashes.
            return false;
        }

        #endregion

        #region  Overrides

        /// <summary>
        /// As an async void method, any exception thrown after the await is raised on the caller's
        /// synchronization context instead of being returned to the caller.
        /// </summary>
        protected override async void Navigate(string path)
        {
            // Resolves to null for an unknown path, in which case the selection stays unchanged.
            var folder = await GetFolder(path);
            if (folder != null)
            {
                folder.IsSelected = true;
            }
        }

        /// <summary>
        /// Does nothing at the root, whose Parent is null.
        /// </summary>
        protected override void NavigateUp()
        {
            var parent = SelectedFolder?.Parent;
            if (parent != null)
            {
                parent.IsSelected = true;
            }
        }

        protected override void NavigateBack()
        {
            // Requires CurrentNavigationIndex to be at least 1, because ElementAt throws when the
            // index is out of range.
            var folder = NavigationHistory.ElementAt(CurrentNavigationIndex - 1) as FileSystemItemDeviceFolder;
            if (folder != null)
            {
                // The root (Actuator) is always accepted, while other history entries must still
                // exist in the current tree, so removed folders are skipped silently.
                if (folder.SpecialItemType == SpecialItemType.Actuator || DirectoryExists(folder.DirectoryInfo.FullName))
                {
                    // The flag is raised only while the selection changes, so anything reading it
                    // during that change sees it set; the history index is then moved here by
                    // hand.
                    SuppressNavigationUpdate = true;
                    folder.IsSelected         = true;
                    SuppressNavigationUpdate = false;
                    // The index is updated only on success, so a failed check leaves the history
                    // position unchanged.
                    CurrentNavigationIndex--;
                    UpdatePreviousAndNextFolder();
                }
            }
        }

        protected override void NavigateForward()
        {
            var folder = NavigationHistory.ElementAt(CurrentNavigationIndex + 1) as FileSystemItemDeviceFolder;
            if (folder != null)
            {
                if (folder.SpecialItemType == SpecialItemType.Actuator || DirectoryExists(folder.DirectoryInfo.FullName))
                {
                    SuppressNavigationUpdate = true;
                    folder.IsSelected         = true;
                    SuppressNavigationUpdate = false;
                    CurrentNavigationIndex++;
                    UpdatePreviousAndNextFolder();
                }
            }
        }

        /// <summary>
        /// Validates the selection, asks for a name in a modal dialog, normalizes the name, and
        /// queues the creation unless a folder with that name already exists.
        /// </summary>
        protected override void CreateNewFolder()
        {
            // Raises an InvalidOperationException when the selected folder is not a device folder.
            if (!(SelectedFolder is FileSystemItemDeviceFolder current))
                throw new InvalidOperationException($@"{nameof(SelectedFolder)} is not of type {typeof(FileSystemItemDeviceFolder)}");

            // The dialog is seeded with "NEW_DIR" and told whether the extended file system is
            // supported.
            var viewModel = new NewFolderDialogViewModel(current, _physicalDeviceViewModel.RenlanixDeviceInfoService.IsExtendedFileSystemSupported) { NewFolderName = "NEW_DIR" };
            if (!WindowHelper.ShowWindowModal(View, new NewFolderDialog(), viewModel))
                return;

            // Example: with current.FullName "data" and input "logs", this gives name "LOGS" and
            // path "DATA\LOGS".
            string newFolderName = viewModel.NewFolderName.ToUpperInvariant();
            string newFolderPath = (current.FullName + "\\" + newFolderName).ToUpperInvariant();
            // A duplicate name returns silently without telling the user.
            if (current.Children.Cast<FileSystemItemDeviceFolder>().Any(x => x.FullName == newFolderPath))
                return;

            // Only queued here; the tree changes only when the worker and folder items process it.
            _fileOperationsQueueWorker.CreateDirectory(current.FullName, newFolderPath, newFolderName);
        }

        protected override void DeleteFileSystemItems()
        {
            // Selected items take priority, and the selected folder is used only when nothing else
            // is selected.
            if (SelectedItems.Any())
            {
                DeleteFileSystemItems(SelectedItems, true);
            }
            else if (SelectedFolder != null)
            {
                DeleteFileSystemItems(new List<FileSystemItem> { SelectedFolder }, true);
            }
        }

        /// <summary>
        /// Gates on readiness, asks for confirmation with wording chosen by item count and type,
        /// then queues one delete for each plain file or folder.
        /// </summary>
        public override void DeleteFileSystemItems(IList<FileSystemItem> fileSystemItemsToDelete, bool deletePermanently)
        {
            // An empty list reaches First() below and throws InvalidOperationException.
            if (!_physicalDeviceViewModel.IsReady) return;
            // With several items, three prompts are possible: all files, all folders, or a mixed
            // list, each showing the count and defaulting to No.
            if (fileSystemItemsToDelete.Count > 1)
            {
                // Any answer other than Yes, including closing the box, cancels the whole delete.
                if (fileSystemItemsToDelete.All(x => x.FileSystemItemType == FileSystemItemType.File))
                {
                    var result = MessageBoxEx.ShowQuestion(View,
                                                           SoftwareTexts
                                                              .T_FileExplorer_AskForDeletingFiles
                                                              .Replace("$COUNT$", fileSystemItemsToDelete.Count.ToString(System.Globalization.CultureInfo.CurrentUICulture)),
                                                           SoftwareTexts.T_FileExplorer_DeletingFilesTitle,
                                                           MessageBoxResult.No);
                    if (result != MessageBoxResult.Yes)
                        return;
                }
                else if (fileSystemItemsToDelete.All(x => x.FileSystemItemType == FileSystemItemType.Folder))
                {
                    var result = MessageBoxEx.ShowQuestion(View,
                                                           SoftwareTexts
                                                              .T_FileExplorer_AskForDeletingFolders
                                                              .Replace("$COUNT$", fileSystemItemsToDelete.Count.ToString(System.Globalization.CultureInfo.CurrentUICulture)),
                                                           SoftwareTexts.AppDeleteFolder,
                                                           MessageBoxResult.No);
                    if (result != MessageBoxResult.Yes)
                        return;
                }
                else
                {
                    var result = MessageBoxEx.ShowQuestion(View,
                                                           SoftwareTexts
                                                              .T_FileExplorer_AskForDeletingElements
                                                              .Replace("$COUNT$", fileSystemItemsToDelete.Count.ToString(System.Globalization.CultureInfo.CurrentUICulture)),
                                                           SoftwareTexts.T_FileExplorer_DeletingElementsTitle,
                                                           MessageBoxResult.No);
                    if (result != MessageBoxResult.Yes)
                        return;
                }
            }
            else if (fileSystemItemsToDelete.First().FileSystemItemType == FileSystemItemType.File)
            {
                var result = MessageBoxEx.ShowQuestion(View,
                                                       SoftwareTexts
                                                          .T_FileExplorer_AskForDeletingFile.Replace("$FILENAME$", fileSystemItemsToDelete.First().Name),
                                                       SoftwareTexts.AppDeleteFile,
                                                       MessageBoxResult.No);
                if (result != MessageBoxResult.Yes)
                    return;
            }
            else if (fileSystemItemsToDelete.First().FileSystemItemType == FileSystemItemType.Folder)
            {
                var result = MessageBoxEx.ShowQuestion(View,
                                                       SoftwareTexts
                                                          .T_FileExplorer_AskForDeletingFolder.Replace("$FOLDERNAME$", fileSystemItemsToDelete.First().Name),
                                                       SoftwareTexts.AppDeleteFolder,
                                                       MessageBoxResult.No);
                if (result != MessageBoxResult.Yes)
                    return;
            }

            // Only items whose SpecialItemType is Undefined are queued, so the Actuator root is
            // never deleted, even after the user confirms.
            foreach (FileSystemItem item in fileSystemItemsToDelete)
            {
                // Folders and files go to separate worker calls; items of any other type are
                // passed over without notice.
                if (item.FileSystemItemType == FileSystemItemType.Folder && item.SpecialItemType == SpecialItemType.Undefined)
                {
                    _fileOperationsQueueWorker.DeleteFolderFromDevice(item);
                }
                else if (item.FileSystemItemType == FileSystemItemType.File && item.SpecialItemType == SpecialItemType.Undefined)
                {
                    _fileOperationsQueueWorker.DeleteFileFromDevice(item);
                }
            }
        }

        /// <summary>
        /// The root is rebuilt in full, while any other device folder reloads only its own
        /// contents.
        /// </summary>
        protected override void RefreshFolder(FileSystemItemFolder folder)
        {
            if (!_physicalDeviceViewModel.IsReady)
                return;

            // The root is identified by having no parent.
            if (folder.Parent == null) // Root = Reload whole folder tree, as the tag could have been changed
            {
                Init();
            }
            else if (folder is FileSystemItemDeviceFolder current)
            {
                current.Init();
            }
        }

        /// <summary>
        /// Disposes and clears the old tree, builds a fresh Actuator root, and starts loading it.
        /// </summary>
        public override void Init()
        {
            // The old folders are disposed before Clear so they release their resources before
            // being dropped.
            foreach (FileSystemItemDeviceFolder folder in Folders.Cast<FileSystemItemDeviceFolder>())
            {
                folder.Dispose();
            }

            Folders.Clear();

            // The root name is "<product model> - <device tag>". The cast assumes RenlanixService
            // is an IoService; any other type throws InvalidCastException.
            _root       = new FileSystemItemDeviceFolder(_fileOperationsQueueWorker, null, FileSystemItemType.Folder, null, _physicalDeviceViewModel.RenlanixService.DeviceProductModelName + " - " + _physicalDeviceViewModel.RenlanixService.CurrentDeviceValues.DeviceTag, SpecialItemType.Actuator);

            Folders.Add(_root);

            // IsBusy is set before Init starts, so the root shows as loading from the very
            // beginning.
            _root.IsBusy = true;
            _root.Init();
        }

        /// <summary>
        /// Returns the device folder for a backslash-separated path, relative to the root,
        /// expanding each folder on the way and waiting for it to load; returns null if the path is
        /// not known.
        /// </summary>
        public async Task<FileSystemItemDeviceFolder> GetFolder(string deviceFolderPath)
        {
            // This check uses only the loaded tree, so a path whose deeper levels are not loaded
            // yet returns null.
            if (!DirectoryExists(deviceFolderPath))
                return null;

            // The empty path maps to the root, which DirectoryExists has already accepted.
            if (deviceFolderPath == "")
                return _root;

            string[]                        split  = deviceFolderPath.Split(new[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
            FileSystemItemDeviceFolder current = _root;

            for (var i = 0; i < split.Length; i++)
            {
                string name = split[i];
                // Uses the same trimmed, case-sensitive name match as DirectoryExists.
                FileSystemItemDeviceFolder child = current.Children.Cast<FileSystemItemDeviceFolder>().SingleOrDefault(x => x.DirectoryInfo.Name.TrimEnd('\\') == name);
                if (child == null)
                {
                    // Leaves the loop and returns null when a folder disappears between the
                    // existence check and this walk.
                    break;
                }

                if (i == split.Length - 1)
                    return child;
                else
                {
                    // We have to expand it because the children are build 1 level before, so we have to do it by hand
                    child.IsExpanded = true;
                    // Expanding makes the child load its own children, which the next iteration
                    // needs to search.
                    current          = child;
                    if (child.IsBusy)
                    {
                        // Polls every millisecond until loading ends; if IsBusy never clears, the
                        // await never finishes.
                        while (child.IsBusy)
                        {
                            await Task.Delay(1); //Yield to allow caller to queue items on async code, so we can wait until init is done.
                        }
                    }
                }
            }
            // Reached after a break, or when every segment ended without returning.
            return null;
        }

        #endregion
    }
}
