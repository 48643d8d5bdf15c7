/*
 * Interface for a factory that turns one LayoutDefinitions object into a list of ILayoutDefFile
 * instances.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Layout
{
    public interface ILayoutDefFileFactory
    {
        IList<ILayoutDefFile> Create(LayoutDefinitions layoutDefs);
    }
}
