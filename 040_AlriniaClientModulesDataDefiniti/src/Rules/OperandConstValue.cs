/*
 * Fixed operand with an empty Id that is always valid. Its ValueType lets RuleAtomic skip
 * evaluation for Read and ReadX entries.
 */
using ValueType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.ValueType;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    public class OperandConstValue : Operand
    {
        public ValueType ValueType { get; }

        public OperandConstValue(decimal? value, ValueType valueType) : base(string.Empty, value, true)
        {
            ValueType = valueType;
        }
    }
}
