// Stand-in for DevExpress.Data.Filtering: filter criteria that decide whether a data item passes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator
    {
        /// <summary>True when the item meets the criterion.</summary>
        public abstract bool Fit(object item);

        /// <summary>Reads a (dotted) property path of the item; null where a step is missing.</summary>
        protected static object ReadProperty(object item, string path)
        {
            object current = item;
            foreach (var name in path.Split('.'))
            {
                if (current == null)
                    return null;
                var property = TypeDescriptor.GetProperties(current)[name];
                if (property == null)
                    return null;
                current = property.GetValue(current);
            }
            return current;
        }
    }

    /// <summary>Compares a property of the item with a value (equality).</summary>
    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(string propertyName, object value)
        {
            PropertyName = propertyName;
            Value = value;
        }

        public string PropertyName { get; }

        public object Value { get; }

        public override bool Fit(object item)
        {
            var actual = ReadProperty(item, PropertyName);
            if (Equals(actual, Value))
                return true;
            if (actual == null || Value == null)
                return false;
            // Different types (e.g. an enum against its name): compare their invariant texts.
            return string.Equals(Convert.ToString(actual, CultureInfo.InvariantCulture),
                                 Convert.ToString(Value, CultureInfo.InvariantCulture), StringComparison.Ordinal);
        }
    }

    public enum GroupOperatorType
    {
        And,
        Or
    }

    public class CriteriaOperatorCollection : List<CriteriaOperator>
    {
    }

    /// <summary>Joins its operands with And or Or; a group without operands filters nothing out.</summary>
    public class GroupOperator : CriteriaOperator
    {
        public GroupOperatorType OperatorType { get; set; }

        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();

        public override bool Fit(object item)
        {
            if (Operands.Count == 0)
                return true;
            if (OperatorType == GroupOperatorType.Or)
            {
                foreach (var operand in Operands)
                    if (operand == null || operand.Fit(item))
                        return true;
                return false;
            }
            foreach (var operand in Operands)
                if (operand != null && !operand.Fit(item))
                    return false;
            return true;
        }
    }
}
