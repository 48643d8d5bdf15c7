/*
 * Base view model for a file explorer view. It holds the selected folder and item, a back/forward
 * history of folders with a cursor index, and a count and size summary of the current
 * multi-selection, and exposes them to a WPF view through bound properties and relay commands. The
 * base class wires each command to an abstract member and gates it with a CanExecute check;
 * derived classes do the actual navigation, folder creation, deletion and refresh. Assigning
 * SelectedFolder keeps CurrentPath in step. Calling UpdateNavigationState afterwards records that
 * folder in the history.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Threading;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Threading;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.ViewModels;

public abstract class FileSystemViewModel : ViewModelBase, IBusy
{
    #region Members

    /// <summary>
    /// Cursor into NavigationHistory. Back is enabled while it is above 0 and forward while it is
    /// below Count - 1, so with 3 entries and index 2 only back is enabled.
    /// </summary>
    private int _currentNavigationIndex;
    private bool _isBusy;
    private string _busyMessage;
    private FileSystemItemFolder _selectedFolder;
    private FileSystemItem _selectedItem;
    private int _selectedItemsCount;
    /// <summary>
    /// While true, UpdateNavigationState records nothing, so SelectedFolder can change without a
    /// new history entry.
    /// </summary>
    private bool _suppressNavigationUpdate;
    private string _selectedItemsFileSize;
    private FileSystemItemFolder _previousFolder;
    private FileSystemItemFolder _nextFolder;
    private string _currentPath;

    #endregion

    #region Properties

    /// <summary>
    /// Gets the NavigateBack <see cref="RelayCommand"/>
    /// </summary>
    public RelayCommand NavigateBackCommand { get; }

    /// <summary>
    /// Gets the NavigateForward <see cref="RelayCommand"/>
    /// </summary>
    public RelayCommand NavigateForwardCommand { get; }

    /// <summary>
    /// Gets the NavigateUp <see cref="RelayCommand"/>
    /// </summary>
    public RelayCommand NavigateUpCommand { get; }

    public RelayCommand<string> NavigateCommand { get; }

    /// <summary>
    /// Gets the CreateNewFolder <see cref="RelayCommand"/>
    /// </summary>
    public RelayCommand CreateNewFolderCommand { get; }

    /// <summary>
    /// Gets the Delete <see cref="RelayCommand"/>
    /// </summary>
    public RelayCommand DeleteFileSystemItemCommand { get; }

    /// <summary>
    /// Gets the RefreshFolder <see cref="RelayCommand"/>
    /// </summary>
    public RelayCommand<FileSystemItemFolder> RefreshFolderCommand { get; }

    public int CurrentNavigationIndex
    {
        get => _currentNavigationIndex;
        set => Set(ref _currentNavigationIndex, value);
    }

    public bool IsBusy
    {
        get => _isBusy;
        set => Set(ref _isBusy, value);
    }

    public string BusyMessage
    {
        get => _busyMessage;
        set => Set(ref _busyMessage, value);
    }

    public FileSystemItemFolder SelectedFolder
    {
        get => _selectedFolder;
        set
        {
            Set(ref _selectedFolder, value);
            // This runs even when Set finds the value unchanged; CurrentPath's setter then ignores
            // an equal string and raises no notification.
            UpdateCurrentPath(value);
        }
    }

    public FileSystemItem SelectedItem
    {
        get => _selectedItem;
        set
        {
            // The assignment is queued on the current thread's dispatcher instead of made here.
            // Right after this setter returns, the getter and CanDelete still see the previous
            // item until the queued action runs.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                Set(ref _selectedItem, value);
            }));
        }
    }

    public int SelectedItemsCount
    {
        get => _selectedItemsCount;
        private set => Set(ref _selectedItemsCount, value);
    }

    public bool SuppressNavigationUpdate
    {
        get => _suppressNavigationUpdate;
        set => Set(ref _suppressNavigationUpdate, value);
    }

    public string SelectedItemsFileSize
    {
        get => _selectedItemsFileSize;
        set => Set(ref _selectedItemsFileSize, value);
    }

    public ObservableCollection<FileSystemItem> SelectedItems { get; }

    public ObservableCollection<FileSystemItem> Folders { get; }

    public ObservableCollection<FileSystemItemFolder> NavigationHistory { get; }

    #endregion

    #region Constructor

    protected FileSystemViewModel()
    {
        SelectedItems = new ObservableCollection<FileSystemItem>();
        SelectedItems.CollectionChanged += SelectedItemsOnCollectionChanged;
        Folders = new ObservableCollection<FileSystemItem>();
        NavigationHistory = new ObservableCollection<FileSystemItemFolder>();

        NavigateBackCommand = new RelayCommand(NavigateBack, () => NavigationHistory.Any() && CurrentNavigationIndex > 0);
        NavigateForwardCommand = new RelayCommand(NavigateForward, () => NavigationHistory.Any() && CurrentNavigationIndex < NavigationHistory.Count - 1);
        NavigateUpCommand = new RelayCommand(NavigateUp, () => SelectedFolder?.Parent != null);
        NavigateCommand = new RelayCommand<string>(Navigate, o => !string.IsNullOrEmpty(o));
        // The null test comes first, so the derived CanCreateNewFolder is never handed a null
        // folder.
        CreateNewFolderCommand = new RelayCommand(CreateNewFolder, () => SelectedFolder != null && CanCreateNewFolder(SelectedFolder));
        DeleteFileSystemItemCommand = new RelayCommand(DeleteFileSystemItems, CanDelete);
        RefreshFolderCommand = new RelayCommand<FileSystemItemFolder>(RefreshFolder, o => o != null && CanRefreshFolder(o));
    }

    private bool CanDelete()
    {
        // Because && binds tighter than ||, two cases reach the derived check: no item selected
        // while the current folder has a parent, or a selected item with a parent plus a non-empty
        // SelectedItems. A folder without a parent with nothing selected therefore can never be
        // deleted.
        if (SelectedItem == null && SelectedFolder?.Parent != null ||
            SelectedItem?.Parent != null && SelectedItems.Any())
        {
            return CanDeleteFileSystemItem();
        }
        return false;
    }

    private void SelectedItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // A size is shown only when every selected entry is a non-folder. An empty selection or
        // one containing any folder clears the text to null.
        if (!SelectedItems.Any() || SelectedItems.Any(x => x.FileSystemItemType == FileSystemItemType.Folder))
        {
            SelectedItemsFileSize = null;
        }
        else
        {
            // Only FileSystemItemFile entries are summed, and the formatted total is wrapped in
            // parentheses for display.
            var accumulatedFileSize = SelectedItems.Where(x => x is FileSystemItemFile).Cast<FileSystemItemFile>().ToList().Sum(x => x.Length);
            SelectedItemsFileSize = $"({FileSizeCalculator.GetDetailedFileSizeString(accumulatedFileSize, FileSizeUnit.Auto)})";
        }

        // The count is refreshed on every collection change, including a Clear, which raises a
        // Reset event.
        SelectedItemsCount = SelectedItems.Count;
    }

    #endregion

    #region Abstract Methods

    public abstract bool CanCreateNewFolder(FileSystemItemFolder fileSystemItemFolder);
    public abstract bool CanDeleteFileSystemItem();
    public abstract bool CanRefreshFolder(FileSystemItemFolder fileSystemItemFolder);
    protected abstract void Navigate(string path);
    protected abstract void NavigateUp();
    protected abstract void NavigateBack();
    protected abstract void NavigateForward();
    protected abstract void CreateNewFolder();
    protected abstract void DeleteFileSystemItems();
    protected abstract void RefreshFolder(FileSystemItemFolder folder);

    public abstract void DeleteFileSystemItems(IList<FileSystemItem> fileSystemItemsToDelete, bool deletePermanently);

    public abstract void Init();

    #endregion

    #region Navigation Data

    /// <summary>
    /// Behaves like browser history. Entries after the cursor are dropped before the new folder is
    /// appended, so with [A, B, C] at index 0, selecting D yields [A, D] at index 1. A null
    /// SelectedFolder records nothing, and the same folder selected twice is appended twice.
    /// </summary>
    public void UpdateNavigationState()
    {
        if (SuppressNavigationUpdate)
            return;

        if (SelectedFolder != null)
        {
            if (CurrentNavigationIndex < NavigationHistory.Count - 1)
            {
                while (CurrentNavigationIndex < NavigationHistory.Count - 1)
                {
                    NavigationHistory.RemoveAt(NavigationHistory.Count - 1);
                }
            }
            NavigationHistory.Add(SelectedFolder);
            CurrentNavigationIndex = NavigationHistory.Count - 1;
            UpdatePreviousAndNextFolder();
        }
    }

    /// <summary>
    /// Each neighbour is only written when it exists. At either end of the history, PreviousFolder
    /// or NextFolder keeps whatever value it had before rather than being cleared.
    /// </summary>
    public void UpdatePreviousAndNextFolder()
    {
        if (CurrentNavigationIndex > 0)
        {
            var previousFromNavigationHistory = NavigationHistory.ElementAt(CurrentNavigationIndex - 1);
            PreviousFolder = previousFromNavigationHistory;
        }

        if (CurrentNavigationIndex < NavigationHistory.Count - 1)
        {
            var nextFromNavigationHistory = NavigationHistory.ElementAt(CurrentNavigationIndex + 1);
            NextFolder = nextFromNavigationHistory;
        }
    }

    public FileSystemItemFolder PreviousFolder
    {
        get => _previousFolder;
        set
        {
            // The comparison is by reference, so a different instance for the same folder still
            // replaces the value and raises a notification.
            if (ReferenceEquals(value, _previousFolder)) return;
            _previousFolder = value;
            RaisePropertyChanged(() => PreviousFolder);
        }
    }

    public FileSystemItemFolder NextFolder
    {
        get => _nextFolder;
        set
        {
            if (ReferenceEquals(value, _nextFolder)) return;
            _nextFolder = value;
            RaisePropertyChanged(() => NextFolder);
        }
    }

    public string CurrentPath
    {
        get => _currentPath;
        set
        {
            if (value == _currentPath) return;
            _currentPath = value;
            RaisePropertyChanged(() => CurrentPath);
        }
    }

    /// <summary>
    /// A null folder leaves CurrentPath unchanged. A folder without a parent produces an empty
    /// path, and any other folder produces its FullName.
    /// </summary>
    public void UpdateCurrentPath(FileSystemItemFolder currentFolder)
    {
        if (currentFolder == null)
            return;

        if (currentFolder.Parent == null)
        {
            CurrentPath = string.Empty;
            return;
        }

        CurrentPath = currentFolder.FullName;

    }

    /// <summary>
    /// The base class has nothing to release; overriding classes add their own cleanup.
    /// </summary>
    public virtual void Dispose(){}

    #endregion
}
