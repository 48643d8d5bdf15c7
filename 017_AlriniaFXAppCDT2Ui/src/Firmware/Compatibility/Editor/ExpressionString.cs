/*
 * Edits and checks one string comparison rule on a data object's value, as a node in an editable
 * rule expression. Choosing an operator sets up a nested rule: ConvertToInt attaches a numeric
 * expression and Substring attaches another string expression, each built on a local dummy data
 * object and written without the object ID. Text changes in the nested rule feed back into this
 * node's display text and validity. GetParsableString writes the rule as tokens: an optional ID,
 * the operator escape, the pattern, then the nested rule's tokens. ValidateParsableString walks an
 * already split array in that same order, recursing into nested rules, to test the trimmed current
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    public class ExpressionString : Expression
    {
        /// <summary>
        /// When true, the object ID is written as the first token and passed on to
        /// SetExpressionString. Nested rules are created with false, so their tokens start at the
        /// operator, which is the position the recursive validation reads from.
        /// </summary>
        private readonly bool _setExpressionWithObjectId;
        private ComparisonOperatorString _selectedOperator;
        private string _pattern;
        private ExpressionString _substringExpression;
        private ExpressionNumeric _convertToIntExpression;

        public DataObjectValueString DataObjectString => (DataObjectValueString)DataObject.ValueAbstract;
        public List<ValueDisplayItem<ComparisonOperatorString>> CompOperatorStrings { get; }

        public ComparisonOperatorString SelectedOperator
        {
            get { return _selectedOperator; }
            set
            {
                if (value == _selectedOperator) return;
                _selectedOperator = value;
                RaisePropertyChanged(nameof(SelectedOperator));
                // Handlers are detached before the sub-expressions are replaced, so a discarded
                // nested rule can no longer rebuild this node's text.
                UnregisterEvents();
                if (value == ComparisonOperatorString.ConvertToInt)
                {
                    // The nested numeric rule works on a dummy local value ranging from 0 to
                    // decimal.MaxValue, not on the real data object.
                    var uiDoNumeric = DataObjectFactoryRenlanix.CreateDummyScaled(null, DataObjectType.LocalModifiable, 0, decimal.MaxValue);
                    ConvertToIntExpression = new ExpressionNumeric(uiDoNumeric, false);
                    ConvertToIntExpression.ExpressionStringChanged += SubExpressionExpressionStringChanged;
                }
                else
                    ConvertToIntExpression = null;

                if (value == ComparisonOperatorString.Substring)
                {
                    var uiDoString = DataObjectFactoryRenlanix.CreateDummyString(null, DataObjectType.LocalModifiable);
                    SubstringExpression = new ExpressionString(uiDoString, false);
                    SubstringExpression.ExpressionStringChanged += SubExpressionExpressionStringChanged;
                }
                else SubstringExpression = null;
                SetExpressionAndIsValid();
            }
        }

        public string Pattern
        {
            get { return _pattern; }
            set
            {
                if (value == _pattern) return;
                _pattern = value;
                RaisePropertyChanged(nameof(Pattern));
                SetExpressionAndIsValid();
            }
        }

        public ExpressionString SubstringExpression
        {
            get { return _substringExpression; }
            set
            {
                if (Equals(value, _substringExpression)) return;
                _substringExpression = value;
                RaisePropertyChanged(nameof(SubstringExpression));
            }
        }

        public ExpressionNumeric ConvertToIntExpression
        {
            get { return _convertToIntExpression; }
            set
            {
                if (Equals(value, _convertToIntExpression)) return;
                _convertToIntExpression = value;
                RaisePropertyChanged(nameof(ConvertToIntExpression));
            }
        }

        public ExpressionString(DataObject uiDataObjectString, bool setExpressionWithObjectId = true) : base(uiDataObjectString)
        {
            _setExpressionWithObjectId = setExpressionWithObjectId;
            // Offers every operator except Invalid, each paired with its display name.
            CompOperatorStrings = Enum.GetValues(typeof(ComparisonOperatorString)).Cast<ComparisonOperatorString>()
                                    .Where(x => x != ComparisonOperatorString.Invalid)
                                    .Select(x => new ValueDisplayItem<ComparisonOperatorString>(x, x.GetDisplayName())).ToList();
            SelectedOperator = ComparisonOperatorString.Equal;
        }

        public override string GetParsableString()
        {
            var sb = new StringBuilder();

            // Tokens are appended in the order ValidateString reads them: the ID if enabled, the
            // operator, the pattern, then any nested rule's tokens.
            sb.Append(_setExpressionWithObjectId ? DataObjectString.ID : string.Empty);
            sb.Append(Files.EscapeCharacters.GetEscapeSequenceCompOperatorString(SelectedOperator));
            sb.Append(Pattern);
            if (SubstringExpression != null)
                sb.Append(SubstringExpression.GetParsableString());
            if (ConvertToIntExpression != null)
                sb.Append(ConvertToIntExpression.GetParsableString());

            return sb.ToString();
        }

        public override bool ValidateParsableString(string[] parsableStringSplit)
        {
            // An unset value passes every rule.
            if (DataObjectString.Value == null)
                return true;

            // When the ID was written it occupies index 0, so the operator token is at 1;
            // otherwise the operator is at 0.
            var currentIdx = _setExpressionWithObjectId ? 1 : 0;

            return ValidateString(DataObjectString.Value, parsableStringSplit, currentIdx);
        }

        protected override void DisposeImpl()
        {
            // Detaches from the nested rule so it stops calling back into a disposed node.
            UnregisterEvents();
        }

        private static bool ValidateString(string dataObjectVal, string[] parsableStringSplit, int currentIdx)
        {
            if (dataObjectVal == null)
                return true;

            try
            {
                // currentIdx points at the operator token. The pre-increment below moves it to the
                // pattern token, and the helpers step on from there.
                var compOperatorString = Files.EscapeCharacters.GetCompOperatorString(parsableStringSplit[currentIdx]);
                // Comparisons use the value with outer white space removed, while the pattern
                // token is used exactly as split.
                var dataObjectValTrimmed = dataObjectVal.Trim();

                var strPattern = parsableStringSplit[++currentIdx];

                switch (compOperatorString)
                {
                    case ComparisonOperatorString.Invalid:
                        // Invalid and unknown operators throw, as do a missing token and an
                        // unparsable position. The catch rethrows the same exception to the
                        // caller.
                        throw new ArgumentOutOfRangeException();
                    case ComparisonOperatorString.Equal:
                        return dataObjectValTrimmed == strPattern;
                    case ComparisonOperatorString.StartsWith:
                        return dataObjectValTrimmed.StartsWith(strPattern);
                    case ComparisonOperatorString.EndsWith:
                        return dataObjectValTrimmed.EndsWith(strPattern);
                    case ComparisonOperatorString.Contains:
                        return dataObjectValTrimmed.Contains(strPattern);
                    case ComparisonOperatorString.ConvertToInt:
                        return ValidateConvertToInt(dataObjectValTrimmed, parsableStringSplit, currentIdx);
                    case ComparisonOperatorString.Substring:
                        return ValidateSubstring(dataObjectValTrimmed, parsableStringSplit, currentIdx, strPattern);
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch
            {
                Console.WriteLine();
                throw;
            }
        }

        private static bool ValidateSubstring(string dataObjectValue, string[] parsableStringSplit, int currentIdx, string value)
        {
            // The pattern is a 1-based position, so "3" gives index 2, and both "0" and "1" give
            // 0. For "ABCDEF" with pattern "3", the nested rule is checked against "CDEF".
            var substringIndex = Math.Max(0, int.Parse(value) - 1);

            // A value shorter than the start index passes, for example "AB" with pattern "4"
            // (index 3). A value of exactly that length goes on with an empty string.
            if (dataObjectValue.Length < substringIndex)
                return true;

            // The nested rule's operator token follows the pattern token, so validation recurses
            // from the next index.
            return ValidateString(dataObjectValue.Substring(substringIndex), parsableStringSplit, ++currentIdx);
        }

        private static bool ValidateConvertToInt(string dataObjectValue, string[] parsableStringSplit, int currentIndex)
        {
            // currentIndex is the pattern token, read as a 1-based start position in the same way
            // as in ValidateSubstring.
            var dataObjectSubstr = Math.Max(0, int.Parse(parsableStringSplit[currentIndex]) - 1);

            if (dataObjectValue.Length < dataObjectSubstr)
                return true;

            // Only the first run of digits after the start counts. For trimmed "AB123x45" with
            // pattern "3", the text "123x45" yields 123, and signs and decimal points are never
            // matched.
            var m = Regex.Match(dataObjectValue.Substring(dataObjectSubstr), @"[0-9]+");

            // The rule fails if there are no digits after the start position.
            if (!m.Success)
                return false;

            var actualParsedExpressionVal = decimal.Parse(m.Value);
            // The two tokens after the pattern are passed to ExpressionNumeric.Validate, first as
            // the value string and then as the operator string.
            var decValStr = parsableStringSplit[++currentIndex];
            var compOperatorStr = parsableStringSplit[++currentIndex];

            return ExpressionNumeric.Validate(actualParsedExpressionVal, decValStr, compOperatorStr);
        }

        private void UnregisterEvents()
        {
            if (ConvertToIntExpression != null)
                ConvertToIntExpression.ExpressionStringChanged -= SubExpressionExpressionStringChanged;

            if (SubstringExpression != null)
                SubstringExpression.ExpressionStringChanged -= SubExpressionExpressionStringChanged;
        }

        private void SetExpressionAndIsValid()
        {
            var subExpression = string.Empty;

            // The operator setter clears one sub-expression whenever it creates the other, so at
            // most one applies. Its text follows the quoted pattern, and Trim drops the trailing
            // space when there is none.
            if (ConvertToIntExpression != null) subExpression = ConvertToIntExpression.ExpressionString;
            else if (SubstringExpression != null) subExpression = SubstringExpression?.ExpressionString;

            SetExpressionString($"{SelectedOperator.GetDisplayName()} \"{Pattern}\" {subExpression}".Trim(),
                _setExpressionWithObjectId);
            SetIsValid();
        }

        private void SetIsValid()
        {
            // A rule with a sub-expression needs a pattern that parses as uint, because it is used
            // as a position. "0" passes here and is read as the first position when validated.
            if (string.IsNullOrWhiteSpace(Pattern)
                || ((ConvertToIntExpression != null || SubstringExpression != null) && !uint.TryParse(Pattern, out _)))
            {
                IsValid = false;
            }
            else
            {
                IsValid = true;
            }
        }

        private void SubExpressionExpressionStringChanged(object sender, string e)
        {
            // Rebuilds this node's text and validity whenever the nested rule's text changes, so
            // edits made inside the nested rule show up in the parent.
            SetExpressionAndIsValid();
        }
    }
}
