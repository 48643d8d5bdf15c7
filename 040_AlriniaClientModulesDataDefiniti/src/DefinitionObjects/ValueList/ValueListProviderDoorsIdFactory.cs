/*
 * Creates a new ValueListProviderDoorsId on every call.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public class ValueListProviderDoorsIdFactory : IValueListProviderFactory
    {
        public IValueListProvider Create()
        {
            return new ValueListProviderDoorsId();
        }
    }
}
