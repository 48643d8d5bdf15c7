/*
 * Interface for a factory that creates an IMenuInfoFile with no input.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Menu
{
    public interface IMenuInfoFileFactory
    {
        IMenuInfoFile Create();
    }
}
