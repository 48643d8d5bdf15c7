/*
 * Converts between numeric ids and ProcData names prefixed "PZD_", e.g. 8 and "PZD_8".
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper
{
    public class ProcDataNameConverter : DoorsIdConverter
    {
        public override string ElementPrefix
        {
            get
            {
                return ObjectPrefixes.ProcDataPrefixWithUnderscore;
            }
        }
    }
}
