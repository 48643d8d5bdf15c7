/*
 * Selects the application parameters: those whose type is neither 128 nor 256, whose write access
 * is below ConfigLevel 8, and whose primary memory is 19. A null list yields an empty list;
 * otherwise the result is a deferred query that runs when it is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Filter
{
    public class ApplicationParamFilter : IParameterFilter
    {
        private const uint LcbFilesystem = 19;
        private const uint OperatingDataType = 128;
        private const uint ControlSystemDataType = 256;
        private const uint ConfigLevel = 8;
        
        public IEnumerable<ParameterTypeCT> Filter(IEnumerable<ParameterTypeCT> parameterList)
        {
            if (parameterList == null)
                return new List<ParameterTypeCT>();

            // Write access of 8 and above is the range ConfigParamFilter keeps.
            return parameterList.Where(x => x.ParameterType != OperatingDataType
                                            && x.ParameterType != ControlSystemDataType
                                            && x.WriteAccess < ConfigLevel
                                            && x.PrimaryMemory == LcbFilesystem);
        }
    }
}
