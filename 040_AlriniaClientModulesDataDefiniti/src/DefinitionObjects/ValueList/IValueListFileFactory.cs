/*
 * Interface for a factory that creates an IValueListFile with no input.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public interface IValueListFileFactory
    {
        IValueListFile Create();
    }
}
