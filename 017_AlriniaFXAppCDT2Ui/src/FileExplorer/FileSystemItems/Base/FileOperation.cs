/*
 * Kinds of file operation between the local machine and a device. Each member carries a TextId key
 * for its display text, and Undefined is the default value 0.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base
{    
    public enum FileOperation
    {
        [TextId("Undefined")]
        Undefined,

        [TextId("T_FileExplorer_FileOperation_CopyFromLocalToDevice")]
        CopyFromLocalToDevice,

        [TextId("T_FileExplorer_FileOperation_CopyFromDeviceToLocal")]
        CopyFromDeviceToLocal,

        [TextId("T_FileExplorer_FileOperation_DeleteFileFromDevice")]
        DeleteFileFromDevice,

        /// <summary>
        /// The member name says Directory while its text key says Folder, so search for both words
        /// when tracing this operation.
        /// </summary>
        [TextId("T_FileExplorer_FileOperation_DeleteFolderFromDevice")]
        DeleteDirectoryFromDevice,

        [TextId("T_FileExplorer_FileOperation_CreateFolderOnDevice")]
        CreateDeviceDirectory,

        [TextId("T_FileExplorer_FileOperation_DeviceDirectoryListing")]
        DeviceDirectoryListing
    }
}
