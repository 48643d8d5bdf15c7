/*
 * Represents one local file in the explorer tree and keeps its displayed name, path and size in
 * step with a wrapped FileInfo. The constructor copies those values from the FileInfo and listens
 * to the item's own PropertyChanged, so a new Name value turns into a rename on disk through
 * Rename. If the move fails, Rename puts back the name on disk while RenameBySystem is set, which
 * keeps the handler from trying again.
 */
using System;
using System.ComponentModel;
using System.IO;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Local;

 public sealed class FileSystemItemLocalFile : FileSystemItemFile
 {
  public override SpecialItemType SpecialItemType => SpecialItemType.Undefined;

  public FileSystemItemLocalFile(FileSystemItemLocalFolder parent, FileSystemItemType fileSystemItemType, FileInfo fileInfo) : base(fileSystemItemType)
  {
   Parent                      = parent;
   FileInfo                    = fileInfo;
   Name                        = fileInfo.Name;
   FullName                    = fileInfo.FullName;
   Length                      = FileInfo.Length;
   SizeInKb                    = FileSizeCalculator.CalcRoundedUpKilobytes(FileInfo.Length);
   DetailedSize                = FileSizeCalculator.GetDetailedFileSizeString(FileInfo.Length, FileSizeUnit.Auto);

   base.PropertyChanged += OnPropertyChanged;
  }

  private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
  {
   if ( e.PropertyName == "Name" )
   {
    if ( FileSystemItemType == FileSystemItemType.File )
    {
     // Only a user change counts here: a Name equal to the file's current name, or one written
     // back by Rename itself, is ignored.
     if ( FileInfo is not null && Name != FileInfo.Name && !RenameBySystem )
     {
      Rename(Name);
     }
    }
   }
  }

  public FileInfo FileInfo { get; set; }

  public override DateTime Created  => FileInfo.CreationTime;
  public override DateTime Modified => FileInfo.LastWriteTime;

  public override bool Rename(string newName)
  {
   try
   {
    string oldFileName = FileInfo.FullName;
    string folder      = Path.GetDirectoryName(oldFileName);
    // The new name is combined with the current folder, so C:\a\x.txt renamed to y.txt becomes
    // C:\a\y.txt.
    string newFileName = Path.Combine(folder, newName);

    File.Move(oldFileName, newFileName);
    // A new FileInfo is needed because the old one still points at the old path, and Created and
    // Modified read from it.
    FileInfo = new FileInfo(newFileName);
    FullName = FileInfo.FullName;

    return true;
   }
   catch ( Exception ex )
   {
    // Name is put back from the unchanged FileInfo; the flag stops OnPropertyChanged from calling
    // Rename with the old name.
    RenameBySystem = true;
    Name           = FileInfo.Name;
    RenameBySystem = false;

    return false;
   }
  }

  public override void Dispose()
  {
   base.Dispose();
   PropertyChanged -= OnPropertyChanged;
  }
 }
