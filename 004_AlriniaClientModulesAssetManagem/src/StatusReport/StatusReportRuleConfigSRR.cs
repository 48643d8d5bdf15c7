/*
 * Adds customer and service colors to a rule config and derives text ids from the ID by suffix;
 * for example, ID SRR_5 gives SRR_5_Customer and SRR_5_Service.
 */
using System;
using System.Runtime.Serialization;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport
{
    [Serializable]
    public class StatusReportRuleConfigSRR : StatusReportRuleConfigBase
    {
        public TrafficLightColor CustomerColor { get; set; }

        public TrafficLightColor ServiceColor { get; set; }

        /// <summary>
        /// Cached on first read like NameTextId, so it reflects the ID at that moment only.
        /// </summary>
        [IgnoreDataMember]
        public string CustomerTextId => _customerTextId ?? (_customerTextId = GetTextIdCustomer());

        [IgnoreDataMember]
        public string ServiceTextId => _serviceTextId ?? (_serviceTextId = GetTextIdService());

        private string _customerTextId = null;

        private string _serviceTextId = null;

        public string GetTextIdCustomer()
        {
            return ID + "_Customer";
        }

        public string GetTextIdService()
        {
            return ID + "_Service";
        }
    }
}
