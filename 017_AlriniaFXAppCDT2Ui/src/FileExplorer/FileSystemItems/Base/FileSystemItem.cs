/*
 * Base for file-explorer tree nodes, adding path, edit-mode, busy and error state to the inherited
 * tree item. Each setter returns early when the value is unchanged and otherwise raises
 * OnPropertyChanged, so bound views hear only real changes. Subclasses pass the item kind through
 * the constructor and define Rename, the timestamps and SpecialItemType.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using System;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base
{
 public abstract class FileSystemItem : TreeViewItemBase, IFileSystemItem, IBusy
 {
  private string _fullName;

  /// <summary>
  /// These are two independent flags; setting one does not clear the other.
  /// </summary>
  private bool _isInTreeEditMode;
  private bool _isInFlatEditMode;

  private bool _isBusy;
  private string _busyMessage;
  private bool _error;
  private string _errorMessage;

  protected FileSystemItem(FileSystemItemType fileSystemItemType)
  {
   FileSystemItemType = fileSystemItemType;
  }

  public FileSystemItemType FileSystemItemType { get; }

  public string FullName
  {
   get => _fullName;
   set
   {
    if (value == _fullName)
    {
     return;
    }

    _fullName = value;
    OnPropertyChanged(nameof(FullName));
   }
  }

  public bool IsInTreeEditMode
  {
   get => _isInTreeEditMode;
   set
   {
    if (value == _isInTreeEditMode)
    {
     return;
    }

    _isInTreeEditMode = value;
    OnPropertyChanged(nameof(IsInTreeEditMode));
   }
  }

  public bool IsInFlatEditMode
  {
   get => _isInFlatEditMode;
   set
   {
    if (value == _isInFlatEditMode)
    {
     return;
    }

    _isInFlatEditMode = value;
    OnPropertyChanged(nameof(IsInFlatEditMode));
   }
  }

  /// <summary>
  /// Raises no property change and is reachable only from subclasses and the same assembly.
  /// </summary>
  protected internal bool RenameBySystem { get; set; }

  public bool IsBusy
  {
   get => _isBusy;
   set
   {
    if (value == _isBusy)
    {
     return;
    }

    _isBusy = value;
    OnPropertyChanged(nameof(IsBusy));
   }
  }

  public string BusyMessage
  {
   get => _busyMessage;
   set
   {
    if (value == _busyMessage)
    {
     return;
    }

    _busyMessage = value;
    OnPropertyChanged(nameof(BusyMessage));
   }
  }

  public bool Error
  {
   get => _error;
   set
   {
    if (value == _error)
    {
     return;
    }

    _error = value;
    OnPropertyChanged(nameof(Error));
   }
  }

  public string ErrorMessage
  {
   get => _errorMessage;
   set
   {
    if (value == _errorMessage)
    {
     return;
    }

    _errorMessage = value;
    OnPropertyChanged(nameof(ErrorMessage));
   }
  }

  public abstract SpecialItemType SpecialItemType { get; }
	 public abstract DateTime Created { get; }
	 public abstract DateTime Modified { get; }

	 /// <summary>
	 /// Returns whether the rename took effect; the device subclasses use this result to decide
	 /// whether to reset Name.
	 /// </summary>
	 public abstract bool Rename(string newName);
 }
}
