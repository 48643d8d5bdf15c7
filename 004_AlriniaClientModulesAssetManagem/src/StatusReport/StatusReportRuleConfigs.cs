/*
 * Holds status report rule configurations as two JSON-serialized typed lists and exposes them
 * merged into one read-only collection, which is built on first read and then cached.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport
{
    using System;

    [Serializable]
    public class StatusReportRuleConfigs
    {
        public List<StatusReportRuleConfigSRR> ConfigsSRR { get; set; }

        public List<StatusReportRuleConfigSUB> ConfigsSUB { get; set; }

        [JsonIgnore]
        public IReadOnlyCollection<StatusReportRuleConfigBase> Configs => _configs ?? (_configs = GetConfig());

        private IReadOnlyCollection<StatusReportRuleConfigBase> _configs;

        public StatusReportRuleConfigs()
        { }

        public StatusReportRuleConfigs(List<StatusReportRuleConfigBase> ruleList)
        {
            // Entries of neither type are dropped.
            ConfigsSRR = ruleList.Where(x => x is StatusReportRuleConfigSRR).Cast<StatusReportRuleConfigSRR>().ToList();
            ConfigsSUB = ruleList.Where(x => x is StatusReportRuleConfigSUB).Cast<StatusReportRuleConfigSUB>().ToList();
        }

        private IReadOnlyCollection<StatusReportRuleConfigBase> GetConfig()
        {
            // Returns null only when neither list is set.
            if (ConfigsSRR == null && ConfigsSUB == null)
            {
                return null;
            }

            var ret = new List<StatusReportRuleConfigBase>();
            if (ConfigsSRR != null)
            {
                // The merged collection lists SRR entries first, then SUB entries, each in their
                // list order.
                ret.AddRange(ConfigsSRR);
            }

            if (ConfigsSUB != null)
            {
                ret.AddRange(ConfigsSUB);
            }

            return ret;
        }
    }
}
