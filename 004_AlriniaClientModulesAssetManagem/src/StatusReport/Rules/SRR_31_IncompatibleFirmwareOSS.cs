/*
 * Reports ErrorPending for firmware from 6.2.2 through 6.4.1 in two cases. The first is when the
 * engine string at Informations value 1754 contains one of the listed identifiers. The second is
 * when it contains Z119.146/01-01 and the application string at 1879 starts with 25 and ends in a
 * number of at most 80612. The check returns ConfigFileNotAvailable, VersionHasWrongFormat or
 * MissingValues when an input is absent, and ValueCouldNotBeParsed when the application lacks
 * trailing digits that fit a uint.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_31_IncompatibleFirmwareOSS : SRR_Base
    {
        #region overrides
        public override string ID => "SRR_31";

        public override uint LatestRevision => 1;

        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;

        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;

        public override ProductType[] ValidProducts { get; } = new[] { ProductType.Undefined };
        #endregion
        #region constructors
        public SRR_31_IncompatibleFirmwareOSS(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }
        #endregion

        #region public methods
        /// <summary>
        /// Only revision 1 is handled, and other revisions throw ArgumentOutOfRangeException.
        /// </summary>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();
                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }
        #endregion

        private AnalyzationResult AnalyzeImplRev1()
        {
            var configFile = SnapshotFile.GetDeviceConfigFile();
            if (configFile == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            var version = configFile.GetFirmwareVersion();
            if (version == null)
            {
                return new AnalyzationResult(AnalyzationResultType.VersionHasWrongFormat);
            }

            var engine = configFile.GetStringValue(1754, DataObjectType.Informations);
            if (engine == null)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }

            var application = configFile.GetStringValue(1879, DataObjectType.Informations);
            if (application == null)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }

            var currentVersion = new Version(version.Major, version.Minor, Math.Max(version.Build, 0));

            // All spaces are removed from the engine string so the identifiers still match if
            // written with spaces. The application is only trimmed, so StartsWith sees its first
            // non-blank characters.
            engine = engine.Trim().Replace(" ", string.Empty);
            application = application.Trim();
            // Takes the digits at the end, so "25.080612" yields 80612, which passes the <= 80612
            // test. A number too large for uint fails TryParse.
            var match = System.Text.RegularExpressions.Regex.Match(application, @"[0-9]+$");
            if (!match.Success || !uint.TryParse(match.Value, out uint applicationVersion))
            {
                return new AnalyzationResult(AnalyzationResultType.ValueCouldNotBeParsed);
            }
            
            if (currentVersion >= new Version(6, 2, 2) && currentVersion <= new Version(6, 4, 1))
            {
                if (engine.Contains("Z119.146/01-00")
                   || engine.Contains("Z100.940/")
                   || engine.Contains("Z043.577/")
                   || (engine.Contains("Z119.146/01-01") && application.StartsWith("25") && applicationVersion <= 80612))
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                }
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
