/*
 * Interface for a factory that returns an ILayoutDefFileWriter instance.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Layout
{
    public interface ILayoutDefFileWriterFactory
    {
        ILayoutDefFileWriter Create();
    }
}
