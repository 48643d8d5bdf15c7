namespace Alrinia.Client.Modules.Utils.Common.Logic.Location
{
    /// <summary>
    /// Object with geolocation properties (longitude, latitude and altitude).
    /// (adapted from Geolocation of Microsoft.Maui.Essentials,
    /// so that we can deal with missing platform support)
    /// </summary>
    internal interface IGeolocation
    {
        /// <summary>
        /// The longitude, if available on the platform.
        /// </summary>
        double? Longitude { get; set; }

        /// <summary>
        /// The latitude, if available on the platform.
        /// </summary>
        double? Latitude { get; set; }

        /// <summary>
        /// The altitude, if available on the platform.
        /// </summary>
        double? Altitude { get; set; }
    }
}
