namespace Alrinia.Client.Modules.Utils.Common.Logic.Location
{
    /// <summary>
    /// Interface for results from a location provider.
    /// </summary>
    internal interface IGeoLocationResult
    {
        /// <summary>
        /// Indicates that the request was successful.
        /// </summary>
        bool IsSuccess { get; }

        /// <summary>
        /// Indicates that there was a problem with the request.
        /// </summary>
        bool IsError { get; }

        /// <summary>
        /// Details message from an error (or null).
        /// </summary>
        string ErrorMessage { get; }

        /// <summary>
        /// Location set (only filled for successful requests).
        /// Missing properties are null.
        /// </summary>
        Geolocation Location { get; }
    }
}
