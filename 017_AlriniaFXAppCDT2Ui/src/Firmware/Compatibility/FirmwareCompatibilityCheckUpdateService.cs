/*
 * Decides whether a firmware version is blocked for a device. When the compatibility file service
 * reports a file loaded from the user, the check goes to a validator built from that file.
 * Otherwise fixed rules apply, and only to Sav products. For those, three nameplate parameters are
 * read from the device if needed, and their string values go to CheckIsUpdatePossibleHardcoded.
 * Its "update possible" answer is inverted into "blocked".
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Validation;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Common.Service.Renlanix.Services.Device;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility
{
    /// <summary>
    /// Service to check the update compatibility of firmware versions
    /// </summary>
    public class FirmwareCompatibilityCheckUpdateService
    {
        /// <summary>
        /// Supplies the loaded-file flag and the compatibility file. It is read again on every
        /// call, so a file loaded later takes effect on the next check.
        /// </summary>
        private readonly FirmwareCompatibilityFileService _firmwareCompatibilityFileService;

        public FirmwareCompatibilityCheckUpdateService(FirmwareCompatibilityFileService firmwareCompatibilityFileService)
        {
            this._firmwareCompatibilityFileService = firmwareCompatibilityFileService;
        }

        public async Task<bool> IsVersionBlocked(EmbeddedVersion firmwareVersion, DataDefinitionServiceRenlanix dataDefToCheck, RenlanixService? renlanixService = null)
        {
            // Only an exact true uses the file rules; any other value falls back to the fixed
            // rules.
            if (_firmwareCompatibilityFileService.IsLoadedFromUserFile == true)
            {
                var validator = new FirmwareCompatibilityValidator(_firmwareCompatibilityFileService.CompatibilityFile);
                // The file validator gets the three-number version string, while the fixed rules
                // below get the full Version object.
                return await validator.IsVersionBlocked(firmwareVersion.FirmwareVersionWith3Numbers, dataDefToCheck, renlanixService);
            }
  
            return await IsVersionBlockedHardCoded(firmwareVersion.FirmwareVersion, dataDefToCheck, renlanixService);
        }

        private async Task<bool> IsVersionBlockedHardCoded(Version firmwareVersion, DataDefinitionServiceRenlanix dataDefToCheck, RenlanixService? renlanixService = null)
        {
            // Products of any other type are never blocked by the fixed rules (see the final
            // return false).
            if (dataDefToCheck.ProductVariant.ProductType == ProductType.Sav)
            {
                // The generation check needs a connected device. Without one, it is skipped and
                // the stored parameter values are used as they are.
                if (renlanixService != null)
                {
                    // Can't check running app against older device
                    if (dataDefToCheck.ProductVariant.GetGeneration(firmwareVersion) != ((DeviceIdentType)renlanixService.CurrentDeviceValues.IdentCode).GetGeneration())
                    {
                        return true;
                    }
                }

                var articleNumberLcbDataObject = dataDefToCheck.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.PRM_1754_Nameplate_Article_Number_LCB));
                // A device read is attempted only when the stored value's state is not OK and a
                // device service was passed in.
                if (articleNumberLcbDataObject?.ValueAbstract.ReadWriteState is not ReadWriteState.OK)
                {
                    if (renlanixService != null)
                    {
                        await renlanixService.ReadDataObjectAndCheckAsync(articleNumberLcbDataObject);
                    }
                }

                var fullModelNumberMWG = dataDefToCheck.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.PRM_1879_Complete_Model_Ident_Number_MWG));
                if (fullModelNumberMWG?.ValueAbstract.ReadWriteState is not ReadWriteState.OK)
                {
                    if (renlanixService != null)
                    {
                        await renlanixService.ReadDataObjectAndCheckAsync(fullModelNumberMWG);
                    }
                }

                var snOssDataObject = dataDefToCheck.DataObjectRepositoryRenlanix.GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.PRM_1875_Serial_No_OSS));
                if (snOssDataObject?.ValueAbstract.ReadWriteState is not ReadWriteState.OK)
                {
                    if (renlanixService != null)
                    {
                        await renlanixService.ReadDataObjectAndCheckAsync(snOssDataObject);
                    }
                }

                // Null or missing values pass through as null strings.
                // CheckIsUpdatePossibleHardcoded then treats most of them as "not possible", which
                // makes the version blocked.
                return !CheckIsUpdatePossibleHardcoded(articleNumberLcbDataObject?.ValueAbstract.GetValueAsString(),
                                                       snOssDataObject?.ValueAbstract.GetValueAsString(),
                                                       fullModelNumberMWG?.ValueAbstract.GetValueAsString(),
                                                       firmwareVersion);
            }

            return false;
        }

        /// <summary>
        /// Returns true when an update to targetVersion is allowed. The checks run in order and the
        /// first failing one returns false: MWG model-number limits, presence of the LCB and OSS
        /// strings, the LCB family limit, parsing of the OSS serial, then a window for specific LCB
        /// articles.
        /// </summary>
        private bool CheckIsUpdatePossibleHardcoded(string? articleNumberLcb, string? snOSS, string? articleNumberMwg, Version? targetVersion)
        {
            if (targetVersion == null)
                return false;

            // A target of 6.5 or above skips every device check, so missing nameplate data never
            // blocks such a version.
            if (targetVersion >= new Version(6, 5))
            {
                return true;
            }

            // An empty MWG value skips its checks but does not fail the update on its own.
            if (!string.IsNullOrWhiteSpace(articleNumberMwg))
            {
                articleNumberMwg = articleNumberMwg.Trim().ToUpper();

                if (targetVersion < new Version(5, 6) && articleNumberMwg.StartsWith("Z112.170/01"))
                {
                    return false;
                }

                if (targetVersion < new Version(6, 4) && articleNumberMwg.StartsWith("Z133.547/01"))
                {
                    return false;
                }
            }

            // Below 6.5, the LCB article and the OSS serial are both required, and a missing one
            // refuses the update.
            if (string.IsNullOrWhiteSpace(articleNumberLcb) ||
                string.IsNullOrWhiteSpace(snOSS))
            {
                return false;
            }

            snOSS = snOSS.Trim().ToUpper();
            articleNumberLcb = articleNumberLcb.Trim().ToUpper();

            if (targetVersion.Major < 6 && articleNumberLcb.StartsWith("Z131.355"))
            {
                return false;
            }

            // The serial is expected as space-separated tokens. The first token is "week.year" and
            // the last is a number, for example "23.17 X 80500".
            var snOSSParts = snOSS.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (snOSSParts.Length < 2)
            {
                return false;
            }

            // Only the first two dot-separated parts are used; any further parts are ignored.
            var weekAndYear = snOSSParts.First().Split(new[] { '.' });
            if (weekAndYear.Length < 2)
            {
                return false;
            }

            var productionDate = GetDateFromWeekAndYear(weekAndYear[0], weekAndYear[1]);

            if (productionDate == null)
            {
                return false;
            }

            if(!uint.TryParse(snOSSParts.Last().Trim(), out var lastNumber))
            {
                return false;
            }

            // Example: LCB "Z119.146/01-01", serial "23.17 X 80500" and target 6.3. The date works
            // out to 11 June 2017, which is on or before 23 July 2017, and 80500 is at most 80612.
            // The target lies between 6.2.1 and 6.5, so the update is refused.
            if ((articleNumberLcb.StartsWith("Z043.577") ||
                 articleNumberLcb.StartsWith("Z100.940") ||
                 articleNumberLcb.Equals("Z119.146/01-00") ||
                 (articleNumberLcb.Equals("Z119.146/01-01") && productionDate <= new DateTime(2017, 7, 23) && lastNumber <= 80612)) && //first renlanix with CB4 without PRM5855
                 targetVersion > new Version(6, 2, 1) && targetVersion < new Version(6, 5))
            {
                return false;
            }

            return true;

            // Approximates a production date from a week number and a two-digit year, returning
            // null when either part is not an integer.
            DateTime? GetDateFromWeekAndYear(string week, string twoLetterYear)
            {
                if (!int.TryParse(week, out var weekNumber))
                {
                    return null;
                }

                if (!int.TryParse(twoLetterYear, out var yearNumber))
                {
                    return null;
                }

                // Counts whole weeks from 1 January with no ISO week rules. For example, week 23
                // of year "17" gives 161 days, so 2017-01-01 plus 161 days is 2017-06-11.
                var days = weekNumber * 7;
                // Two-digit years are always placed in the 2000s.
                var year = 2000 + yearNumber;
                return new DateTime(year, 1, 1).AddDays(days);
            }
        }
    }
}
