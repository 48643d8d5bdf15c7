/*
 * Interface for a writer that takes a DataFile and returns nothing.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.ValueFiles
{
    public interface IDataFileWriter
    {
        void Write(DataFile dataFile);
    }
}
