namespace Alrinia.Common.DeviceWebData.Provider.Results
{
    /// <summary>
    /// Outcome of a documentation service call; every failure is reported as one of these instead
    /// of an exception.
    /// </summary>
    public enum DeviceWebDataResultType
    {
        OK,
        Unknown,
        NoParameter,
        WrongParameter,
        Unauthorized,
        NotFound,
        Timeout,
        Canceled,
        DownloadError,
        SaveError,
        ClientIsOffline,
        /// <summary>
        /// The user is not signed in, so no request could be authorized.
        /// </summary>
        NotLogedIn,
        /// <summary>
        /// Results the device document view of CDT2 (017) tells apart: no document for the device,
        /// and a downloaded file that is missing, locked by another program or cannot be opened.
        /// </summary>
        NoDocumentsFound,
        FileNotFoundError,
        FileIsLockedError,
        FileOpenError
    }
}
