/*
 * Interface that maps an object id string to an unsigned value list id.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public interface IValueListProvider
    {
        uint GetValueListId(string objectId);
    }
}
