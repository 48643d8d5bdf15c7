/*
 * Operand built from a value list item: the value is taken once at construction, it is always
 * valid and has an empty Id, and it is shown with the item's name and value. Replacing
 * ValueListItem later changes only the displayed text, not Value.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    public class OperandValueListItem : Operand
    {
        public ValueListItem ValueListItem { get; set; }

        public OperandValueListItem(ValueListItem value) : base(string.Empty, value.Value, true)
        {
            ValueListItem = value;
        }

        public override string GetDisplayValue()
        {
            return ValueListItem.DisplayNameWithValue;
        }
    }
}
