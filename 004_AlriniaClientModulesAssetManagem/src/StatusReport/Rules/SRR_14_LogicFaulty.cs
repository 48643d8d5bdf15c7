/*
 * Declares rule SRR_14 on SRR_Base_InternalError, red for customer and service and valid only for
 * Basic products. It overrides no analysis, so the outcome is computed by the base.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Collections.Generic;
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{ 
  public class SRR_14_LogicFaulty : SRR_Base_InternalError 
  { 
    public override String ID
    { 
      get 
      { 
        return "SRR_14";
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
    /// <summary>
    /// Passes two values, 14 and 594, to the base. SRR_15 passes 22 and 596 in the same positions,
    /// and these pairs are what distinguish the two rules.
    /// </summary>
    public SRR_14_LogicFaulty(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : 
    base(statusReportRuleConfigs, subRules, 14, 594)
    { 
    } 
  } 
} 
