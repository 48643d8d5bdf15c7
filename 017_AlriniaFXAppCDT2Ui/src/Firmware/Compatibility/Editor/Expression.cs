/*
 * Models one comparison inside a firmware compatibility rule: a data object, an operator and the
 * object's current value. Each expression builds a readable ExpressionString for the editor and a
 * parsable string with escape sequences for the rule file. Create clones the source object and
 * picks a subclass from the value's runtime type. The base constructor subscribes to the value and
 * validity streams, so the text and IsValid follow later edits. Bool and enum expressions always
 * compare with equality, while numeric ones let the user choose an operator. Validation receives a
 * rule string that is already split and checks its last one or two parts.
 */
using System;
using System.Linq;
using System.Reactive.Disposables.Fluent;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    public abstract class Expression : DisposableNotifyObject
    {
        /// <summary>
        /// Both events fire only on a real change, after PropertyChanged for the same property.
        /// </summary>
        public event EventHandler<string> ExpressionStringChanged;
        public event EventHandler<bool> IsValidChanged;

        private DataObject _dataObject;
        public DataObject DataObject
        {
            get => _dataObject;
            set
            {
                if(value == _dataObject)
                {
                    return;
                }

                _dataObject = value;
                RaisePropertyChanged();
            }
        }

        private bool _isValid;
        public bool IsValid
        {
            get => _isValid;
            protected set
            {
                if(value == _isValid)
                {
                    return;
                }

                _isValid = value;
                RaisePropertyChanged();
                IsValidChanged?.Invoke(this, value);
            }
        }

        private string _expressionString;
        public string ExpressionString
        {
            get => _expressionString;
            private set
            {
                if(value == _expressionString) return;
                _expressionString = value;
                RaisePropertyChanged();
                ExpressionStringChanged?.Invoke(this, value);
            }
        }

        /// <summary>
        /// GetParsableString produces the text that ValidateParsableString later receives in split
        /// form. The two overrides must agree on which trailing parts hold the operator and the
        /// value.
        /// </summary>
        public abstract string GetParsableString();
        public abstract bool ValidateParsableString(string[] parsableStringSplit);

        /// <summary>
        /// DataObject is assigned before the subscriptions because they dereference it. A null
        /// argument therefore throws NullReferenceException here. The subscriptions live in
        /// CompositeDisposable and end when the expression is disposed.
        /// </summary>
        protected Expression(DataObject dataObject)
        {
            DataObject = dataObject;

            DataObject.ValueAbstract.ValueObs.GetSubject()
                      .Subscribe(_ => OnValueChanged())
                      .DisposeWith(CompositeDisposable);

            DataObject.ValueAbstract.IsValidObs.GetSubject()
                      .Subscribe(x => IsValid = x)
                      .DisposeWith(CompositeDisposable);
        }

        /// <summary>
        /// The expression works on a clone, not on the passed object, with texts localised to the
        /// current culture. The switch tests the original's value type but builds on the clone. The
        /// subclasses cast the clone's value, so both must hold the same value type.
        /// </summary>
        public static Expression Create(DataObjectRenlanix dataObjectRenlanix)
        {
            var clonedDataObject = dataObjectRenlanix.CloneWithInitialProperties();
            clonedDataObject.UpdateTexts(LocalizationService.Instance.CurrentCulture);

            Expression dataObjectExpression;
            switch(dataObjectRenlanix.ValueAbstract)
            {
                case DataObjectValueBool _:
                    dataObjectExpression = new ExpressionBool(clonedDataObject);
                    break;
                case DataObjectValueEnum _:
                    dataObjectExpression = new ExpressionEnum(clonedDataObject);
                    break;
                case DataObjectValueScaled _:
                    dataObjectExpression = new ExpressionNumeric(clonedDataObject);
                    break;
                case DataObjectValueString _:
                    dataObjectExpression = new ExpressionString(clonedDataObject, true);
                    break;
                default:
                    // Any value type other than bool, enum, scaled or string is rejected.
                    throw new ArgumentOutOfRangeException(nameof(dataObjectRenlanix.ValueAbstract));
            }

            return dataObjectExpression;
        }

        /// <summary>
        /// Disposes the DataObject it holds. When built through Create, that is the clone, never
        /// the caller's object.
        /// </summary>
        protected override void DisposeImpl()
        {
            DataObject?.Dispose();
        }

        /// <summary>
        /// Example: ID "P1" and "= True" give "P1 = True". With withObjectId false only "= True" is
        /// stored.
        /// </summary>
        protected void SetExpressionString(string rightExpression, bool withObjectId = true)
        {
            ExpressionString = withObjectId ? DataObject.ID + " " + rightExpression : rightExpression;
        }

        /// <summary>
        /// No-op by default. Subclasses override it to rebuild ExpressionString whenever the value
        /// stream emits.
        /// </summary>
        protected virtual void OnValueChanged()
        {
        }
    }

    public abstract class ExpressionEqualBase : Expression
    {
        public string ComparisonOperatorDisplayName => ComparisionOperatorExtensions.GetDisplaySign(ComparisonOperator);
        /// <summary>
        /// Fixed to Equal, so bool and enum expressions always encode with the numeric Equal
        /// sequence.
        /// </summary>
        public ComparisonOperatorNumeric ComparisonOperator { get; } = ComparisonOperatorNumeric.Equal; // jsut one comparison op for now

        protected ExpressionEqualBase(DataObject dataObject) : base(dataObject) {}

        /// <summary>
        /// Example: ID "P1" with value text "5" gives "P1\==\5", because Equal encodes as a
        /// backslash, "==" and a backslash.
        /// </summary>
        public override string GetParsableString()
        {
            return DataObject.ID + Files.EscapeCharacters.GetEscapeSequenceCompOperatorNumeric(ComparisonOperator) + DataObject.ValueAbstract.GetValueAsString();
        }

        public override bool ValidateParsableString(string[] parsableStringSplit)
        {
            var dataObjectValue = DataObject.ValueAbstract.GetValueAsString();

            // A value with no text counts as matching, since there is nothing to compare.
            if(dataObjectValue == null)
            {
                return true;
            }

            // Only the last part is compared, after trimming both sides. An empty array makes Last
            // throw InvalidOperationException.
            return parsableStringSplit.Last().Trim() == dataObjectValue.Trim();
        }
    }

    public class ExpressionBool : ExpressionEqualBase
    {
        public DataObjectValueBool DataObjectBool => (DataObjectValueBool)DataObject.ValueAbstract;

        public ExpressionBool(DataObject uiDataObjectBool) : base(uiDataObjectBool)
        {
            // Builds the text at once. ExpressionEnum sets none in its constructor, so its
            // ExpressionString stays unset until OnValueChanged runs.
            SetExpression();
        }

        protected override void OnValueChanged()
        {
            SetExpression();
        }

        private void SetExpression()
        {
            SetExpressionString($"{ComparisonOperatorDisplayName} {DataObjectBool.Value}");
        }
    }

    public class ExpressionEnum : ExpressionEqualBase
    {
        public DataObjectValueEnum DataObjectEnum => (DataObjectValueEnum)DataObject.ValueAbstract;

        public ExpressionEnum(DataObject uiDataObjectString) : base(uiDataObjectString)
        {
        }

        protected override void OnValueChanged()
        {
            // If no enum item is selected, the null item text leaves "= ", so the result is the ID
            // followed by "= ".
            SetExpressionString(ComparisonOperatorDisplayName + " " + DataObjectEnum.SelectedValue?.ValueListItem.DisplayNameWithValue);
        }
    }

    public class ExpressionNumeric : Expression
    {
        /// <summary>
        /// Holds every operator except Invalid, paired with its display sign, ready to fill an
        /// operator picker.
        /// </summary>
        public System.Collections.Generic.List<ValueDisplayItem<ComparisonOperatorNumeric>> ComparisionOperators { get; }

        private ComparisonOperatorNumeric _selectedOperator;
        public ComparisonOperatorNumeric SelectedOperator
        {
            get => _selectedOperator;
            set
            {
                // Changing the operator rebuilds the display text immediately. The parsable string
                // reads SelectedOperator on each call.
                if(value == _selectedOperator) return;
                _selectedOperator = value;
                RaisePropertyChanged();
                SetExpression();
            }
        }

        public DataObjectValueScaled DataObjectNumeric => (DataObjectValueScaled)DataObject.ValueAbstract;
        /// <summary>
        /// Applies to both the display text and the parsable string, so both omit the ID when the
        /// flag is false.
        /// </summary>
        private readonly bool _setExpressionWithObjectId;

        public ExpressionNumeric(DataObject dataObject, bool setExpressionWithObjectId = true) : base(dataObject)
        {
            _setExpressionWithObjectId = setExpressionWithObjectId;
            ComparisionOperators = ((ComparisonOperatorNumeric[])Enum.GetValues(typeof(ComparisonOperatorNumeric)))
                                   .Where(x => x != ComparisonOperatorNumeric.Invalid)
                                   .Select(x => new ValueDisplayItem<ComparisonOperatorNumeric>(x, x.GetDisplaySign()))
                                   .ToList();
            // default selction is equal
            SelectedOperator = ComparisonOperatorNumeric.Equal;
        }

        public override string GetParsableString()
        {
            // Example without ID: GreaterEqual and value text "10" give "\ge\10".
            return (_setExpressionWithObjectId ? DataObject.ID : string.Empty) +
                   Files.EscapeCharacters.GetEscapeSequenceCompOperatorNumeric(SelectedOperator) + DataObject.ValueAbstract.GetValueAsString();
        }

        public override bool ValidateParsableString(string[] parsableStringSplit)
        {
            // When the numeric value is not valid, the check passes because there is nothing to
            // compare.
            if(!DataObjectNumeric.IsValid)
            {
                return true; // if we can't compare anything (values are not available)
            }

            // The second-to-last part must be the operator sequence and the last part the compare
            // value. Fewer than two parts throws IndexOutOfRangeException.
            return Validate((decimal)DataObjectNumeric.Value, parsableStringSplit[parsableStringSplit.Length - 2], parsableStringSplit[parsableStringSplit.Length - 1]);
        }

        /// <summary>
        /// Example: 12, "\ge\" and "10" decode to GreaterEqual, and 12 &gt;= 10 returns true.
        /// decimal.Parse uses the current culture and throws FormatException on non-numeric text.
        /// An unrecognised sequence decodes to the enum's default value, and Invalid reaches the
        /// throwing arm.
        /// </summary>
        public static bool Validate(decimal dataObjectval, string compOperatorEscapeSequence, string compareValString)
        {
            var compOperator = Files.EscapeCharacters.GetCompOperatorNumeric(compOperatorEscapeSequence);
            var compareVal = decimal.Parse(compareValString);

            return compOperator switch
            {
                ComparisonOperatorNumeric.Equal => dataObjectval == compareVal,
                ComparisonOperatorNumeric.Greater => dataObjectval > compareVal,
                ComparisonOperatorNumeric.GreaterEqual => dataObjectval >= compareVal,
                ComparisonOperatorNumeric.Less => dataObjectval < compareVal,
                ComparisonOperatorNumeric.LessEqual => dataObjectval <= compareVal,
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        protected override void OnValueChanged()
        {
            SetExpression();
        }

        /// <summary>
        /// Example: GreaterEqual, value 10 and unit label " V " give "≥ 10 V". The ID is prefixed
        /// when the flag is set, and a blank unit is left off.
        /// </summary>
        private void SetExpression()
        {
            var value = $"{SelectedOperator.GetDisplaySign()} {DataObjectNumeric.Value}";
            var unit = DataObjectNumeric.Unit.GetUnitLabel().Trim();
            if(!string.IsNullOrWhiteSpace(unit))
            {
                value += " " + unit;
            }
            SetExpressionString(value, _setExpressionWithObjectId);
        }
    }
}
