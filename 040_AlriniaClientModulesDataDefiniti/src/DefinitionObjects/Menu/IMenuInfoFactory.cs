/*
 * Interface for a factory that creates an IMenuInfo with no input.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Menu
{
    public interface IMenuInfoFactory
    {
        IMenuInfo Create();
    }
}
