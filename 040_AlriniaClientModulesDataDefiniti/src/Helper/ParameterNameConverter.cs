/*
 * Converts between numeric ids and parameter names prefixed "PRM_", e.g. 12 and "PRM_12".
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper
{
    public class ParameterNameConverter : DoorsIdConverter
    {
        public override string ElementPrefix
        {
            get
            {
                return ObjectPrefixes.ParameterPrefixWithUnderscore;
            }
        }
    }
}
