/*
 * In-memory rule nodes for a ruleset file: each Rule has seven uint properties plus optional
 * links, and each link is two uints. GetSize gives the byte length of a rule as RulesetFileWriter
 * emits it. RulesetFileFactory uses that length to compute the offset table.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Ruleset
{
    public class Rule
    {
        public virtual uint Id { get; set; }

        public virtual uint OperandType { get; set; }

        public virtual uint OperandId { get; set; }

        public virtual uint Operator { get; set; }

        public virtual uint ValueType { get; set; }

        public virtual uint Value { get; set; }

        public virtual uint NodeType { get; set; }

        public virtual IList<RuleLinkElement> RuleLinks { get; set; }

        /// <summary>
        /// A null link list counts as zero links, which lets the writer skip links for atomic
        /// rules.
        /// </summary>
        public uint LinkCount => this.RuleLinks == null ? 0 : (uint)this.RuleLinks.Count;

        private static readonly int UintSize = 4;

        public int GetSize()
        {
            // Eight uints are the seven properties plus the written link count. For example, a
            // rule with two links is 32 + 2 * 8 = 48 bytes.
            int size = UintSize * 8;

            if (this.RuleLinks == null)
            {
                return size;
            }

            foreach (RuleLinkElement link in this.RuleLinks)
            {
                size += link.GetSize();
            }

            return size;
        }
    }

    public class RuleLinkElement
    {
        public uint Negation { get; set; }

        public uint RuleId { get; set; }

        public int GetSize()
        {
            return 2 * 4; // negation & ruleid
        }
    }
}
