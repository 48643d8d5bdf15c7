/*
 * Wraps a single rule as a child entry of a combined rule, optionally inverting its outcome, and
 * mirrors the wrapped rule's state and text into itself. Once ActivateObservablesImpl runs, each
 * later state change of the wrapped rule recomputes this entry's state through GetSatisfiedState
 * and then pushes display state down the tree. Each later execution rebuilds the description and
 * expression strings with this entry's Negate flag. Display state depends on Parent, so Parent
 * must be set before updates arrive.
 */
using System.Reactive.Disposables.Fluent;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    public class RuleNegatable : Base.Rules.Rule
    {
        public bool Negate { get; set; }
        public Base.Rules.Rule Rule { get; }

        /// <summary>
        /// Null unless the wrapped rule is a combined rule, so leaf entries end the display-state
        /// recursion.
        /// </summary>
        public List<RuleNegatable> Children
        {
            get => (Rule as RuleCombined)?.Children;
        }

        public RuleCombined Parent { get; set; }

        public RuleNegatable(Base.Rules.Rule rule, bool negate, RuleCombined parent)
        : base(null)
        {
            Negate = negate;
            Rule = rule;
            Parent = parent;
        }

        /// <summary>
        /// The negate argument is ignored; the wrapped rule always receives this entry's own Negate
        /// flag.
        /// </summary>
        public override string CreateRuleExpression(bool detailed, bool negate = false)
        {
            return Rule.CreateRuleExpression(detailed, Negate);
        }

        public override string CreateDescription(bool negate = false)
        {
            return Rule.CreateDescription(Negate);
        }

        public override IList<DataObject> GetAllDataObjects()
        {
            return Rule.GetAllDataObjects();
        }

        /// <summary>
        /// Without a parent the entry displays its own result. With a parent, a child only shows
        /// the parent's display state when both evaluated to the same result: parent True and child
        /// True copies the parent's display, while parent True and child False resets the child to
        /// NotInitialized. The same value is written to the wrapped rule, then each nested entry
        /// repeats this.
        /// </summary>
        public override void UpdateDisplayState()
        {
            if (Parent == null)
            {
                DisplayState = RuleExecutionState;
                Rule.DisplayState = RuleExecutionState;
            }
            else
            {
                if (Parent.RuleExecutionState == RuleExecutionState)
                {
                    DisplayState = Parent.DisplayState;
                    Rule.DisplayState = Parent.DisplayState;
                }
                else
                {
                    DisplayState = RuleExecutionState.NotInitialized;
                    Rule.DisplayState = RuleExecutionState.NotInitialized;
                }
            }

            Children?.ForEach(x => x.UpdateDisplayState());
        }

        public override string ToString()
        {
            return $"Rule: [{Rule}] State: {RuleExecutionState} - Negate: {Negate}";
        }

        protected override void ActivateObservablesImpl()
        {
            Rule.ActivateObservables();

            // Skip(1) drops the first value the subject emits, so only later changes trigger a
            // recalculation; the subscription is tied to CompositeDisposable and ends with it.
            Rule.RuleExecutionStateObs.GetSubject(nameof(ActivateObservablesImpl))
                .Skip(1)
                .Subscribe(_ =>
                {
                    RuleExecutionState = GetSatisfiedState();
                    UpdateDisplayState();
                }).DisposeWith(CompositeDisposable);

            Rule.Executed.GetSubject(nameof(ActivateObservablesImpl)).Skip(1)
                .Subscribe(x =>
                {
                    Description = CreateDescription(Negate);
                    Expression = CreateRuleExpression(false, Negate);
                    ExpressionDetailed = CreateRuleExpression(true, Negate);
                }).DisposeWith(CompositeDisposable);
        }

        /// <summary>
        /// Negation only swaps True and False; every other state passes through unchanged.
        /// </summary>
        private RuleExecutionState GetSatisfiedState()
        {
            if (Negate)
            {
                switch (Rule.RuleExecutionState)
                {
                    case RuleExecutionState.False:
                        return RuleExecutionState.True;
                    case RuleExecutionState.True:
                        return RuleExecutionState.False;
                    case RuleExecutionState.Error:
                        return RuleExecutionState.Error;
                    case RuleExecutionState.NotInitialized:
                        return RuleExecutionState.NotInitialized;
                    case RuleExecutionState.Unknown:
                        return RuleExecutionState.Unknown;
                    default: return Rule.RuleExecutionState;
                }
            }

            return Rule.RuleExecutionState;
        }
    }
}
