/*
 * Ruleset image in memory: version, one offset per rule and the rules. RulesCount is zero for a
 * null list and is cast to ushort.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Ruleset
{
    public class RulesetFile
    {
        public ushort Version { set; get; }

        public IList<uint> OffsetTable { get; set; }

        public IList<Rule> Rules { get; set; }

        public ushort RulesCount => this.Rules == null ? (ushort) 0 : (ushort)this.Rules.Count;
    }
}
