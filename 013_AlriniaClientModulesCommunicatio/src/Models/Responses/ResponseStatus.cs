namespace Alrinia.Client.Modules.Communication.Common.Logic.Base.Models.Responses
{
    /// <summary>
    /// FTP status codes the device reports in a response's FTP info.
    /// </summary>
    public enum ResponseStatus : uint
    {
        EXIF_OK = 0,

        /// <summary>
        /// A file packet arrived with an unexpected packet index; the transfer has to start again.
        /// </summary>
        EXIF_ERROR_FTP_PKT_IDX = 2,
    }
}
