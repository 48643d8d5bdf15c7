using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
    /// <summary>
    /// All value list entries of the data-object file, in the order they are written.
    /// </summary>
    public class ValueListElements : List<ValueListElement>
    {
    }
}
