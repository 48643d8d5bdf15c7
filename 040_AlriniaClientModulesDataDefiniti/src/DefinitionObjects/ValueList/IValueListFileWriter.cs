/*
 * Interface for a writer that takes an IValueListFile and returns nothing.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public interface IValueListFileWriter
    {
        void Write(IValueListFile elmCol);
    }
}
