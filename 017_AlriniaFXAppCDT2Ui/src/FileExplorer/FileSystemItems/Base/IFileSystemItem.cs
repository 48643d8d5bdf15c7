/*
 * Contract for an item that has a writable short Name and a writable FullName.
 */
namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base
{
    public interface IFileSystemItem
    {
        string Name
        {
            get;
            set;
        }

        string FullName
        {
            get;
            set;
        }
    }
}
