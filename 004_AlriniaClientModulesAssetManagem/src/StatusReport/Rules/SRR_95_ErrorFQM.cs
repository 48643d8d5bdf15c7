/*
 * Raises ErrorPending when any of seven data objects in the device configuration (1595, 1599,
 * 1769, 1714, 1628, 1780 and 108) holds a non-zero value. It returns OK when all of them are zero
 * or missing, and ConfigFileNotAvailable when the snapshot lacks a configuration file.
 */
#region

using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

#endregion

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// Red for both customer and service; the rule has no comparison variables of its own.
    /// </summary>
    public class SRR_95_ErrorFQM : SRR_Base
    {
        #region Constructors

        public SRR_95_ErrorFQM(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        #endregion

        #region Properties

        public override string ID
        {
            get { return "SRR_95"; }
        }

        public override uint LatestRevision
        {
            get { return 1; }
        }

        public override TrafficLightColor CustomerColor
        {
            get { return TrafficLightColor.Red; }
        }

        public override TrafficLightColor ServiceColor
        {
            get { return TrafficLightColor.Red; }
        }

        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        #endregion

        #region Public Methods and Operators

        #endregion

        /// <summary>
        /// Revision 1 is the only analysis; other revisions throw.
        /// </summary>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            AnalyzationResult res;
            switch (revision)
            {
                case 1:
                    res = AnalyzeImplRev1();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("revision", revision, null);
            }

            return res;
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            var theCfgFile = SnapshotFile.GetDeviceConfigFile();
            if (theCfgFile == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            // All seven values are read up front, before any test runs; each may be null when the
            // object is absent.
            var counter2798 = theCfgFile.GetNumericValue(1595, DataObjectType.Data);
            var counter2804 = theCfgFile.GetNumericValue(1599, DataObjectType.Data);
            var counter1880 = theCfgFile.GetNumericValue(1769, DataObjectType.Data);
            var counter1770 = theCfgFile.GetNumericValue(1714, DataObjectType.Data);
            var counter1816 = theCfgFile.GetNumericValue(1628, DataObjectType.Data);
            var counter1880_2 = theCfgFile.GetNumericValue(1780, DataObjectType.Data);
            var counter1881 = theCfgFile.GetNumericValue(108, DataObjectType.Data);

            // Each clause requires HasValue, so a missing object never counts as non-zero. For
            // example, values null, 0, 0, 0, 0, 3, 0 give ErrorPending because of the sixth, while
            // all null give OK. The clauses are or-ed with short-circuiting, so evaluation stops
            // at the first non-zero one.
            if ((counter2798.HasValue && counter2798 != 0) ||
                (counter2804.HasValue && counter2804 != 0) ||
                (counter1880.HasValue && counter1880 != 0) ||
                (counter1770.HasValue && counter1770 != 0) ||
                (counter1816.HasValue && counter1816 != 0) ||
                (counter1880_2.HasValue && counter1880_2 != 0) ||
                (counter1881.HasValue && counter1881 != 0))
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
