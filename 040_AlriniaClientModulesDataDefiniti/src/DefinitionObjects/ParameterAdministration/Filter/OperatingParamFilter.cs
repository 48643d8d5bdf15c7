/*
 * Selects the operating parameters: type 128 in primary memory 19. That is the same memory code
 * ApplicationParamFilter requires, and that filter excludes type 128, so the two sets never
 * overlap. A null list yields an empty list; otherwise filtering is deferred.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Filter
{    
    public class OperatingParamFilter : IParameterFilter
    {
        private const uint OPERATING_DATA_TYPE = 128;
        private const uint LCB_NANDFLASH = 19;        
                
        public IEnumerable<ParameterTypeCT> Filter(IEnumerable<ParameterTypeCT> parameterList)
        {
            if (parameterList == null)
                return new List<ParameterTypeCT>();
            
            return parameterList.Where(x => (x.ParameterType == OPERATING_DATA_TYPE 
                                            && x.PrimaryMemory == LCB_NANDFLASH));
        }
    }
}
