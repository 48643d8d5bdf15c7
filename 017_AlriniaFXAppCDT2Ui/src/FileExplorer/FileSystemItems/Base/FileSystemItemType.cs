/*
 * Distinguishes folders from files, with Undefined as the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base
{
    public enum FileSystemItemType
    {
        Undefined,
        Folder,
        File
    }
}
