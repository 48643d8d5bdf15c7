/*
 * Interface for a factory that creates an IValueListProvider with no input.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public interface IValueListProviderFactory
    {
        IValueListProvider Create();
    }
}
