/*
 * Returns ErrorPending when process value 1012 is present and nonzero, operation parameter 181 is
 * present and not 5, and operation parameter 3495 equals 0. SRR_157 checks the same first two
 * values but requires 3495 to equal 1, so at most one of the two rules can be pending for the same
 * snapshot.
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
  public class SRR_156_FaultyConfigurationRemote : SRR_Base 
  { 
    public override String ID
    { 
      get 
      { 
        return "SRR_156";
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
        return TrafficLightColor.Red;
      } 
    } 
    public override TrafficLightColor ServiceColor
    { 
      get 
      { 
        return TrafficLightColor.Red;
      } 
    } 
    public override ProductType[] ValidProducts
    { 
      get;
    } = new ProductType[]{ ProductType.Basic };
    public SRR_156_FaultyConfigurationRemote(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : 
    base(statusReportRuleConfigs, subRules)
    { 
    } 
    /// <summary>
    /// Dispatches on revision, with 1 as the only case. Any other value throws
    /// ArgumentOutOfRangeException.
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
      UInt32? ct_Status_Remote_Mode = deviceConfig.GetNumericValue(1012, DataObjectType.ProcessData); 
      UInt32? function_Remote = deviceConfig.GetNumericValue(181, DataObjectType.OperationData); 
      UInt32? function_ControlElement = deviceConfig.GetNumericValue(3495, DataObjectType.OperationData); 
      // The explicit null tests matter because, with lifted operators, null != 0 and null != 5 are
      // true, so a missing value would otherwise count as a match. A null 3495 makes == 0 false
      // and gives OK. For example, 1012 = 2, 181 = 3 and 3495 = 0 gives ErrorPending, while 181 =
      // 5 gives OK.
      if (ct_Status_Remote_Mode != null && ct_Status_Remote_Mode != 0 && function_Remote != null && function_Remote != 5 && function_ControlElement == 0)
      { 
        return new AnalyzationResult(AnalyzationResultType.ErrorPending);
      } 
      return new AnalyzationResult(AnalyzationResultType.OK);
    } 
  } 
} 
