using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Models;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Common.Service.Renlanix;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility
{
    /// <summary>
    /// Selects or deselects the FQM firmware file according to whether the FQM hardware is present
    /// and which part it is.
    /// </summary>
    public class FirmwareCompatibilityCheckSingleFileService
    {
        /// <summary>
        /// Check if either the un/selection of specific fw file has to be changed
        /// </summary>
        /// <param name="definitionService">related definition service</param>
        /// <param name="allFileInfos">All information of the fw files</param>
        /// <returns>The list of files for which a filter could be applied</returns>
        public List<CheckFirmwareFileResult> CheckAndSetSelection(DataDefinitionServiceRenlanix definitionService, List<FirmwareFilesFileInfo> allFileInfos)
        {
            var retList = new List<CheckFirmwareFileResult>();
            // These objects are not read from a device here, so the stored repository values are
            // used as they are.
            var fqmAvailable = definitionService.DataObjectRepository.Get(DataObjectHelper.GetIdentifier(ParameterId.PRM_5080_FQMAvailable));
            var fqmHwArticleNumber = definitionService.DataObjectRepository.Get(DataObjectHelper.GetIdentifier(Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_5083_HwArticleNumber));

            // A result is added even when the check fails, so the list always has one entry,
            // possibly with a null file.
            var fqmResult = CheckFqmFile(fqmAvailable, fqmHwArticleNumber, allFileInfos, out var fqmFileInfo);
            retList.Add(new CheckFirmwareFileResult(fqmFileInfo, fqmResult));
            
            return retList;
        }

        /// <summary>
        /// Check if either the un/selection of specific fw file has to be changed
        /// </summary>
        /// <param name="renlanixService">Related device</param>
        /// <param name="allFileInfos">All infos of the fw files</param>
        /// <returns>The list of files for which a filter could be applied</returns>
        public async Task<List<CheckFirmwareFileResult>> CheckAndSetSelection(RenlanixService renlanixService, List<FirmwareFilesFileInfo> allFileInfos)
        {
            var retList = new List<CheckFirmwareFileResult>();

            var fqmAvailable = renlanixService.GetDataObject(DataObjectHelper.GetIdentifier(ParameterId.PRM_5080_FQMAvailable));
            var fqmHwArticleNumber = renlanixService.GetDataObject(DataObjectHelper.GetIdentifier(ParameterId.PRM_5083_HwArticleNumber));

            // Unlike the overload above, a missing object returns an empty list rather than a
            // failed entry.
            if (fqmAvailable == null ||
               fqmHwArticleNumber == null)
            {
                return retList;
            }

            // Fresh values are read before deciding, so the choice reflects the connected device.
            await renlanixService.ReadDataObjectAsync(fqmAvailable);
            await renlanixService.ReadDataObjectAsync(fqmHwArticleNumber);

            var fqmResult = CheckFqmFile(fqmAvailable, fqmHwArticleNumber, allFileInfos, out var fqmFileInfo);
            retList.Add(new CheckFirmwareFileResult(fqmFileInfo, fqmResult));

            return retList;
        }

        /// <summary>
        /// Check if either the un/selection of specific fw file has to be changed
        /// </summary>
        /// <param name="fqmAvailable">PRM FQMAvailable number</param>
        /// <param name="fqmHwArticleNumber">Article number of the fqm hardware</param>
        /// <param name="allFileInfos">All infos of the fw files</param>
        /// <param name="fileInfo">The infos of the fqm file</param>
        /// <returns>True if the fqm file has been successfully checked</returns>
        private bool CheckFqmFile(DataObject? fqmAvailable, DataObject? fqmHwArticleNumber, List<FirmwareFilesFileInfo> allFileInfos, out FirmwareFilesFileInfo? fileInfo)
        {
            // Returns true only when the selection was actually flipped; an unchanged selection or
            // missing data gives false.
            fileInfo = null;

            var fqmAvailableLocal = fqmAvailable;
            var fqmHwArticleNumberLocal = fqmHwArticleNumber;

            if (fqmAvailableLocal == null ||
                fqmHwArticleNumberLocal == null)
            {
                return false;
            }
            // The first file whose name contains "FQM" in any case is the one used; any later
            // matches are ignored.
            fileInfo = allFileInfos.FirstOrDefault(x => x.Name.ToUpper().Contains("FQM"));

            if (fileInfo == null)
            {
                return false;
            }

            var actIsSelected = fileInfo.IsSelected;
            var fqmAvailableValue = fqmAvailableLocal.ValueAbstract.GetValueAsDecimal();
            var fqmHwArticleNumberValue = fqmHwArticleNumberLocal.ValueAbstract.GetValueAsString();

            if (!fqmAvailableValue.HasValue ||
                 fqmHwArticleNumberValue == null)
            {
                return false;
            }

            // The file should be deselected when no FQM is fitted, the hardware is one of the
            // listed parts, or the article number is still the default; otherwise it should be
            // selected. Each branch returns early when the selection already matches.
            if (fqmAvailableValue == 0 ||
                fqmHwArticleNumberValue.ToUpper().StartsWith("Z117.554/01") ||
                fqmHwArticleNumberValue.ToUpper().StartsWith("Z117.554/02") ||
                fqmHwArticleNumberLocal.ValueAbstract.IsValueEqualsToDefault)
            {
                if (!actIsSelected)
                {
                    return false;
                }
            }
            else if (actIsSelected)
            {
                return false;
            }

            // Reaching this point means the selection disagrees with the target, so flipping it
            // sets the target state.
            fileInfo.IsSelected = !actIsSelected;

            Log.Info($"Selection of {fileInfo.Name} changed to {fileInfo.IsSelected} based on PRM_5080={fqmAvailableValue} and PRM_5083={fqmHwArticleNumberValue}");
            return true;
        }
    }
}
