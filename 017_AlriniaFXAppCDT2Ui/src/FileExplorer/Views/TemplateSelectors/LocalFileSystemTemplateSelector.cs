using System.Windows;
using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Local;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.Views.TemplateSelectors
{
    /// <summary>
    /// Holds the folder and file templates for local file system entries, one template for each
    /// kind.
    /// </summary>
    public class LocalFileSystemTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Gets or sets the template of a folder
        /// </summary>
        public DataTemplate FolderTemplate { get; set; }

        /// <summary>
        /// Gets or sets the template of a file
        /// </summary>
        public DataTemplate FileTemplate { get; set; }
    }
}
