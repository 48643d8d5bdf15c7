/*
 * Interface for a writer that takes an IMenuInfoFile and returns nothing.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Menu
{
    public interface IMenuFileWriter
    {
        void Write(IMenuInfoFile menuInfoFile);
    }
}
