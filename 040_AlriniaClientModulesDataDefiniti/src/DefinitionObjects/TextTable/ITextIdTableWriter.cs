/*
 * Interface whose Write turns an ITextIdFile into a returned string.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable
{
    public interface ITextIdTableWriter
    {
        string Write(ITextIdFile textIdFile);
    }
}
