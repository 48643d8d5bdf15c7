/*
 * Builds the parts of a firmware rule in the editor from a stored rule's RuleString and
 * VersionString. Each string is split into tokens by SplitRuleToList, and the tokens are read left
 * to right. A token that names a logical operator adds an operator part. Any other token starts an
 * expression, linked-rule or version part, and that part's handler reads the tokens that follow it
 * through the shared loop index, passed by ref. New parts are created through the provider's Add
 * commands. The factory then takes the last item of the provider's collection and fills it in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Exceptions;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    public partial class FirmwareRulePartFactory
    {
        /// <summary>
        /// Rules that linked-rule tokens can refer to; a rule is looked up by its ID.
        /// </summary>
        private readonly IList<FirmwareRule> _rules;

        public FirmwareRulePartFactory(IList<FirmwareRule> rules)
        {
            _rules = rules;
        }

        /// <summary>
        /// Create FirmwareRule parts out of xml RuleString and VersionString.
        /// </summary>
        /// <param name="xmlRule"></param>
        /// <param name="parentRule"></param>
        public void Create(XMLFirmwareRule xmlRule, FirmwareRule parentRule)
        {
            // With no RuleString, neither the rule parts nor the version parts are built, even if
            // VersionString is set.
            if (xmlRule.RuleString == null) return;

            // Rule parts and version parts go to two separate providers of the same parent rule,
            // one after the other.
            CreateRuleParts(xmlRule, parentRule.RulePartProvider);
            CreateVersionParts(xmlRule, parentRule.VersionPartProvider);
        }

        //helpers

        //buildup rule parts for RuleString
        private void CreateRuleParts(XMLFirmwareRule xmlRule, FirmwareRulePartProviderRule parentRulePartProvider)
        {
            // Handlers take the loop index by ref, so when they return, i points at the last token
            // they used and the loop moves on to the next unused one.
            var split = SplitRuleToList(xmlRule.RuleString);

            for (int i = 0; i < split.Count(); i++)
            {
                var escapeSequence = split[i];

                // Each token is tried as an operator, then as an expression, then as a linked
                // rule; a token that matches none of them adds no part and is skipped.
                if (CreateRulePartOperand(parentRulePartProvider, escapeSequence))
                    continue;

                if (CreateRulePartExpression(parentRulePartProvider, escapeSequence, split, ref i))
                    continue;

                CreateRulePartLinkedRule(parentRulePartProvider, escapeSequence, split, ref i);
            }
        }

        //build up rule parts for VersionString
        private void CreateVersionParts(XMLFirmwareRule xmlRule, FirmwareRulePartProviderVersion parentRulePartProvider)
        {
            // A VersionString holds only logical operators and version comparisons.
            var split = SplitRuleToList(xmlRule.VersionString);

            for (int i = 0; i < split.Count(); i++)
            {
                var escapeSequence = split[i];

                if (CreateRulePartOperand(parentRulePartProvider, escapeSequence))
                    continue;

                CreateRulePartVersion(parentRulePartProvider, escapeSequence, split, ref i);
            }
        }

        /// <summary>
        /// The current token must be a numeric comparison operator, and the next token is the
        /// version text; for tokens [op, "1.2"] one version part is added and the index moves
        /// forward by one.
        /// </summary>
        private bool CreateRulePartVersion(
            FirmwareRulePartProvider parentRulePartProvider,
            string current,
            List<string> split,
            ref int splitCounter)
        {
            var COP = EscapeCharacters.GetCompOperatorNumeric(current);

            if (COP == ComparisonOperatorNumeric.Invalid)
                return false;

            // The command appends to FirmwareRulePartCollection, so Last() is the part it just
            // created; if the version token is missing, the list indexer throws
            // ArgumentOutOfRangeException.
            parentRulePartProvider.AddVersionCmd.Execute(null);
            var lastAdded = (FirmwareRulePartVersion)parentRulePartProvider.FirmwareRulePartCollection.Last();
            lastAdded.VersionString = split[++splitCounter];
            lastAdded.SelectedOperator = COP;
            return true;
        }

        private bool CreateRulePartLinkedRule(
            FirmwareRulePartProvider firmwareRulePartProvider,
            string escapeSequence,
            IReadOnlyList<string> split,
            ref int splitCounter)
        {
            // The token must exactly equal the linked-rule escape sequence; the rule ID follows it
            // as the next token.
            if (EscapeCharacters.EscapeSequenceRule != escapeSequence) return false;

            firmwareRulePartProvider.AddLinkedRuleCmd.Execute(null);
            var lastAdded = (FirmwareRulePartLinkedRule)firmwareRulePartProvider.FirmwareRulePartCollection.Last();
            var ruleId = split[++splitCounter];
            // The first rule with a matching ID is used; if no rule matches, the exception is
            // thrown after the empty linked-rule part has already been added to the collection.
            var rule = _rules.FirstOrDefault(x => x.ID == ruleId);

            if (rule == null)
                throw new LinkedRuleNotAvailableException(ruleId, firmwareRulePartProvider.ParentRule.ID);

            lastAdded.SelectedRule = rule;

            return true;
        }

        /// <summary>
        /// Holds the token list so the static helpers can receive it by ref together with the
        /// index.
        /// </summary>
        private struct SplitContext
        {
            public IReadOnlyList<string> split;
        }

        private bool CreateRulePartExpression(
            FirmwareRulePartProvider firmwareRulePartProvider,
            string escapeSequence,
            IReadOnlyList<string> split,
            ref int splitCounter)
        {
            SplitContext context = new SplitContext { split = split };

            if (escapeSequence != EscapeCharacters.EscapeSequenceExpression) return false;
            firmwareRulePartProvider.AddExpressionCmd.Execute(null);
            var lastAdded = (FirmwareRulePartExpression)firmwareRulePartProvider.FirmwareRulePartCollection.Last();
            // The next token is turned into a data-object ID; the part's Expression is then read
            // back, and if it is null the token did not resolve to a data object.
            lastAdded.ParameterIdNumber =
                DataObjectHelper.GetDataObjectId(context.split[++splitCounter]);
            var expression = lastAdded.Expression;
            if (expression == null)
                throw new DataObjectNotFoundException(context.split[splitCounter]);

            // Tokens used after the ID: an equal-base expression takes 2 (operator, which must be
            // Equal, and value), a numeric one takes 2, a string one takes 2 for each level of its
            // substring chain, plus 2 for a final int conversion; a type matching no case uses
            // only the escape and the ID.
            switch (expression)
            {
                case ExpressionEqualBase expressionEqualBase:
                    {
                        var compOp = EscapeCharacters.GetCompOperatorNumeric(context.split[++splitCounter]);
                        if (compOp != ComparisonOperatorNumeric.Equal)
                            throw new WrongComparisonOperatorException(compOp.ToString(), nameof(ExpressionEqualBase));
                        // The value is set as text, marked as coming from a file.
                        expressionEqualBase.DataObject.ValueAbstract.SetValueBase(context.split[++splitCounter],
                            Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);
                        break;
                    }

                case ExpressionNumeric expressionNumeric:
                    ApplyNumericExpressionParts(expressionNumeric, ref splitCounter, ref context);
                    break;

                case ExpressionString expressionString:
                    ApplyStringExpressionParts(expressionString, ref splitCounter, ref context);
                    break;
            }
            return true;
        }

        private static bool CreateRulePartOperand(FirmwareRulePartProvider firmwareRulePartProvider, string escapeSequence)
        {
            // A token that is not a logical operator gives Invalid, which lets the caller try the
            // other part types.
            var logicalOperator = EscapeCharacters.GetLogicalOperator(escapeSequence);
            if (logicalOperator == LogicalOperator.Invalid) return false;
            firmwareRulePartProvider.AddLogicalOperatorCmd.Execute(logicalOperator);
            return true;
        }

        private static void ApplyStringExpressionParts(ExpressionString expressionString, ref int splitCounterLocal, ref SplitContext context)
        {
            while (true)
            {
                // Walks down the substring chain, giving each level an operator and then a pattern
                // token; e.g. one nested substring uses 4 tokens.
                var stringCompOp = EscapeCharacters.GetCompOperatorString(context.split[++splitCounterLocal]);
                if (stringCompOp == ComparisonOperatorString.Invalid)
                    throw new WrongComparisonOperatorException("NULL", nameof(ExpressionString));
                var pattern = context.split[++splitCounterLocal];
                expressionString.SelectedOperator = stringCompOp;
                expressionString.Pattern = pattern;
                if (expressionString.SubstringExpression != null)
                {
                    expressionString = expressionString.SubstringExpression;
                    continue;
                }
                break;
            }

            // Only the innermost expression of the chain is checked for an int conversion, which
            // takes an operator and a value token.
            if (expressionString.ConvertToIntExpression != null)
                ApplyNumericExpressionParts(expressionString.ConvertToIntExpression, ref splitCounterLocal, ref context);
        }

        private static void ApplyNumericExpressionParts(
            ExpressionNumeric expressionNumeric,
            ref int splitCounterLocal,
            ref SplitContext context)
        {
            // Any numeric operator is accepted here except Invalid; the value token after it is
            // set as text with file origin.
            var compOp = EscapeCharacters.GetCompOperatorNumeric(context.split[++splitCounterLocal]);
            if (compOp == ComparisonOperatorNumeric.Invalid)
                throw new WrongComparisonOperatorException("NULL", nameof(ExpressionNumeric));
            var s = context.split[++splitCounterLocal];
            expressionNumeric.DataObject.ValueAbstract.SetValueBase(s,
                Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.File);
            expressionNumeric.SelectedOperator = compOp;
        }
    }
}
