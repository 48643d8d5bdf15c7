/*
 * Selects the configuration parameters: those whose type is neither 128 nor 256 and whose write
 * access is ConfigLevel 8 or higher, whatever their primary memory. The query is deferred, so the
 * input is enumerated only when the result is.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Filter
{    
    public class ConfigParamFilter : IParameterFilter
    {
        private const uint OperatingDataType = 128;
        private const uint ControlSystemDataType = 256;
        private const uint ConfigLevel = 8;
        
        public IEnumerable<ParameterTypeCT> Filter(IEnumerable<ParameterTypeCT> parameterList)
        {
            return parameterList.Where(x => x.ParameterType != OperatingDataType
                                            && x.ParameterType != ControlSystemDataType
                                            && x.WriteAccess >= ConfigLevel);
        }
    }
}
