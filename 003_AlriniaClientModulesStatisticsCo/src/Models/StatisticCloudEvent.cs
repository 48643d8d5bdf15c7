/*
 * Statistic event describing a cloud item and an action on it, through an ID, two group names and
 * three cloud enum values. The constructor fills every property and passes the class name to
 * EventBase. ToDictionary turns the properties into string pairs keyed by property name.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Statistics.Common.Logic.Attributes;
using Alrinia.Common.Statistics.Enums;

namespace Alrinia.Client.Modules.Statistics.Common.Logic.Models
{
    [DisplayName("Statistic Cloud")]
    public class StatisticCloudEvent : EventBase
    {
        [DisplayName("ID")]
        public string Id { get; set; }

        [DisplayName("Group Name")]
        public string GroupName { get; set; }

        [DisplayName("Parent Group Name")]
        public string ParentGroupName { get; set; }

        [DisplayName("Item Type")]
        public CloudItemTyp ItemTyp { get; set; }

        [DisplayName("Action Create Art")]
        public CloudActionCreateArt ActionCreateArt { get; set; }

        [DisplayName("Action Type")]
        public CloudActionTyp ActionTyp { get; set; }

        /// <summary>
        /// The three enum arguments are optional and default to their Undefined members, so new
        /// StatisticCloudEvent(id, group, parent) yields three "Undefined" entries in ToDictionary.
        /// </summary>
        public StatisticCloudEvent(string id,
            string groupName,
            string parentGroupName,
            CloudItemTyp itemTyp = CloudItemTyp.Undefined,
            CloudActionCreateArt actionCreateArt = CloudActionCreateArt.Undefined,
            CloudActionTyp actionTyp = CloudActionTyp.Undefined) : base(nameof(StatisticCloudEvent))
        {
            Id = id;
            GroupName = groupName;
            ParentGroupName = parentGroupName;
            ItemTyp = itemTyp;
            ActionCreateArt = actionCreateArt;
            ActionTyp = actionTyp;
        }

        /// <summary>
        /// Keys come from nameof, so renaming a property renames its key. The string properties go
        /// in as they are, null included, and the enums go in by member name.
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>
            {
                {nameof(Id), Id},
                {nameof(GroupName), GroupName},
                {nameof(ParentGroupName), ParentGroupName},
                {nameof(ItemTyp), ItemTyp.ToString()},
                {nameof(ActionCreateArt), ActionCreateArt.ToString()},
                {nameof(ActionTyp), ActionTyp.ToString()}
            };
        }
    }
}
