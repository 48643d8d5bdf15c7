/*
 * Interface for a factory that returns an ITextIdTableWriter instance.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable
{
    public interface ITextIdTableWriterFactory
    {
        ITextIdTableWriter Create();
    }
}
