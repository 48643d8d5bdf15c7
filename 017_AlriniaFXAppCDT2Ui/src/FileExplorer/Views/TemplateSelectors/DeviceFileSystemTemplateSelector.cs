using System.Windows;
using System.Windows.Controls;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Device;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.Views.TemplateSelectors
{
    /// <summary>
    /// Holds the folder and file templates for device file system entries, one template for each
    /// kind.
    /// </summary>
    public class DeviceFileSystemTemplateSelector : DataTemplateSelector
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
