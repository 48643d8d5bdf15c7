/*
 * Interface for a factory that returns an IValueListFileWriter instance.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public interface IValueListFileWriterFactory
    {
        IValueListFileWriter Create();
    }
}
