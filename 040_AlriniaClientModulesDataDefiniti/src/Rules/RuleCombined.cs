/*
 * Combines child rules, each wrapped with a negation flag, into one rule; subclasses supply the
 * separator symbol and derive the combined execution state. Once activated, child state changes
 * recompute that state, and child executions rebuild both expression strings.
 */
using System.Reactive.Disposables.Fluent;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    public abstract class RuleCombined : Rule
    {
        public List<RuleNegatable> Children { get; set; } = new List<RuleNegatable>();

        protected RuleCombined(string id) : base(id)
        {
        }

        public void AddRule(Rule rule, bool negate)
        {
            var negRule = new RuleNegatable(rule, negate, this);
            Children.Add(negRule);
        }

        public override string CreateRuleExpression(bool detailed, bool negate = false)
        {
            var ruleExp = string.Join(" " + GetSeparatorSymbol() + " ",
                Children.Select(x => x.CreateRuleExpression(detailed)));

            // Example: children "a" and "b" with separator "&" give "(a & b)"; a single child
            // stays bare, while negate always wraps, giving "!(a)".
            return !negate ? (Children.Count > 1 ? "(" + ruleExp + ")" : ruleExp) : "!(" + ruleExp + ")";
        }

        public override IList<DataObject> GetAllDataObjects()
        {
            var dataObjects = new List<DataObject>();

            // Objects are gathered in child order, and duplicates across children are kept.
            Children.ForEach(negRule => dataObjects.AddRange(negRule.GetAllDataObjects()));

            return dataObjects;
        }

        public override string CreateDescription(bool negate = false)
        {
            return null;
        }

        protected override void ActivateObservablesImpl()
        {
            Children.ForEach(negRule =>
            {
                negRule.ActivateObservables();
                // Skip(1) ignores the first value each child subject delivers, so only later
                // changes trigger recomputation; subscriptions end when CompositeDisposable is
                // disposed.
                negRule.RuleExecutionStateObs.GetSubject().Skip(1).Subscribe(x =>
                {
                    RuleExecutionState = GetExecutionState();
                }).DisposeWith(CompositeDisposable);

                negRule.Executed.GetSubject().Skip(1).Subscribe(x =>
                {
                    // Both strings are built unnegated, detailed and plain.
                    Expression = CreateRuleExpression(false);
                    ExpressionDetailed = CreateRuleExpression(true);
                }).DisposeWith(CompositeDisposable);
            });
        }

        protected abstract RuleExecutionState GetExecutionState();
        protected abstract string GetSeparatorSymbol();
    }
}
