/*
 * Converts between numeric ids and rule names prefixed "RULE_", e.g. 3 and "RULE_3".
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper
{
    public class RuleNameConverter : DoorsIdConverter
    {
        public override string ElementPrefix
        {
            get
            {
                return ObjectPrefixes.RulePrefixWithUnderscore;
            }
        }
    }
}
