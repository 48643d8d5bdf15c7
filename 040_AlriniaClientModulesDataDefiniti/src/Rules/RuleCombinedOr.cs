/*
 * OR combination: one satisfied child satisfies the whole rule. Child expressions are joined with
 * "|".
 */
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    public class RuleCombinedOr : RuleCombined
    {
        public RuleCombinedOr(string id) : base(id)
        {
        }

        /// <summary>
        /// Priority: any Satisfied, then all NotSatisfied, any NotDetermined, any Undefined,
        /// otherwise Inactive. An empty list gives NotSatisfied, and {NotSatisfied, Inactive} falls
        /// through to Inactive. Undefined ranks below NotDetermined here, the reverse of the AND
        /// rule.
        /// </summary>
        protected override RuleExecutionState GetExecutionState()
        {
            if (Children.Any(x => x.RuleExecutionState == RuleExecutionState.Satisfied))
            {
                return RuleExecutionState.Satisfied;
            }
            if (Children.All(x => x.RuleExecutionState == RuleExecutionState.NotSatisfied))
            {
                return RuleExecutionState.NotSatisfied;
            }
            if (Children.Any(x => x.RuleExecutionState == RuleExecutionState.NotDetermined))
            {
                return RuleExecutionState.NotDetermined;
            }
            if (Children.Any(x => x.RuleExecutionState == RuleExecutionState.Undefined))
            {
                return RuleExecutionState.Undefined;
            }
            return RuleExecutionState.Inactive;
        }

        protected override string GetSeparatorSymbol()
        {
            return "|";
        }
    }
}
