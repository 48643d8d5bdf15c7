/*
 * Interface for a filter that takes a sequence of ParameterTypeCT items and returns a sequence of
 * the same element type.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Filter
{
    public interface IParameterFilter
    {
        IEnumerable<ParameterTypeCT> Filter(IEnumerable<ParameterTypeCT> parameterList);
    }
}
