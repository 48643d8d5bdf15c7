/*
 * Interface for a component that writes a given DataObjectsFile and returns nothing.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
    public interface IDataObjectFileWriter
    {
        void Write(DataObjectsFile dataObjectsFile);
    }
}
