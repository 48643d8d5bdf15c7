/*
 * Evaluates one comparison between a left and a right operand, and renders it as text. Activation
 * subscribes to operand changes so that each change calls Execute. CreateDescription builds a line
 * from display values, and CreateRuleExpression builds one from names; both show the inverted
 * operator symbol when negate is set. ExecuteImpl takes no negate flag.
 */
using ValueType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.ValueType;
using System.Reactive.Disposables.Fluent;
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Text;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    public class RuleAtomic : Rule
    {
        public Operand LeftOperand { get; }
        public Operand RightOperand { get; }
        public Operator Operator { get; }

        public RuleAtomic(string id, Operand leftOperand, Operand rightOperand, Operator op) : base(id)
        {
            LeftOperand = leftOperand;
            RightOperand = rightOperand;
            Operator = op;
            ID = id;
        }

        /// <summary>
        /// Builds "Id value op [Id] value". The left Id is always written, the right Id only when
        /// it is non-empty. For example, left Id P1 showing 12, LessThan, a right constant of 10
        /// and negate true give "P1 12 ≥ 10".
        /// </summary>
        public override string CreateDescription(bool negate = false)
        {
            var operand1 = LeftOperand;
            var operand2 = RightOperand;
            var text = new StringBuilder();

            text.Append(operand1.Id).Append(" ");
            text.Append(operand1.GetDisplayValue()).Append(" ");
            text.Append(GetOperator(negate)).Append(" ");

            if (!string.IsNullOrEmpty(operand2.Id))
            {
                text.Append(operand2.Id).Append(" ");
            }

            text.Append(operand2.GetDisplayValue());

            return text.ToString();
        }

        public override string CreateRuleExpression(bool detailed, bool negate = false)
        {
            var op = GetOperator(negate);

            var leftExp = LeftOperand.GetDisplayName();
            // A data object on the right is shown by name, and any other operand by its display
            // value. With detailed set, each side becomes a quoted "Id text"; for example, a data
            // object P1 named Pressure against a constant 10 gives "'P1 Pressure' < ' 10'".
            var rightExp = RightOperand is OperandDataObject
                ? RightOperand.GetDisplayName()
                : RightOperand.GetDisplayValue();

            leftExp = detailed ? $"'{LeftOperand.Id} {leftExp}'" : leftExp;
            rightExp = detailed ? $"'{RightOperand.Id} {rightExp}'" : rightExp;

            return leftExp + " " + op + " " + rightExp;
        }

        /// <summary>
        /// Returns zero to two data objects, left first; the same object on both sides is listed
        /// twice.
        /// </summary>
        public override IList<DataObject> GetAllDataObjects()
        {
            var dataObjects = new List<DataObject>();
            
            if (LeftOperand is OperandDataObject obj1)
            {
                dataObjects.Add(obj1.DataObject);
            }

            if (RightOperand is OperandDataObject obj2)
            {
                dataObjects.Add(obj2.DataObject);
            }

            return dataObjects;
        }

        protected override void ActivateObservablesImpl()
        {
            // Skip(1) drops the first item each subscription receives; only the items after it
            // call Execute.
            LeftOperand.ValueObs.GetSubject().Skip(1).Subscribe(_ => Execute()).DisposeWith(CompositeDisposable);
            LeftOperand.IsValidObs.GetSubject().Skip(1).Subscribe(_ => Execute()).DisposeWith(CompositeDisposable);

            // Only a data-object right operand is watched. A change in any other kind of right
            // operand, such as the user level, does not re-run the rule by itself.
            if (RightOperand is OperandDataObject op)
            {
                op.ValueObs.GetSubject().Skip(1).Subscribe(_ => Execute()).DisposeWith(CompositeDisposable);
                op.IsValidObs.GetSubject().Skip(1).Subscribe(_ => Execute()).DisposeWith(CompositeDisposable);
            }
        }

        protected override RuleExecutionState ExecuteImpl()
        {
            bool res;

            // Checked before validity, so a Read or ReadX constant yields Satisfied even when the
            // left operand is invalid.
            if (RightOperand is OperandConstValue constValue &&
                (constValue.ValueType == ValueType.Read || constValue.ValueType == ValueType.ReadX))
            {
                //keine Auswertung notwendig wenn nur eine Anzeige vorhanden ist
                return RuleExecutionState.Satisfied;
            }

            if (!LeftOperand.IsValid || !RightOperand.IsValid)
            {
                return RuleExecutionState.NotDetermined;
            }

            // The comparisons are lifted over decimal?. With a null side the ordering operators
            // are false, Equal is true only when both sides are null, and Unequal is true when
            // exactly one is null. For example, 5 < null gives NotSatisfied.
            switch (Operator)
            {
                // Undef never holds, so it ends as NotSatisfied, like an unknown operator in the
                // default branch.
                case Operator.Undef:
                    res = false;
                    break;
                case Operator.LessThan:
                    res = LeftOperand.Value < RightOperand.Value;
                    break;
                case Operator.GreaterThan:
                    res = LeftOperand.Value > RightOperand.Value;
                    break;
                case Operator.LessThanOrEqual:
                    res = LeftOperand.Value <= RightOperand.Value;
                    break;
                case Operator.GreaterThanOrEqual:
                    res = LeftOperand.Value >= RightOperand.Value;
                    break;
                case Operator.Equal:
                    res = LeftOperand.Value == RightOperand.Value;
                    break;
                case Operator.Unequal:
                    res = LeftOperand.Value != RightOperand.Value;
                    break;
                default:
                    return RuleExecutionState.NotSatisfied;
            }

            return !res ? RuleExecutionState.NotSatisfied : RuleExecutionState.Satisfied;
        }

        private string GetOperator(bool negate)
            => negate ? OperatorExtensions.GetSymbol(Operator.Invert()) : OperatorExtensions.GetSymbol(Operator);
    }
}
