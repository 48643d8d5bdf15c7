/*
 * Carries either a location or an error message; IsSuccess is derived from IsError, so a new
 * instance reports success.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Location
{
    public class GeolocationResult : IGeoLocationResult
    {
        public bool IsSuccess => !this.IsError;

        public bool IsError { set; get; }

        public string ErrorMessage { set; get; }

        public Geolocation Location { set; get; }

        public GeolocationResult()
        {
        }
    }
}
