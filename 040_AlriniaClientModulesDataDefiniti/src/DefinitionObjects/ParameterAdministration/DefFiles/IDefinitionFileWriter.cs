/*
 * Interface for a writer that takes a DefinitionFile and returns nothing.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.DefFiles
{
    public interface IDefinitionFileWriter
    {
        void Write(DefinitionFile defFile);
    }
}
