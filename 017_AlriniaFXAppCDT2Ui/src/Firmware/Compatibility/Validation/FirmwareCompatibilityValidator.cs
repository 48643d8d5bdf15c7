/*
 * Decides whether a firmware version is blocked for a device's data definition by evaluating the
 * rules that the XML rule file holds for the matching product variant. IsVersionBlocked walks each
 * rule of that group. IsRelevantRule turns the rule's version string into a text of True/False
 * comparison results joined by logical operators. Only relevant rules go on to IsRuleBlocking,
 * where CreateCode builds a similar boolean text from the rule string: it inlines referenced rules
 * and evaluates data object expressions, optionally after reading the value from the device. Both
 * texts end in ExecuteLogicalExpression, a small recursive-descent parser that accepts only true,
 * false, parentheses and the C# logical and equality operators.
 */
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Reflection;
using Alrinia.Common.Service.Renlanix;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Exceptions;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Validation
{
    public class FirmwareCompatibilityValidator
    {
        /// <summary>
        /// The rule file (.xml)
        /// </summary>
        private XMLFirmwareCompatibilityFile File { get; }

        public FirmwareCompatibilityValidator(XMLFirmwareCompatibilityFile file)
        {
            this.File = file;
        }
        
        /// <summary>
        /// Checks the firmware version of that file against it's actutorserie and returns the result
        /// </summary>
        /// <returns>Returns if the file is blocking or not</returns>
        public async Task<bool> IsVersionBlocked(string firmwareVersion, DataDefinitionServiceRenlanix dataDefToCheck, RenlanixService renlanixService = null, Action<ValidationResult> resultDelegate = null)
        {
            // Rules are chosen by the data definition's product variant, and the first group with
            // an equal variant wins, so a later group with the same variant is never consulted.
            XMLFirmwareDeviceGroup? productVariantGroup = File.DeviceGroups.FirstOrDefault(x => x.ProductVariant == dataDefToCheck.ProductVariant);
            if (productVariantGroup == null)
            {
                // A variant with no group in the rule file counts as blocked, not as allowed.
                return true;
            }
            List<ValidationResult> allResults = new();
            foreach (XMLFirmwareRule rule in productVariantGroup.FirmwareRules)
            {
                ValidationResult? newResult = null;
                // Rules whose version condition does not match still produce a result, with a null
                // blocking flag, so the caller sees every rule of the group in file order.
                if (IsRelevantRule(firmwareVersion, rule))
                {
                    newResult = new ValidationResult(await IsRuleBlocking(rule, productVariantGroup.FirmwareRules, dataDefToCheck, renlanixService), rule);
                }
                else
                {
                    newResult = new ValidationResult(null, rule);
                }
                
                allResults.Add(newResult);
                // The delegate is called once per rule, as soon as that rule's result is known and
                // before the next rule is evaluated.
                resultDelegate?.Invoke(newResult);
            }
            // Only results that are explicitly true block; null (irrelevant) and false do not, and
            // a group with no rules gives false.
            return allResults.Any(x => x.IsRuleBlocking == true);
        }
        
        
        /// <summary>
        /// Checks if rule is relevant 
        /// </summary>
        /// <returns>True if rule is relevant</returns>
        private bool IsRelevantRule(string firmwareVersionToCompare, XMLFirmwareRule rule)
        {
            // without a version string the rule is not relevant
            if (string.IsNullOrWhiteSpace(rule.VersionString))
            {
                return false;
            }
            // how to compare version strings in c# ? - https://stackoverflow.com/a/7663254
            if (!Version.TryParse(firmwareVersionToCompare, out Version? fwVersion))
            {
                // A firmware version that Version cannot parse, such as a single number or one
                // with letters, makes every rule irrelevant, so no rule can block it.
                return false;
            }

            List<string> versionRuleSplit = FirmwareRulePartFactory.SplitRuleToList(rule.VersionString);
           
            // The comparison operator is remembered until a version token arrives; a version token
            // before any operator reaches the Invalid case and throws.
            ComparisonOperatorNumeric lastOperator = ComparisonOperatorNumeric.Invalid;
            StringBuilder sb = new();

            for (int i = 0; i < versionRuleSplit.Count; i++)
            {
                string ruleString = versionRuleSplit[i];

                if (EscapeCharacters.GetLogicalOperator(ruleString) != LogicalOperator.Invalid)
                {
                    // Logical operator tokens are copied as text after trimming the escape signs,
                    // so they sit between the True/False comparison results.
                    sb.Append(ruleString.Trim(EscapeCharacters.PreAndPostSign));
                    continue;
                }

                ComparisonOperatorNumeric numericOperator = EscapeCharacters.GetCompOperatorNumeric(ruleString);
                if (numericOperator != ComparisonOperatorNumeric.Invalid)
                {
                    lastOperator = numericOperator;
                    continue;
                }
                bool isValidVersion = Version.TryParse(ruleString, out Version? rulesVersion);
                // Tokens that are neither operators nor parsable versions are dropped without
                // error.
                if (!isValidVersion)
                {
                    continue;
                }
                // Version compares component by component and ranks a missing component lower, so
                // 1.2 is less than 1.2.0 and Equal between them is false. Example: firmware 1.5
                // with GreaterEqual before 1.2 appends True, and with Less before 2.0 appends
                // True.
                switch (lastOperator)
                {
                    case ComparisonOperatorNumeric.Equal:
                        // bool's text form is True or False; ExecuteLogicalExpression lowercases
                        // it before parsing.
                        sb.Append(fwVersion == rulesVersion);
                        break;
                    case ComparisonOperatorNumeric.Greater:
                        sb.Append(fwVersion > rulesVersion);
                        break;
                    case ComparisonOperatorNumeric.GreaterEqual:
                        sb.Append(fwVersion >= rulesVersion);
                        break;
                    case ComparisonOperatorNumeric.Less:
                        sb.Append(fwVersion < rulesVersion);
                        break;
                    case ComparisonOperatorNumeric.LessEqual:
                        sb.Append(fwVersion <= rulesVersion);
                        break;
                    case ComparisonOperatorNumeric.Invalid:
                        throw new InvalidEnumArgumentException();
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            // A version string whose tokens yield no comparison leaves the text empty, which
            // ExecuteLogicalExpression rejects with an exception instead of returning false.
            return ExecuteLogicalExpression(sb.ToString());
        }
        
        
        /// <summary>
        /// Checks if the current rule is blocking to update firmware version
        /// </summary>
        /// <returns>Returns true if the rule is blocking, otherwise false</returns>
        private async Task<bool> IsRuleBlocking(XMLFirmwareRule firmwareRule, IReadOnlyCollection<XMLFirmwareRule> rules, DataDefinitionServiceRenlanix dataDefToCheck, RenlanixService renlanixService = null)
        {
            StringBuilder sb = new();
            await CreateCode(rules, sb, firmwareRule.RuleString, dataDefToCheck, renlanixService);
            // The rule string states the condition under which the version is compatible, so a
            // true expression means not blocking and the result is negated.
            return !ExecuteLogicalExpression(sb.ToString());
        } 
        

        
        
        /// <summary>
        /// Reads and creates the expression as boolean (in string format)
        /// </summary>
        private static async Task CreateCode(IReadOnlyCollection<XMLFirmwareRule> rules, StringBuilder sb, string parsableRuleString, DataDefinitionServiceRenlanix dataDefToCheck, RenlanixService renlanixService = null)
        {
            List<string> versionRuleSplit = FirmwareRulePartFactory.SplitRuleToList(parsableRuleString);
            for (int i = 0; i < versionRuleSplit.Count; i++)
            {
                string ruleString = versionRuleSplit[i];

                switch (ruleString)
                {
                    // Expression
                    // if there is an expression the next entries must be parsable to a expression
                    case var _ when ruleString == EscapeCharacters.EscapeSequenceExpression:
                    {
                        // The expression marker must be followed by a data object name; the
                        // pre-increment moves i onto that name, and a marker as the last token
                        // throws an index exception.
                        var valueString = versionRuleSplit[++i];
                        var dataObj = dataDefToCheck.DataObjectRepositoryRenlanix.GetRenlanix(valueString);
                        // A value already marked New is not read again, so when several
                        // expressions in one run use the same object only the first reads from the
                        // device; without a service the loaded value is used as it is.
                        if (dataObj.ValueAbstract.ReadWriteState != ReadWriteState.New && renlanixService != null)
                        {
                            var (result, readResult) = await renlanixService.ReadDataObjectAndCheckAsync(dataObj.ObjectIdNumber, dataObj.DataObjectType, string.Empty);
                            if (result.AllOK)
                            {
                                // After a successful read the value is stored and marked New;
                                // after a failed read the previous value stays and is evaluated
                                // anyway.
                                dataObj.ValueAbstract.SetValueBase(readResult, OriginOfValue.Actuator);
                                dataObj.ValueAbstract.ReadWriteState = ReadWriteState.New;
                                dataObj.ValueAbstract.OriginOfValue = OriginOfValue.Faceplate;
                            }
                        }
                       
                        // Expression.Create sees the value after any fresh read. The tokens handed
                        // to ValidateParsableString start at the object name itself, because i
                        // already points there, and stop before the next logical operator; i is
                        // then moved to the last of them so the loop resumes at that operator.
                        var expression = Editor.Expression.Create(dataObj);
                        
                        // collect all entries which can be parsable
                        var all = versionRuleSplit
                            .Skip(i).TakeWhile(s => 
                                // up to the next logical operator
                                EscapeCharacters.GetLogicalOperator(s) == LogicalOperator.Invalid
                            ).ToArray();
                        
                        // add to sb
                        sb.Append(expression.ValidateParsableString(all).ToString().ToLower());
                        
                        // iterate to the last appended value
                        i += all.Length - 1;
                        break;
                    }
                    
                    // when escape rule, create the code of this rule
                    case var _ when ruleString == EscapeCharacters.EscapeSequenceRule:
                        int ruleIdx = ++i;
                       // The token after the rule marker is a rule ID, and First throws if no rule
                       // in the group has it. The referenced rule's code is appended in place with
                       // no added parentheses, so its operators combine with the surrounding ones
                       // by precedence unless its own text brackets them.
                       string newRuleString = rules.First(x=> x.ID == versionRuleSplit[ruleIdx]).RuleString;
                        await CreateCode(rules, sb, newRuleString, dataDefToCheck, renlanixService);
                        break;
                    default:
                        LogicalOperator op = EscapeCharacters.GetLogicalOperator(ruleString);
                        // every "(" and ")" is a logical operator as well, therefore it must be added to the inner text
                        if (op != LogicalOperator.Invalid)
                        {
                            sb.Append(ruleString.Trim(EscapeCharacters.PreAndPostSign));
                        }
                        break;
                }
            }

           
     
        }
        
        
        /// <summary>
        /// Evaluates a boolean expression made of true, false, parentheses and the C# operators
        /// !, ==, !=, &amp;, ^, |, &amp;&amp; and || with C# precedence
        /// </summary>
        /// <exception cref="RuleCouldNotBeCompiledException"></exception>
        private static bool ExecuteLogicalExpression(string booleanExpressionCode)
      {
         // Lowercasing lets the True/False text written by both builders match the lowercase
         // literals the parser accepts.
         string code = booleanExpressionCode.ToLower();
         int pos = 0;
         bool parsed = TryParseLevel(code, ref pos, 0, out bool result);
         SkipWhitespace(code, ref pos);
         // Parsing must succeed and consume the whole text; leftover characters such as an
         // unmatched ')' or two literals in a row make the rule fail with
         // RuleCouldNotBeCompiledException.
         if (!parsed || pos != code.Length)
         {
             throw new RuleCouldNotBeCompiledException(booleanExpressionCode);
         }
         return result;
      }

        /// <summary>
        /// Binary operator levels from loosest to tightest binding, as in C#: index 0 (||) binds
        /// loosest, == and != bind tightest, and unary operators come after the last level.
        /// </summary>
        private static readonly string[][] LogicalOperatorLevels =
        {
            new[] { "||" }, new[] { "&&" }, new[] { "|" }, new[] { "^" }, new[] { "&" }, new[] { "==", "!=" }
        };

        /// <summary>
        /// Parses a left-associative chain at the given level: first an operand at the next tighter
        /// level, then repeatedly an operator of this level and another such operand. Example: true
        /// || false &amp;&amp; false parses false &amp;&amp; false at the &amp;&amp; level, giving
        /// false, then true || false gives true.
        /// </summary>
        private static bool TryParseLevel(string code, ref int pos, int level, out bool value)
        {
            if (level == LogicalOperatorLevels.Length)
            {
                return TryParseUnary(code, ref pos, out value);
            }
            if (!TryParseLevel(code, ref pos, level + 1, out value))
            {
                return false;
            }
            while (true)
            {
                string? op = MatchOperator(code, ref pos, LogicalOperatorLevels[level]);
                if (op == null)
                {
                    return true;
                }
                if (!TryParseLevel(code, ref pos, level + 1, out bool right))
                {
                    return false;
                }
                // Both operands are already parsed before they are combined, which is needed to
                // consume the text; with literal operands, skipping the right side would not
                // change the result.
                value = op switch
                {
                    "||" => value || right,
                    "&&" => value && right,
                    "|" => value | right,
                    "^" => value ^ right,
                    "&" => value & right,
                    "==" => value == right,
                    _ => value != right
                };
            }
        }

        private static string? MatchOperator(string code, ref int pos, string[] ops)
        {
            SkipWhitespace(code, ref pos);
            foreach (string op in ops)
            {
                int end = pos + op.Length;
                // A one-character operator matches only when the next character is neither the
                // same character nor '=', so | and & never split || or &&, and text such as &= is
                // left unmatched and fails the parse.
                if (end <= code.Length && string.CompareOrdinal(code, pos, op, 0, op.Length) == 0
                    && (op.Length > 1 || end == code.Length || (code[end] != op[0] && code[end] != '=')))
                {
                    pos = end;
                    return op;
                }
            }
            return null;
        }

        private static bool TryParseUnary(string code, ref int pos, out bool value)
        {
            SkipWhitespace(code, ref pos);
            // A ! followed by = is left for the != level; otherwise ! negates the next unary
            // operand, so !!true is true.
            if (pos < code.Length && code[pos] == '!' && (pos + 1 >= code.Length || code[pos + 1] != '='))
            {
                pos++;
                bool ok = TryParseUnary(code, ref pos, out bool operand);
                value = !operand;
                return ok;
            }
            // A parenthesis restarts at level 0 and must be closed; a missing ) fails the parse.
            if (pos < code.Length && code[pos] == '(')
            {
                pos++;
                if (!TryParseLevel(code, ref pos, 0, out value))
                {
                    return false;
                }
                SkipWhitespace(code, ref pos);
                if (pos >= code.Length || code[pos] != ')')
                {
                    return false;
                }
                pos++;
                return true;
            }
            foreach (bool literal in new[] { true, false })
            {
                string word = literal ? "true" : "false";
                int end = pos + word.Length;
                // Literals need a word boundary, so truex or false_1 do not match and fail the
                // parse.
                if (end <= code.Length && string.CompareOrdinal(code, pos, word, 0, word.Length) == 0
                    && (end == code.Length || (!char.IsLetterOrDigit(code[end]) && code[end] != '_')))
                {
                    pos = end;
                    value = literal;
                    return true;
                }
            }
            // Anything else, including the end of the text where an operand is expected, is not an
            // operand and fails the parse.
            value = false;
            return false;
        }

        private static void SkipWhitespace(string code, ref int pos)
        {
            while (pos < code.Length && char.IsWhiteSpace(code[pos]))
            {
                pos++;
            }
        }
    }
}
