/*
 * Interface for a factory that creates a LayoutDefinitions object, a type from the Xsd namespace.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Layout
{
    public interface ILayoutDefinitionFactory
    {
        LayoutDefinitions Create();
    }
}
