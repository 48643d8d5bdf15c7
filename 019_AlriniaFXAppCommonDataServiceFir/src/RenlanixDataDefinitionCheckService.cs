/*
 * Checks a set of parameter values against a data definition file and returns one result per
 * parameter. The public entry converts the input keys to a second key scheme, and the private
 * method then loads the definition, applies defaults and sets each supplied value. It then asks a
 * bin-file generator which parameters are relevant and classifies each one as OK, Ignored or
 * Error. Supplied keys that the definition does not contain become NotSet results.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Results;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Bins;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Common.Service.Renlanix;

namespace Alrinia.FX.App.Common.DataService.Firmware
{
    public static class RenlanixDataDefinitionCheckService
    {
        public static async Task<List<DataObjectValueResult>> CheckValuesAsync(string dataDefinitionFilePath, 
            IDictionary<string, string> parameterListWithIfaxKeys)
        {
            // The repository lookup below uses the converted keys, so the conversion has to happen
            // before the check.
            var parameterListWithDoorsKeys = RenlanixFirmwareSaveService.ConvertFromIfaxToDoorsKey(parameterListWithIfaxKeys);
            return await CheckValuesWithDoorsKeyAsync(dataDefinitionFilePath, parameterListWithDoorsKeys);
        }

        private static async Task<List<DataObjectValueResult>> CheckValuesWithDoorsKeyAsync(string dataDefinitionFilePath,
            IDictionary<string, string> parameterListWithDoorsKeys)
        {
            using (var dataDef = new DataDefinitionServiceRenlanix(null))
            {
                await dataDef.LoadFromXmlFileAsync(dataDefinitionFilePath);
                // Runs before the supplied values are set, so any value set in the loop is applied
                // after the defaults.
                dataDef.SetDefaultValues();
                var importResults = new List<DataObjectValueResult>();

                foreach (var parameter in parameterListWithDoorsKeys)
                {
                    var dataObject = dataDef.DataObjectRepositoryRenlanix.GetRenlanix(parameter.Key);
                    if (dataObject == null)
                    {
                        // An unknown key is reported with "n\\a" as its current value and the raw
                        // input as its set value, and the remaining keys are still processed.
                        importResults.Add(new DataObjectValueResult(parameter.Key, "n\\a", parameter.Value, ValueSetState.NotSet, "Data Object missing in Data Definition"));
                        continue;
                    }

                    (dataObject).ValueAbstract.SetValueBase(parameter.Value, OriginOfValue.ERP);
                }

                // Only parameters returned here get a result, so a supplied key that exists in the
                // definition but is not returned is left out of the report.
                var relevantParameterList = new PRMFACTBinFileGenerator(dataDef).GetRelevantParametersToWrite(false);

                foreach (var parameterResult in relevantParameterList)
                {
                    var valueResult = ValueSetState.OK;
                    // The error text is read before classification, so OK and Ignored results also
                    // carry the last validation text.
                    var errorMessage = parameterResult.DataObjectRenlanix!.ValueAbstract!.GetLastValidationErrorText();
                    // Ignored is checked first, so an invalid parameter marked InvalidIgnored is
                    // reported as Ignored rather than Error.
                    if (parameterResult.InvalidIgnored)
                    {
                        valueResult = ValueSetState.Ignored;
                    }
                    else if (!parameterResult.DataObjectRenlanix!.ValueAbstract!.IsValid)
                    {
                        valueResult = ValueSetState.Error;
                        errorMessage = AddDetailedErrorMessage(errorMessage, parameterResult.DataObjectRenlanix);
                    }

                    // For a key that was supplied, the raw input string is reported; otherwise the
                    // object's current string value, such as its default, is reported.
                    var setValue = 
                        parameterListWithDoorsKeys.Keys.Any(x => x == parameterResult.DataObjectRenlanix!.ID)
                        ? parameterListWithDoorsKeys.First(x => x.Key == parameterResult.DataObjectRenlanix!.ID).Value
                        : parameterResult.DataObjectRenlanix!.ValueAbstract.GetValueAsString();
                    importResults.Add(new DataObjectValueResult(parameterResult.DataObjectRenlanix.ID, parameterResult.DataObjectRenlanix.ValueAbstract.DisplayValue, setValue, valueResult, errorMessage));
                }

                return importResults;
            }
        }

        internal static string AddDetailedErrorMessage(string errorMessage, DataObjectRenlanix dataObject)
        {
            // Only a ValueIsNullOrEmpty error gets this range-or-format text; any other error
            // keeps its original message.
            errorMessage = dataObject.ValueAbstract.LastValidationError == ValidationError.ValueIsNullOrEmpty ? "Value could not be set because it is out of data type range or has invalid format." : errorMessage; 
            return errorMessage;
        }
    }
}
