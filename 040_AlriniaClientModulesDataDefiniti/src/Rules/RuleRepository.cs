/*
 * Builds the rule tree for a dataset's ruleset definition and owns the resulting rules until
 * disposed. Create runs Load once: atomic rules are built first, resolving parameter and
 * process-data identifiers into shared operands. Combined AND/OR rules are then assembled from
 * links, negations are pushed down to the leaves, single-child groups are collapsed, and each
 * surviving rule is registered by ID. Only after all rules exist are their observables activated
 * and consistency rules resolved, since both need the complete set. Get, activation, execution and
 * disposal then work over the registered rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User;
using MoreLinq;
using ValueType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.ValueType;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    public class RuleRepository : IDisposable
    {
        private readonly Dataset _dataset;
        public HashSet<DataObject> ReferencedDataObjects { get; private set; }
        /// <summary>
        /// One operand per data-object identifier, shared by every atomic rule that references it;
        /// its data objects become ReferencedDataObjects.
        /// </summary>
        private readonly Dictionary<string, OperandDataObject> _dataObjectOperandDict = new Dictionary<string, OperandDataObject>();
        private readonly Dictionary<string, Base.Rules.Rule> _rules = new Dictionary<string, Base.Rules.Rule>();
        private readonly DataObjectRepositoryRenlanix _dataObjectRepositoryRenlanix;
        /// <summary>
        /// Identifiers equal to this, ignoring case, resolve to the single user-level operand
        /// instead of a data object.
        /// </summary>
        private readonly string USERLEVEL_ID = "PZD_356";

        private OperandUserLevel _operandUserLevel;

        internal Dataset Dataset => _dataset;

        private RuleRepository(Dataset dataset, DataObjectRepositoryRenlanix dataObjectRepositoryRenlanix, IUserInfoManager userInfoManager)
        {
            _dataset = dataset;
            _dataObjectRepositoryRenlanix = dataObjectRepositoryRenlanix;

            _operandUserLevel = new OperandUserLevel(userInfoManager);
        }

        /// <summary>
        /// Returns null when the dataset has no ruleset definition; exceptions thrown while
        /// building atomic rules propagate out of here.
        /// </summary>
        public static RuleRepository Create(Dataset dataset, DataObjectRepositoryRenlanix dataObjectBaseRepositoryRenlanix, IUserInfoManager userInfoManager)
        {
            if (dataset.RulesetDefinition == null) return null;

            var ruleRepository = new RuleRepository(dataset, dataObjectBaseRepositoryRenlanix, userInfoManager);
            ruleRepository.Load();
            return ruleRepository;
        }

        /// <summary>
        /// Atomic rules have their two operands disposed before the rule itself; the user-level
        /// operand is disposed once up front and the field cleared.
        /// </summary>
        public void Dispose()
        {
            _operandUserLevel.Dispose();
            _operandUserLevel = null;

            _rules.Values.ForEach(x =>
            {
                if (x is RuleAtomic cmp)
                {
                    cmp.LeftOperand.Dispose();
                    cmp.RightOperand.Dispose();
                }

                x.Dispose();
            });
        }

        /// <summary>
        /// Null for a blank ID and for an ID that is not registered.
        /// </summary>
        public Base.Rules.Rule Get(string id)
        {
            if (string.IsNullOrWhiteSpace(id)) return null;

            var result = _rules.TryGetValue(id, out var rule);
            return rule;
        }

        public void ActivateAllRules()
        {
            _rules.Values.ForEach(x => x.ActivateRule());
        }

        public void DeactivateAllRules()
        {
            _rules.Values.ForEach(x => x.DeactivateRule());
        }

        internal void ExecuteAllRules()
        {
            _rules.Values.ForEach(x => x.Execute());
        }

        public List<ConsistencyRule> ConsistencyRules { get; private set; }

        private void Load()
        {
            // Atomic rules must be registered before combined rules, because AddRulesRecursive
            // resolves links through Get and only builds combined rules on demand.
            if (_dataset.RulesetDefinition.AtomicRule != null)
                _dataset.RulesetDefinition.AtomicRule.ForEach(x =>
                {
                    var atomicRule = CreateAtomicRule(x);

                    if (atomicRule != null)
                    {
                        AddRule(atomicRule);
                    }
                });

            // Captured after atomic rules only; it also holds data objects whose operand was
            // created even if the atomic rule itself was dropped for lacking its other operand.
            ReferencedDataObjects = _dataObjectOperandDict.Values.Select(x => x.DataObject).ToList().ToHashSet();
            
            if (_dataset.RulesetDefinition.CombinedRule != null)
                foreach (var rule in _dataset.RulesetDefinition.CombinedRule)
                {
                    // Each entry is built even if it was already constructed as a nested rule of
                    // an earlier entry; nested builds are not registered, so only this pass adds
                    // combined rules under their own ID.
                    var combinedRule = CreateCombinedRule(rule, _dataset.RulesetDefinition.CombinedRule);
                    if (combinedRule != null)
                    {
                        var firstGenComb = Simplify(combinedRule);
                        EliminateSingleCombinedRules(firstGenComb);
                        AddRule(firstGenComb);
                    }
                }

            _rules.Values.ForEach(x => x.ActivateObservables());

            // Consistency rules look rules up by ID, so this runs after all rules are registered.
            ConsistencyRules = CreateConsistencyRules();
        }

        private void AddRule(Base.Rules.Rule rule)
        {
            if (_rules.ContainsKey(rule.ID))
                throw new Exception("Rule can't be added twice!");
            _rules.Add(rule.ID, rule);
        }

        private RuleAtomic CreateAtomicRule(AtomicRuleCT atomicRule)
        {
            // Maps a type flag and numeric ID to an identifier and then to an operand; unknown
            // type flags throw, and an identifier the data object repository does not know yields
            // null, which later drops the whole atomic rule.
            Operand GetOperand(uint OperandOrValueType, uint id)
            {
                string identifier;

                switch (OperandOrValueType)
                {
                    case (uint)TypeFlagType.PRM:
                        identifier = DataObjectHelper.GetPRMIdentifier(id);
                        break;
                    case (uint)TypeFlagType.PZD:
                        identifier = DataObjectHelper.GetPZDIdentifier(id);
                        break;
                    default:
                        throw new ArgumentException($"unknown operand type {OperandOrValueType}");
                }

                if (string.Equals(identifier, USERLEVEL_ID, StringComparison.CurrentCultureIgnoreCase)) return _operandUserLevel;

                // Operands are created once per identifier and reused, so several atomic rules
                // observe the same operand instance.
                if (!_dataObjectOperandDict.TryGetValue(identifier, out var operandDataObject))
                {
                    if (_dataObjectRepositoryRenlanix.TryGet(identifier, out var dataObject))
                    {
                        operandDataObject = new OperandDataObject(dataObject);
                        _dataObjectOperandDict.Add(identifier, operandDataObject);
                    }
                    else
                    {
                        return null;
                    }
                }
                return operandDataObject;
            }

            Operand operandLeft = GetOperand(atomicRule.OperandType, atomicRule.OperandId);
            Operand operandRight = null;
            var valueType = (ValueType)atomicRule.ValueType;

            switch (valueType)
            {
                case ValueType.FIX:
                case ValueType.DEF:
                    // FIX and DEF resolve the right side through GetOperand, passing the value
                    // type as the type flag and the value as the ID; if the value type matches
                    // neither PRM nor PZD, GetOperand throws.
                    operandRight = GetOperand(atomicRule.ValueType, atomicRule.Value);
                    break;
                case ValueType.ABS:
                case ValueType.REL:
                case ValueType.ENU:
                    // For these value types the right side is a constant interpreted against the
                    // left operand: an enum data object looks the raw value up in its selectable
                    // list and falls back to a plain constant when no item matches; a non-enum
                    // data object converts the value through GetValueAsDecimal; any other left
                    // operand, such as the user-level operand, takes the raw value.
                    switch (operandLeft)
                    {
                        case OperandDataObject odo:
                            var enumValue = odo.DataObject.ValueAbstract as DataObjectValueEnum;
                            if (enumValue != null)
                            {
                                var item = enumValue.SelectableValueList.ValueList.Items
                                    .FirstOrDefault(x => x.Value == atomicRule.Value);
                                if (item != null)
                                {
                                    operandRight = new OperandValueListItem(item);
                                }
                                else
                                {
                                    operandRight = new OperandConstValue(atomicRule.Value, valueType);
                                }
                            }
                            else
                            {
                                operandRight = new OperandConstValue(odo.DataObject.ValueAbstract.GetValueAsDecimal(atomicRule.Value.ToString()), valueType);
                            }
                            break;
                        default:
                            operandRight = new OperandConstValue(atomicRule.Value, valueType);
                            break;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // A missing operand on either side skips the rule; Load ignores the null.
            if (operandLeft == null || operandRight == null) return null;

            return new RuleAtomic(atomicRule.Id, operandLeft, operandRight, (Operator)atomicRule.Operator);
        }

        /// <summary>
        /// AND and OR node types map to their combined rule classes; a single unresolved link makes
        /// the whole result null.
        /// </summary>
        private RuleCombined CreateCombinedRule(CombinedRuleCT rule, CombinedRuleCT[] allRules)
        {
            RuleCombined ruleCombined;

            switch (rule.NodeType)
            {
                case (uint)CombinedNodeType.AND:
                    ruleCombined = new RuleCombinedAnd(rule.Id);
                    break;
                case (uint)CombinedNodeType.OR:
                    ruleCombined = new RuleCombinedOr(rule.Id);
                    break;
                default:
                    ruleCombined = null;
                    break;
            }

            bool result = AddRulesRecursive(ruleCombined, rule, allRules);

            if (!result) return null;

            return ruleCombined;
        }

        /// <summary>
        /// Each link is resolved first among registered rules, then among the raw combined
        /// definitions, building nested combined rules recursively; returns false as soon as one
        /// link cannot be resolved, and the partly filled rule is then dropped.
        /// </summary>
        private bool AddRulesRecursive(RuleCombined ruleCombined, CombinedRuleCT combinedRuleCT, CombinedRuleCT[] allRules)
        {
            foreach (var ruleLink in combinedRuleCT.RuleLink)
            {
                var rule = Get(ruleLink.RuleId);
                if (rule == null)
                {
                    var combinedRule = allRules.FirstOrDefault(x => x.Id == ruleLink.RuleId);
                    if (combinedRule == null)
                        return false;

                    rule = CreateCombinedRule(combinedRule, allRules);
                    if (rule == null)
                        return false;
                }

                // The link's Negation value is passed as is.
                ruleCombined.AddRule(rule, ruleLink.Negation);
            }

            return true;
        }

        /// <summary>
        /// Walks every parameter's consistency rule references; a ruleset ID is taken once, by the
        /// first parameter that names it, and references to unknown rules are skipped.
        /// </summary>
        private List<ConsistencyRule> CreateConsistencyRules()
        {
            var result = new List<ConsistencyRule>();

            foreach (var parameter in _dataset.ParameterDefinition.Parameter.Where(x =>
                x.ConsistencyRule != null && x.ConsistencyRule.Any()))
            {
                foreach (var consistencyRule in parameter.ConsistencyRule)
                {
                    if (!result.Any(x => x.Rule.ID == consistencyRule.RulesetId))
                    {
                        var rule = Get(consistencyRule.RulesetId);
                        if (rule == null) continue;
                        var dataObject = _dataObjectRepositoryRenlanix.Get(consistencyRule.ProcDataId);

                        result.Add(new ConsistencyRule(rule, dataObject));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Recurses bottom-up and replaces each nested combined rule that ends up with exactly one
        /// child by that child at the same position, reparenting it. The wrapper's Negate flag is
        /// discarded, which holds because Simplify adds every nested combined rule with Negate
        /// false. Iterating over a copy lets Children change inside the loop. The rule passed in is
        /// never collapsed itself.
        /// </summary>
        private void EliminateSingleCombinedRules(RuleCombined firstGenComb)
        {
            foreach (var child in new List<RuleNegatable>(firstGenComb.Children))
            {
                if (child.Rule is RuleCombined rc)
                {
                    EliminateSingleCombinedRules(rc);
                    if (rc.Children.Count == 1)
                    {
                        var firstElem = rc.Children.First();
                        var indexOfCombinedRule = firstGenComb.Children.IndexOf(child);
                        firstGenComb.Children.Remove(child);
                        child.Dispose();
                        firstGenComb.Children.Insert(indexOfCombinedRule, firstElem);
                        firstElem.Parent = firstGenComb;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new tree in which no nested combined rule is negated: a negated AND becomes an
        /// OR and vice versa, with each grandchild's Negate flipped (De Morgan). For example NOT(A
        /// AND NOT B) turns into an OR of NOT A and B. Any rule that is not an AND is copied as an
        /// OR. Nested groups get an empty ID and are simplified recursively.
        /// </summary>
        static RuleCombined Simplify(RuleCombined rule)
        {
            RuleCombined copy = null;
            if (rule is RuleCombinedAnd)
            {
                copy = new RuleCombinedAnd(rule.ID);
            }
            else
            {
                copy = new RuleCombinedOr(rule.ID);
            }

            foreach (var child in rule.Children)
            {
                if (child.Rule is RuleCombined childOpChild)
                {
                    RuleCombined subRule;

                    if (child.Negate)
                    {
                        if (childOpChild is RuleCombinedAnd)
                        {
                            subRule = new RuleCombinedOr(string.Empty);
                        }
                        else
                        {
                            subRule = new RuleCombinedAnd(string.Empty);
                        }
                    }
                    else
                    {
                        if (childOpChild is RuleCombinedAnd)
                        {
                            subRule = new RuleCombinedAnd(string.Empty);
                        }
                        else
                        {
                            subRule = new RuleCombinedOr(string.Empty);
                        }
                    }

                    foreach (var childChild in childOpChild.Children)
                    {
                        subRule.AddRule(childChild.Rule, child.Negate ? !childChild.Negate : childChild.Negate);
                    }

                    // Added with Negate false, since any negation has already been moved into
                    // subRule's children.
                    copy.AddRule(Simplify(subRule), false);
                }
                else
                {
                    copy.AddRule(child.Rule, child.Negate);
                }
            }
            return copy;
        }
    }
}
