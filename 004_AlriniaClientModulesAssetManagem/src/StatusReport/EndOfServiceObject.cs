/*
 * Holds data about a product's end of production and end of service, its substitute and its type.
 * For both the customer and the service audience it keeps a traffic-light color and a text.
 */
using System;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport
{
    public class EndOfServiceObject
    {
        #region Properties

        public string Id { get; set; }

        public DateTime EndOfProduction { get; set; }

        public DateTime EndOfService { get; set; }

        public string SubstitudeProduct { get; set; }

        public string ProductType { get; set; }

        /// <summary>
        /// This color goes with CustomerText below, just as ServiceColor goes with ServiceText.
        /// </summary>
        public TrafficLightColor CustomerColor { get; set; }

        #region Customer

        public string CustomerText { get; set; }

        #endregion

        public TrafficLightColor ServiceColor { get; set; }

        #region Service

        public string ServiceText { get; set; }

        #endregion

        #endregion
    }
}
