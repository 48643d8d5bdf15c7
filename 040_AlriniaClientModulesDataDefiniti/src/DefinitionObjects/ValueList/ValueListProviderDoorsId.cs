/*
 * Maps an object id to a numeric value list id through TypeElementNameConverter.ConvertToAc2Name,
 * the same converter type that ValueListInternal uses for IdAsNumber.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    internal class ValueListProviderDoorsId : IValueListProvider
    {
        private readonly TypeElementNameConverter _typeElementNameConverter = new TypeElementNameConverter();

        public uint GetValueListId(string objectId)
        {
            return _typeElementNameConverter.ConvertToAc2Name(objectId);
        }
    }
}
