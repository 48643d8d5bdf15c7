/*
 * Converts between numeric ids and ValueList names prefixed "TYP_", e.g. 2 and "TYP_2".
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper
{
    public class TypeElementNameConverter : DoorsIdConverter
    {
        public override string ElementPrefix
        {
            get
            {
                return ObjectPrefixes.ValueListPrefixWithUnderscore;
            }
        }
    }
}
