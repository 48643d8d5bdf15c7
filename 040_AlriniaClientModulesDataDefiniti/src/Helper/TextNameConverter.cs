/*
 * Converts between numeric ids and DisplayText names prefixed "TXT_", e.g. 5 and "TXT_5".
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper
{
    public class TextNameConverter : DoorsIdConverter
    {
        public override string ElementPrefix
        {
            get
            {
                return ObjectPrefixes.DisplayTextPrefixWithUnderscore;
            }
        }
    }
}
