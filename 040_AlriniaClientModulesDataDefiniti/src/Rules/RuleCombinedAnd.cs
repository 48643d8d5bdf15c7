/*
 * AND combination: a single unsatisfied child makes the whole rule unsatisfied. Child expressions
 * are joined with "&".
 */
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    public class RuleCombinedAnd : RuleCombined
    {
        public RuleCombinedAnd(string id) : base(id)
        {
        }

        /// <summary>
        /// Checks run in this priority order: all Inactive, then any Undefined, any NotSatisfied,
        /// any NotDetermined, otherwise Satisfied. So {Satisfied, NotDetermined, NotSatisfied}
        /// yields NotSatisfied, {Inactive, Satisfied} yields Satisfied, and an empty list counts as
        /// all Inactive.
        /// </summary>
        protected override RuleExecutionState GetExecutionState()
        {
            if (Children.All(x => x.RuleExecutionState == RuleExecutionState.Inactive))
            {
                return RuleExecutionState.Inactive;
            }
            if (Children.Any(x => x.RuleExecutionState == RuleExecutionState.Undefined))
            {
                return RuleExecutionState.Undefined;
            }
            if (Children.Any(x => x.RuleExecutionState == RuleExecutionState.NotSatisfied))
            {
                return RuleExecutionState.NotSatisfied;
            }
            if (Children.Any(x => x.RuleExecutionState == RuleExecutionState.NotDetermined))
            {
                return RuleExecutionState.NotDetermined;
            }
            return RuleExecutionState.Satisfied;
        }

        protected override string GetSeparatorSymbol()
        {
            return "&";
        }
    }
}
