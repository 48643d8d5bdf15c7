/*
 * List of DataObject, held by DataObjectsFile.DataObjects for serialization.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DataObjectsCreator
{
    public class DataObjects : List<DataObject>
    {

    }
}
