/*
 * Root object for the ROOT document, holding the menu tree, the process data, and the LANGUAGES,
 * GLOBALSTRINGS and EVENTS arrays. It also holds two static helpers that convert between a uint
 * bit mask and a list of Filter members.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [DataContract()]
    [XmlRoot("ROOT")]
    public class XmlRoot
    {
        [XmlElement("MENUTREE")]
        [DataMember]
        public MenuTree MenuTree { get; set; }

        [XmlElement("PROCESSDATA")]
        [DataMember]
        public ProcessData ProcessData { get; set; }

        [XmlArray("LANGUAGES")]
        [XmlArrayItem("LANGUAGE")]
        [DataMember]
        public ActiveLanguage[] Languages { get; set; }

        [XmlArray("GLOBALSTRINGS")]
        [XmlArrayItem("STRING")]
        [DataMember]
        public GlobalString[] GlobalStrings { get; set; }

        [XmlArray("EVENTS")]
        [XmlArrayItem("EVENT")]
        [DataMember]
        public Events[] Events { get; set; }

        /// <summary>
        /// Returns each Filter member whose value shares at least one bit with the mask. If Filter
        /// had members valued 1, 2 and 4, mask 5 would give the members valued 1 and 4, and a
        /// member valued 0 is never added.
        /// </summary>
        public static List<Filter> GetFilter(uint filter)
        {
            var values = System.Enum.GetValues(typeof(Filter));

            var list = new List<Filter>();

            foreach (Filter v in values)
            {
                if ((filter & (uint)v) > 0)
                    list.Add(v);
            }

            return list;
        }

        /// <summary>
        /// Sums the values rather than OR-ing them, so a repeated member counts twice: a member
        /// valued 2 listed twice gives 4, not 2. An empty list gives 0.
        /// </summary>
        public static uint GetFilter(IEnumerable<Filter> list)
        {
            uint res = 0;

            foreach (var item in list)
            {
                res += (uint)item;
            }

            return res;
        }
    }
}
