/*
 * Converts a deserialized RulesetDefinition into a RulesetFile. Create runs three steps in order:
 * parse the version, build the rule list, then compute the offset table. The offsets must come
 * last because each one depends on the sizes of the rules before it. Atomic rules come first, then
 * combined rules, and each group is sorted by its converted id, so a rule's position in the file
 * follows from its id.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Ruleset
{
    public class RulesetFileFactory : IRulesetFileFactory
    {
        /// <summary>
        /// Bytes before the offset table, which are the ushort version and ushort rule count that
        /// RulesetFileWriter writes first.
        /// </summary>
        private const int RulesetFile_OffsetToFirstRule = 4;

        private const int UintSize = 4;

        private readonly RulesetDefinition _rulesetDef;

        public RulesetFileFactory(RulesetDefinition rulesetDef)
        {
            _rulesetDef = rulesetDef;
        }

        public RulesetFile Create()
        {
            RulesetFile rf = new RulesetFile();
            SetVersion(rf);
            CreateRuleList(rf);
            CreateOffsetTable(rf);
            return rf;
        }

        private void SetVersion(RulesetFile rf)
        {
            ushort version = VersionHelper.ParseVersion(this._rulesetDef.Version);
            rf.Version = version;
        }

        private void CreateRuleList(RulesetFile rf)
        {
            IList<Rule> ruleList = new List<Rule>();

            // no ruleset definition is fine -> return empty set
            if (this._rulesetDef.AtomicRule == null)
            {
                // Combined rules are not read in this case either, even if the definition has
                // some.
                rf.Rules = ruleList;
                return;
            }

            RuleNameConverter nc = new RuleNameConverter();

            // First create atomic rules
            foreach (AtomicRuleCT atomRule in this._rulesetDef.AtomicRule.OrderBy(x => nc.ConvertToAc2Name(x.Id)))
            {
                // Atomic rules carry operand, operator and value but no links. RuleLinks stays
                // null, so GetSize gives 32 bytes and LinkCount is 0.
                Rule rule = new Rule
                {
                    Id = nc.ConvertToAc2Name(atomRule.Id),
                    NodeType = 0, // atomic node -> no nodes (0)
                    OperandId = atomRule.OperandId,
                    OperandType = atomRule.OperandType,
                    Operator = atomRule.Operator,
                    Value = atomRule.Value,
                    ValueType = atomRule.ValueType
                };

                ruleList.Add(rule);
            }

            // Create combined rules
            if (this._rulesetDef.CombinedRule != null)
            {
                // Combined rules zero every operand and value field and are defined by NodeType
                // and their links. Link targets go through the same name conversion as rule ids,
                // so the validator's id lookups match.
                foreach (CombinedRuleCT comRule in this._rulesetDef.CombinedRule.OrderBy(x => nc.ConvertToAc2Name(x.Id)))
                {
                    Rule rule = new Rule
                    {
                        Id = nc.ConvertToAc2Name(comRule.Id),
                        NodeType = comRule.NodeType,
                        OperandId = 0,
                        OperandType = 0,
                        Operator = 0,
                        Value = 0,
                        ValueType = 0
                    };

                    IList<RuleLinkElement> ruleLinkList = new List<RuleLinkElement>();

                    foreach (RuleLink ruleLink in comRule.RuleLink)
                    {
                        // The boolean negation is stored as 1 or 0 so it can be written as a uint;
                        // links keep their order from the definition.
                        RuleLinkElement link = new RuleLinkElement
                        {
                            Negation = ruleLink.Negation ? (uint)1 : 0,
                            RuleId = nc.ConvertToAc2Name(ruleLink.RuleId)
                        };
                        ruleLinkList.Add(link);
                    }

                    rule.RuleLinks = ruleLinkList;
                    ruleList.Add(rule);
                }
            }

            rf.Rules = ruleList;
        }

        private void CreateOffsetTable(RulesetFile rf)
        {
            if (rf.Rules == null)
            {
                return;
            }

            IList<uint> offsetTable = new List<uint>();

            // Offsets are absolute from the start of the file. For example, with three rules of
            // 32, 48 and 32 bytes, the start is 4 + 3 * 4 = 16 and the offsets are 16, 48 and 96.
            int offsetCurrentRule = RulesetFile_OffsetToFirstRule;

            // Add size element for offsets table
            offsetCurrentRule += UintSize * rf.Rules.Count;

            foreach (Rule rule in rf.Rules)
            {
                offsetTable.Add((uint) offsetCurrentRule);
                offsetCurrentRule += rule.GetSize();
            }

            rf.OffsetTable = offsetTable;
        }
    }
}
