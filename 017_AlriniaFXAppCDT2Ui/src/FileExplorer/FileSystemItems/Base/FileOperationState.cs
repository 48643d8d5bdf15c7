/*
 * States an entry in the file operation queue can be in. Each state has a TextId key for its
 * label, and Undefined is the default value 0.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base
{    
    public enum FileOperationState
    {
        [TextId("Undefined")]
        Undefined,

        [TextId("T_FileExplorer_OperationsQueue")]
        Waiting,

        [TextId("T_FileExplorer_OperationInProgress")]
        InProgress,

        [TextId("T_FileExplorer_OperationStateCompleted")]
        Completed,

        /// <summary>
        /// The spelling differs here: the member is Canceled and the key is Cancelled.
        /// </summary>
        [TextId("Cancelled")]
        Canceled,

        [TextId("Error")]
        Error,

        [TextId("T_FileExplorer_OperationStateDeleted")]
        Deleted
    }
}
