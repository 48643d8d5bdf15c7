/*
 * Interface for a factory that creates a ValueListDef, a type from the Xsd namespace, with no
 * input.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public interface IValueListFactory
    {
        ValueListDef Create();
    }
}
