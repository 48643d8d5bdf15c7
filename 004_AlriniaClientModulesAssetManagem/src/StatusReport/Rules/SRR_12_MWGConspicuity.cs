/*
 * Reads operation parameter 1752 from the snapshot's device config and, unless it is 0, passes the
 * decision to the SUB_8_MWGTestSuspicious sub-rule. A missing config file and a missing value each
 * end with their own result type. The "PRM_1752" texts in AdditionalInformation name the parameter
 * behind the outcome.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Collections.Generic;
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{ 
  public class SRR_12_MWGConspicuity : SRR_Base 
  { 
    public override String ID
    { 
      get 
      { 
        return "SRR_12";
      } 
    } 
    public override UInt32 LatestRevision
    { 
      get 
      { 
        return 1;
      } 
    } 
    public override TrafficLightColor CustomerColor
    { 
      get 
      { 
        return TrafficLightColor.None;
      } 
    } 
    public override TrafficLightColor ServiceColor
    { 
      get 
      { 
        return TrafficLightColor.Yellow;
      } 
    } 
    public override ProductType[] ValidProducts
    { 
      get;
    } = new ProductType[]{ ProductType.Basic };
    public SRR_12_MWGConspicuity(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : 
    base(statusReportRuleConfigs, subRules)
    { 
    } 
    /// <summary>
    /// Only revision 1 is dispatched. Any other revision throws ArgumentOutOfRangeException, so
    /// adding a revision means adding a case here.
    /// </summary>
    protected override AnalyzationResult AnalyzeImpl(UInt32 revision)
    { 
      switch (revision)
      { 
            case 1:
              return AnalyzeImplRev1();
            default:
              throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
          }
        } 
    private AnalyzationResult AnalyzeImplRev1()
    { 
      SnapshotDetailFileDeviceConfig deviceConfig = this.SnapshotFile.GetDeviceConfigFile(); 
      if (deviceConfig == null)
      { 
        return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
      } 
      UInt32? setInService = deviceConfig.GetNumericValue(1752, DataObjectType.OperationData); 
      // An absent value is kept separate from 0: it yields MissingValues, while 0 is an explicit
      // OK.
      if (!setInService.HasValue)
      { 
        return new AnalyzationResult(AnalyzationResultType.MissingValues, "PRM_1752");
      } 
      if (setInService.Value == 0)
      { 
        return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1752 = 0");
      } 
      // Any nonzero value, for example 1 or 2, reaches this point. The sub-rule's result type and
      // additional information are copied into a new result that this rule returns.
      AnalyzationResult subResult = GetSubRule<SUB_8_MWGTestSuspicious>().Analyze();
      return new AnalyzationResult(subResult.ResultType, subResult.AdditionalInformation);
    } 
  } 
} 
