/*
 * Result codes for ERP requests. Every member except Undefined carries a TextId attribute naming
 * the text shown for that result.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Text;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Results
{
    public enum ERPError
    {
        [TextId("T_ServiceError_NoErrorOccured")]
        OK = 1,

        [TextId("T_ServiceError_UnknownErrorOccured")]
        UnknownError = 2,
        
        [TextId("T_ERPDownloadViewModel_NoArticlesFound")]
        NoArticlesFound = 3,
        
        [TextId("T_ERPDownloadViewModel_TheSerialOrOrdernumberWasntFound")]
        SerialOrOrderNotFound = 4,
        
        [TextId("T_ERPDownload_ServerNotAvailable")]
        RequestedUrlNotAvailable = 5,
        
        /// <summary>
        /// Undefined is 0 and has no TextId, so a default ERPError is Undefined, not OK.
        /// </summary>
        Undefined = 0,
    }
}
