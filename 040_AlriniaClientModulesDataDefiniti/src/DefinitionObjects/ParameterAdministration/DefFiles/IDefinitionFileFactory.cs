/*
 * Interface for a factory that creates a DefinitionFile with no input.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.DefFiles
{
    public interface IDefinitionFileFactory
    {
        DefinitionFile Create();
    }
}
