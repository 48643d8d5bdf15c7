/*
 * Interface for a factory that creates an ITextIdFile with no input.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable
{
    public interface ITextIdFileFactory
    {
        ITextIdFile Create();
    }
}
