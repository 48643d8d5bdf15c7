/*
 * Plain data holder that pairs a full path string with a folder name string.
 */
namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.ViewModels
{
    public class FavoriteFolder
    {
        public string FullName { get; set; }
        public string FolderName { get; set; }
    }
}
