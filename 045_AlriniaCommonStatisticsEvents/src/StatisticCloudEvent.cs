/*
 * Records a cloud statistics action on an item identified by ID, group name and parent group name.
 * Three enum values give the item type, how the action was created and the action type. Each enum
 * has an Undefined member, used both as the property initializer and as the constructor default.
 */
#nullable enable
using System;
using System.Collections.Generic;
using Alrinia.Common.Statistics.Attributes;
using Alrinia.Common.Statistics.Enums;

namespace Alrinia.Common.Statistics.Events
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

        /// <summary>
        /// The initializer runs before the constructor body, which then overwrites it with the
        /// argument. Both defaults therefore need to stay the same for the fallback to be
        /// consistent.
        /// </summary>
        [DisplayName("Item Type")]
        public CloudItemTyp ItemTyp { get; set; } = CloudItemTyp.Undefined;

        [DisplayName("Action Create Art")]
        public CloudActionCreateArt ActionCreateArt { get; set; } = CloudActionCreateArt.Undefined;

        [DisplayName("Action Type")]
        public CloudActionTyp ActionTyp { get; set; } = CloudActionTyp.Undefined;

        /// <summary>
        /// Only the three strings are required; new StatisticCloudEvent("a1", "g", "p") leaves all
        /// three enums at Undefined.
        /// </summary>
        public StatisticCloudEvent(string id, string groupName, string parentGroupName, CloudItemTyp itemTyp = CloudItemTyp.Undefined, CloudActionCreateArt actionCreateArt = CloudActionCreateArt.Undefined, CloudActionTyp actionTyp = CloudActionTyp.Undefined) : base("StatisticCloudEvent")
        {

            Id = id;
            GroupName = groupName;
            ParentGroupName = parentGroupName;
            ItemTyp = itemTyp;
            ActionCreateArt = actionCreateArt;
            ActionTyp = actionTyp;
        }

        /// <summary>
        /// Strings pass through unchanged and each enum is written by member name, so the defaults
        /// give "Undefined".
        /// </summary>
        public override Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>()
            {
                {nameof(Id), Id },
                {nameof(GroupName), GroupName },
                {nameof(ParentGroupName), ParentGroupName},
                {nameof(ItemTyp), ItemTyp.ToString()},
                {nameof(ActionCreateArt), ActionCreateArt.ToString()},
                {nameof(ActionTyp), ActionTyp.ToString()},
            };
        }
    }
}
