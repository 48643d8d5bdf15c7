/*
 * Declares rule SRR_15 on SRR_Base_InternalError, red for both customer and service. It overrides
 * no analysis method, so results come from the base.
 */
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Collections.Generic;
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{ 
  public class SRR_15_FieldbusFaulty : SRR_Base_InternalError 
  { 
    public override String ID
    { 
      get 
      { 
        return "SRR_15";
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
    /// <summary>
    /// Unlike the other rules here, it lists SWB as well as Basic.
    /// </summary>
    public override ProductType[] ValidProducts
    { 
      get;
    } = new ProductType[]{ ProductType.Basic, ProductType.SWB };
    /// <summary>
    /// Passes 22 and 596 to the base. SRR_14 passes 14 and 594 in the same positions, and these
    /// values are what separate the two rules.
    /// </summary>
    public SRR_15_FieldbusFaulty(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : 
    base(statusReportRuleConfigs, subRules, 22, 596)
    { 
    } 
  } 
} 
