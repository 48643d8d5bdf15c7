/*
 * Flags maintenance as pending when the device or any of its recorded parts is older than a year
 * limit that the subclass passes to AnalyzeImplRev1Base. The production date is parsed from
 * configuration text, and the serial numbers of the control, the actuator and the boards are
 * turned into dates by RuleBase helpers. Each date is compared with the limit in a fixed order,
 * and the first one that is older returns ErrorPending with a message naming that part.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    public abstract class SRR_Base_Maintenance : SRR_Base
    {
        public SRR_Base_Maintenance(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {

        }

        protected AnalyzationResult AnalyzeImplRev1Base(decimal yearLimit)
        {
            if (SnapshotFile.GetDeviceConfigFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            DateTime tNow = DateTime.UtcNow;
            // The limit is cast to int first, so a fractional limit is truncated toward zero: 2.9
            // gives a date two years before the current UTC time.
            DateTime limitDate = tNow.AddYears((int)yearLimit * -1);

            // German culture expects the day before the month; text that does not parse, or is
            // null, skips this check without an error.
            if (DateTime.TryParse(SnapshotFile.GetDeviceConfigFile().GetStringValue(2176)/*PRM_DATE_OF_PROD*/,
                        CultureInfo.GetCultureInfo("de"),
                        DateTimeStyles.None,
                        out DateTime tDateProd))
            {
                // Only a date strictly before the limit counts; a date equal to it passes.
                if (tDateProd < limitDate)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"Date Of Production (PRM_2176) < {limitDate}");
                }
            }

            // If GetDateFromSerial yields null, the lifted < comparison is false, so a serial
            // without a readable date does not trigger.
            if (RuleBase.GetDateFromSerial(SnapshotFile.GetDeviceConfigFile().GetStringValue(1762)) < limitDate)/*PRM_SERIAL_NUMBER*/
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"Date Control (PRM_1762) < {limitDate}");
            }

            if (RuleBase.GetDateFromSerial(SnapshotFile.GetDeviceConfigFile().GetStringValue(1763)) < limitDate)/*PRM_SERIAL_NUMBER_2*/
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"Date Actuator (PRM_1763) < {limitDate}");
            }

            // Board serials use GetDateFromBoardSerial instead of GetDateFromSerial. The remaining
            // checks follow the same pattern, so only the first part found older than the limit is
            // reported.
            if (RuleBase.GetDateFromBoardSerial(SnapshotFile.GetDeviceConfigFile().GetStringValue(1879)) < limitDate)/*PRM_SERIAL_OSS*/
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"Date OSS (PRM_1879) < {limitDate}");
            }

            if (RuleBase.GetDateFromBoardSerial(SnapshotFile.GetDeviceConfigFile().GetStringValue(1878)) < limitDate)/*PRM_SERIAL_LOGIC*/
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"Date Logic (PRM_1878) < {limitDate}");
            }

            if (RuleBase.GetDateFromBoardSerial(SnapshotFile.GetDeviceConfigFile().GetStringValue(1880)) < limitDate)/*PRM_SERIAL_MCM*/
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"Date MCM (PRM_1880) < {limitDate}");
            }

            if (RuleBase.GetDateFromBoardSerial(SnapshotFile.GetDeviceConfigFile().GetStringValue(1883)) < limitDate)/*PRM_SERIAL_FIELDBUS*/
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"Date Fieldbus (PRM_1883) < {limitDate}");
            }

            if (RuleBase.GetDateFromBoardSerial(SnapshotFile.GetDeviceConfigFile().GetStringValue(1881)) < limitDate)/*PRM_SERIAL_PSO*/
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"Date PSO (PRM_1881) < {limitDate}");
            }

            if (RuleBase.GetDateFromBoardSerial(SnapshotFile.GetDeviceConfigFile().GetStringValue(1882)) < limitDate)/*PRM_SERIAL_IO_INTERFACE*/
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"Date IO Interface (PRM_1882) < {limitDate}");
            }

            if (RuleBase.GetDateFromBoardSerial(SnapshotFile.GetDeviceConfigFile().GetStringValue(1884)) < limitDate)/*PRM_SERIAL_MWG*/
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"Date MWG (PRM_1884) < {limitDate}");
            }

            if (RuleBase.GetDateFromBoardSerial(SnapshotFile.GetDeviceConfigFile().GetStringValue(5082)) < limitDate)/*PRM_SERIAL_FQM*/
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"Date FQM (PRM_5082) < {limitDate}");
            }

            if (RuleBase.GetDateFromBoardSerial(SnapshotFile.GetDeviceConfigFile().GetStringValue(5093)) < limitDate)/*PRM_SERIAL_SARV*/
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"Date SARV (PRM_5093) < {limitDate}");
            }

            // Reached only when no readable date is older than the limit, which includes the case
            // where no date could be read at all.
            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
