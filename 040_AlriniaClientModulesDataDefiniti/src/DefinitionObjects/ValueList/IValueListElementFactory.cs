/*
 * Interface for a factory that turns an array of ValueListCT definitions into a list of IValueList
 * objects, using the ITextIdHolder passed in for text ids.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.TextTable;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ValueList
{
    public interface IValueListElementFactory
    {
        IList<IValueList> Create(ValueListCT[] vLists, ITextIdHolder textHolder);
    }
}
