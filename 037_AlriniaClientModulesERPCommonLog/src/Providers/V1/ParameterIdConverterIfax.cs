/*
 * Passes the fixed argument "a" to the base ParameterIdConverter constructor and adds nothing
 * else.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Converters;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V1
{
    public class ParameterIdConverterIfax : ParameterIdConverter
    {
        public ParameterIdConverterIfax()
            : base("a")
        {
        }
    }
}
