/*
 * Mutable holder for optional longitude, latitude and altitude, with a null altitude written as a
 * nil XML element.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Location
{
    public class Geolocation : IGeolocation
    {
        public Geolocation()
        {
        }

        public Geolocation(double? longitude, double? latitude, double? altitude = null)
        {
            Altitude = altitude;
            Longitude = longitude;
            Latitude = latitude;
        }

        public double? Longitude { set; get; }

        public double? Latitude { set; get; }

		[System.Xml.Serialization.XmlElement(IsNullable = true)]
		public double? Altitude { set; get; }
    }
}
