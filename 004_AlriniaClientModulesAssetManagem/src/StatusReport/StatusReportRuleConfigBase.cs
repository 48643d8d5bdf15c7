/*
 * Holds the serializable settings shared by every rule config: an ID, a revision and a list of
 * named comparison values. The name text id is derived as ID plus "_Name" and cached on first
 * read, so changing ID afterwards does not update it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport
{
    [Serializable]
    public class StatusReportRuleConfigBase
    {
        private string _nameTextId = null;

        public string ID { get; set; }

        public uint Revision { get; set; }

        public List<ComparisonVariable> ComparisonVariables { get; set; } = new List<ComparisonVariable>();

        [IgnoreDataMember]
        public string NameTextId => _nameTextId ?? (_nameTextId = GetTextIdName());

        public virtual string GetTextIdName()
        {
            return ID + "_Name";
        }
    }
}
