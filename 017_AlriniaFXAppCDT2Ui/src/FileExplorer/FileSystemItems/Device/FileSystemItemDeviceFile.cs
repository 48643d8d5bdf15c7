/*
 * Wraps a DeviceFileInfo as a file tree item. The constructor copies the name and path and derives
 * the three size fields through FileSizeCalculator. It also subscribes the item to its own
 * property changes.
 */
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using System;
using System.ComponentModel;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Device
{
 public sealed class FileSystemItemDeviceFile : FileSystemItemFile
 {
  public override SpecialItemType SpecialItemType => SpecialItemType.Undefined;

  public FileSystemItemDeviceFile(FileSystemItemDeviceFolder parent, FileSystemItemType fileSystemItemType, DeviceFileInfo deviceFileInfo)
   : base(fileSystemItemType)
  {
   Parent = parent;

   FileInfo = deviceFileInfo;

   Name = deviceFileInfo.Name;
   FullName = deviceFileInfo.FullName;

   Length = FileInfo.Length;
   SizeInKb = FileSizeCalculator.CalcRoundedUpKilobytes(FileInfo.Length);
   DetailedSize = FileSizeCalculator.GetDetailedFileSizeString(FileInfo.Length, FileSizeUnit.Auto);

   PropertyChanged += OnPropertyChanged;
  }

	 private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
  {
   // Acts only when Name is edited to differ from FileInfo.Name; since Rename here returns false,
   // the edited Name is left as it is.
   if (e.PropertyName == nameof(Name) && FileSystemItemType == FileSystemItemType.File && FileInfo != null && Name != FileInfo.Name)
   {
    if (Rename(Name))
    {
	    Name = FileInfo.Name;
    }
   }
  }

  public DeviceFileInfo FileInfo { get; set; }

  public override DateTime Created => FileInfo.CreationTime;
  public override DateTime Modified => FileInfo.LastWriteTime;

  public override bool Rename(string newName)
  {
   return false;
  }

  public override void Dispose()
  {
   base.Dispose();
   // Removes the self-subscription so Name edits no longer trigger the rename check after
   // disposal.
   PropertyChanged -= OnPropertyChanged;
  }
 }
}
