/*
 * Adds size fields to file items: the raw byte Length, a whole-kilobyte SizeInKb and a formatted
 * DetailedSize string. The three are set independently, so code that assigns Length must also set
 * the other two, as the device file constructor does.
 */
namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base
{
 public abstract class FileSystemItemFile : FileSystemItem
 {
	 private long _length;
	 private long _sizeInKb;
	 private string _detailedSize;

	 protected FileSystemItemFile(FileSystemItemType fileSystemItemType) : base(fileSystemItemType)
		{
	 }

  public long Length
  {
   get => _length;
   set
   {
    if (value == _length)
    {
     return;
    }

    _length = value;
    OnPropertyChanged(nameof(Length));
   }
  }

  public long SizeInKb
  {
   get => _sizeInKb;
   set
   {
    if (value == _sizeInKb)
    {
     return;
    }

    _sizeInKb = value;
    OnPropertyChanged(nameof(SizeInKb));
   }
  }

  public string DetailedSize
  {
   get => _detailedSize;
   set
   {
    if (value == _detailedSize)
    {
     return;
    }

    _detailedSize = value;
    OnPropertyChanged(nameof(DetailedSize));
   }
  }
 }
}
