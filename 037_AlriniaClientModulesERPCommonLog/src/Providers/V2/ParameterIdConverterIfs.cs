/*
 * Binds the base ParameterIdConverter to one constant identifier string and adds no other
 * behaviour.
 */
using Alrinia.Client.Modules.ERP.Common.Logic.Converters;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Providers.V2
{
    public class ParameterIdConverterIfs : ParameterIdConverter
    {
        public ParameterIdConverterIfs() : base("TRN02-CON01-A")
        {
        }
    }
}
