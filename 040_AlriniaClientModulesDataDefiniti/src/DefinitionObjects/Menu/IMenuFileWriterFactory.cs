/*
 * Interface for a factory that returns an IMenuFileWriter instance.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Menu
{
    public interface IMenuFileWriterFactory
    {
        IMenuFileWriter Create();
    }
}
