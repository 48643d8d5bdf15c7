using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
using Xunit;

namespace Alrinia.Tests.DataDefinitionBase
{
    public class RuleTests
    {
        private sealed class FixedRule : Rule
        {
            public RuleExecutionState Next { get; set; }

            public FixedRule() : base("R1")
            {
            }

            protected override RuleExecutionState ExecuteImpl() => Next;
        }

        [Theory]
        [InlineData(RuleExecutionState.Satisfied, true)]
        [InlineData(RuleExecutionState.PositiveParameterUpdateRequired, true)]
        [InlineData(RuleExecutionState.NegativeParameterUpdateRequired, true)]
        [InlineData(RuleExecutionState.NotSatisfied, false)]
        [InlineData(RuleExecutionState.NotDetermined, false)]
        public void ExecutionResultDecidesWhetherTheRuleIsFulfilled(RuleExecutionState result, bool fulfilled)
        {
            var rule = new FixedRule { Next = result };
            bool? published = null;
            rule.IsFulfilledObs.GetSubject().Subscribe(x => published = x);

            Assert.Equal(result, rule.Execute());
            Assert.Equal(fulfilled, rule.IsFulfilled);
            Assert.Equal(fulfilled, published);
            Assert.Equal(result, rule.RuleExecutionStateObs.GetSubject().Value);
        }

        [Fact]
        public void DeactivatedRuleIgnoresResultsUntilActivatedAgain()
        {
            var rule = new FixedRule { Next = RuleExecutionState.Satisfied };
            rule.Execute();

            rule.DeactivateRule();
            Assert.Equal(RuleExecutionState.Ignored, rule.RuleExecutionState);
            Assert.False(rule.IsFulfilled);
            Assert.Equal(RuleExecutionState.Ignored, rule.Execute());

            rule.ActivateRule();
            Assert.Equal(RuleExecutionState.Satisfied, rule.RuleExecutionState);
            Assert.True(rule.IsFulfilled);
        }
    }
}
